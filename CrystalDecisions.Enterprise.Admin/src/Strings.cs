/*
 * Strings wraps an ISStringEnum COM interface as a .NET list of strings. Count and GetEnumerator
 * pass straight through to the held interface. Dispose releases the COM reference once and clears
 * the field.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace CrystalDecisions.Enterprise.Admin
{
	/// <summary>
	/// Read-only list of strings from the server, such as the names of the cluster members.
	/// </summary>
	public class Strings : IDisposable, IEnumerable
	{
		/// <summary>
		/// Null only after Dispose; until then every member reads through it.
		/// </summary>
		private ISStringEnum m_Impl;

		internal Strings(ISStringEnum impl)
		{
			m_Impl = impl;
		}

		/// <summary>
		/// Clearing the field after the release makes a second Dispose do nothing, but after
		/// Dispose, Count and GetEnumerator have no interface to call.
		/// </summary>
		public void Dispose()
		{
			if (m_Impl != null)
			{
				Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
		}

		public int Count
		{
			get { return m_Impl.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return m_Impl.GetEnumerator();
		}
	}

	/// <summary>
	/// A dual interface, so members can be called through the vtable or through IDispatch by
	/// DISPID. InternalCall members have no managed body; calls go to the object cast to this
	/// interface.
	/// </summary>
	[ComImport, Guid("28A5FDB6-7C9D-4E17-BEBF-D5ED2CEAD888"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISStringEnum : IEnumerable
	{
		[DispId(1610743812)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] get; }

		/// <summary>
		/// DISPID -4 is the standard COM enumerator member. The custom marshaler turns the returned
		/// IEnumVARIANT into a .NET IEnumerator for foreach.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
		new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Coclass interface of ApsAdminClass.
	/// </summary>
	[ComImport, Guid("1331814A-0E24-4731-9F68-4128E82189D0"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), CoClass(typeof(ApsAdminClass))]
	internal interface ApsAdminCoclass : ISInfoAdmin
	{
	}
}
