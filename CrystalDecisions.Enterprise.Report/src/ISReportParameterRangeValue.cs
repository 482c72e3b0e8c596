/*
 * Declares the COM interface for a range parameter value, which joins a FromValue and a ToValue
 * single value with flags that say whether each bound is included or absent. It extends
 * ISReportParameterValue. Because a ComImport interface does not inherit its base's vtable slots,
 * the base members are declared again first, in the same order and with the same DispIds.
 */
namespace CrystalDecisions.Enterprise.Report
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	[Guid("41EF15A0-5683-11D3-A5F8-00A0C9A40F1D")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	internal interface ISReportParameterRangeValue : ISReportParameterValue
	{
		/// <summary>
		/// These repeated members fill the base interface's vtable slots and must stay in this
		/// order ahead of the range-specific members.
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

		/// <summary>
		/// Each of these returns the same object viewed through a different COM interface.
		/// </summary>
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
		/// Both bounds are single value objects, so they are read and changed through
		/// ISReportParameterSingleValue.
		/// </summary>
		[DispId(8)]
		ISReportParameterSingleValue FromValue
		{
			[DispId(8)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(9)]
		ISReportParameterSingleValue ToValue
		{
			[DispId(9)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The bound flags are read-write and are sent to the COM object as VARIANT_BOOLs.
		/// </summary>
		[DispId(10)]
		bool IncludesUpperBound
		{
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(11)]
		bool IncludesLowerBound
		{
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(12)]
		bool HasNoUpperBound
		{
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(13)]
		bool HasNoLowerBound
		{
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}
}
