/*
 * Declares a COM interface for a collection of ISReportLogon objects that .NET code reads by
 * count, by index or with foreach, each call being forwarded to the underlying COM object.
 */
namespace CrystalDecisions.Enterprise.Report
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections;

	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("92F52360-6A34-11D3-8029-00A0C9DA514D")]
	[ComImport]
	internal interface ISReportLogons : System.Collections.IEnumerable
	{
		/// <summary>
		/// The four Reserved methods only hold vtable slots; a ComImport interface must list
		/// members in vtable order, so removing or reordering them would send every later call to
		/// the wrong slot.
		/// </summary>
		[DispId(1610743808)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		void Reserved1();

		[DispId(1610743809)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		void Reserved2();

		[DispId(1610743810)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		void Reserved3();

		[DispId(1610743811)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		void Reserved4();

		[DispId(1610743812)]
		int Count
		{
			[DispId(1610743812)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// DispId 0 makes this the default member; the index is marshaled as a VARIANT, so the COM
		/// object decides which index types it accepts.
		/// </summary>
		[DispId(0)]
		ISReportLogon this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// DispId -4 is the standard enumerator slot; the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator so foreach works.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		new IEnumerator GetEnumerator();
	}
}
