/*
 * These are COM interface declarations for report export options, processing extensions and report
 * objects. Each is dual and binds members by DISPID, and InternalCall members have no managed
 * body. A call on a cast object is forwarded to whatever COM object or proxy sits behind it.
 * Interfaces with no members give a cast nothing beyond the type itself.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CrystalDecisions.Enterprise.Report
{
	/// <summary>
	/// PDF export options; the same page-range members as ISWordFormat and ISRichTextFormat.
	/// </summary>
	[ComImport, Guid("9CD8BE1F-B25F-4FE2-B9DE-04CB153A10BC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISPDFFormat
	{
		/// <summary>
		/// ExportAllPages and the two page numbers are separate properties: nothing here links them
		/// or checks that StartPageNumber is not above EndPageNumber. Any such rule belongs to the
		/// object behind the interface.
		/// </summary>
		[DispId(87)]
		bool ExportAllPages { [DispId(87), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(87), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		/// <summary>
		/// [param: In] marks each setter's value as flowing only into the object.
		/// </summary>
		[DispId(88)]
		int StartPageNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(88)] get; [DispId(88), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(89)]
		int EndPageNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(89)] get; [DispId(89), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
	}

	/// <summary>
	/// One entry of ISProcessingExtensions; Name is read-only.
	/// </summary>
	[ComImport, Guid("5470926B-1635-4B5E-A865-11382B04C6FC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISProcessingExtension
	{
		/// <summary>
		/// Name has only a getter, so it can be set only by the object behind the interface.
		/// ReportTests seeds it when creating the proxy.
		/// </summary>
		[DispId(1)]
		string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// BStr marshalling converts between .NET strings and COM BSTRs on both get and set.
		/// </summary>
		[DispId(2)]
		string Path { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
	}

	/// <summary>
	/// Declares no members, so it exposes no export options for this format.
	/// </summary>
	[ComImport, Guid("0FF7173E-FA0D-4FB3-AA5B-8A5F0FB31572"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISExcelFormat
	{
	}

	[ComImport, Guid("59C2EF6C-F722-4128-AD55-921377FA0B4D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISExcelDataOnlyFormat
	{
	}

	/// <summary>
	/// Base of ISReport.
	/// </summary>
	[ComImport, Guid("4E52581D-644C-4F7E-B53C-DCB1D8E811E2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISSupportReportParameters
	{
	}

	/// <summary>
	/// Declares no members; a cast to it yields only the type.
	/// </summary>
	[ComImport, Guid("7D1AB03F-CFFB-445B-990F-F5282D453B04"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISReportGlobal
	{
	}

	/// <summary>
	/// Coclass interface of ReportClass.
	/// </summary>
	[ComImport, Guid("169DF46F-F791-4E3B-A1C4-78F53760D247"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), CoClass(typeof(ReportClass))]
	internal interface ReportCoclass : ISReport
	{
	}
}
