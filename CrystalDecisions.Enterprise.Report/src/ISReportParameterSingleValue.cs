/*
 * Declares the COM interface for one parameter value, with its value string, its description and a
 * flag for showing only the description. It extends ISReportParameterValue, and the base members
 * are declared again at the start so that the vtable layout matches the COM interface.
 */
namespace CrystalDecisions.Enterprise.Report
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("4C1965F0-5683-11D3-A5F8-00A0C9A40F1D")]
	[ComImport]
	internal interface ISReportParameterSingleValue : ISReportParameterValue
	{
		/// <summary>
		/// These repeated base members must keep this order and position, or the later members
		/// would map to the wrong vtable slots.
		/// </summary>
		[DispId(1)]
		bool IsSingleValue
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2)]
		bool IsRangeValue
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(3)]
		bool IsNull
		{
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string MakeDisplayString();

		[DispId(45)]
		ISReportParameterSingleValue SingleValue
		{
			[DispId(45)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(46)]
		ISReportParameterRangeValue RangeValue
		{
			[DispId(46)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The value is held as a string and marshaled as a BSTR in both directions.
		/// </summary>
		[DispId(5)]
		string Value
		{
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// The description is marshaled as a BSTR in both directions.
		/// </summary>
		[DispId(6)]
		string Description
		{
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// This DispId 7 is a separate member from DispId 7 on ISReportParameter, because DispIds
		/// apply to one interface only.
		/// </summary>
		[DispId(7)]
		bool ShowDescriptionOnly
		{
			[DispId(7)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(7)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}
}
