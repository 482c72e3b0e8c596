/*
 * Declares the common COM interface for single and range parameter values, with type checks, a
 * null flag, display-string formatting and accessors to the same object under each specific
 * interface.
 */
namespace CrystalDecisions.Enterprise.Report
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("561F09C0-5683-11D3-A5F8-00A0C9A40F1D")]
	[ComImport]
	internal interface ISReportParameterValue
	{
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

		/// <summary>
		/// The display string is made by the COM object and returned as a BSTR.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string MakeDisplayString();

		/// <summary>
		/// These accessors let code that holds this base interface reach the specific interface
		/// without a cast.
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
	}
}
