/*
 * These declarations let managed code drive COM objects that hold report parameters, printer
 * settings, table prefixes and export-format options. Each interface is a dual COM interface.
 * Calls bind either through the vtable, in declaration order, or through IDispatch by the DispId
 * on each member. The three collection interfaces share one shape: a count, an indexer and an
 * enumerator that is turned into a .NET IEnumerator. Members marked InternalCall have no managed
 * body, so every call crosses into the COM object, and strings cross as BSTRs. ReportClass is the
 * creatable class that the runtime backs with the COM object named by its Guid.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace CrystalDecisions.Enterprise.Report
{
	/// <summary>
	/// A collection of parameter values that managed code can also change, through Add, Delete and
	/// Clear.
	/// </summary>
	[ComImport, Guid("273C76A0-A136-11D3-A615-00A0C9A40F1D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISReportParameterValues : IEnumerable
	{
		/// <summary>
		/// Hidden, restricted placeholders still take vtable slots. In a ComImport interface the
		/// slots follow declaration order, so removing or reordering these four would shift Count
		/// and every later member onto the wrong native entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		void Reserved1();
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)]
		void Reserved2();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(1610743810)]
		void Reserved3();
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
		void Reserved4();
		/// <summary>
		/// Read-only. Both the property and its getter carry the same DispId so that vtable and
		/// late-bound calls agree.
		/// </summary>
		[DispId(1610743812)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] get; }
		
		/// <summary>
		/// DispId 0 makes this the default member for late-bound callers. The index is marshaled as
		/// a VARIANT, so any value that converts to one can be passed; which kinds and ranges are
		/// accepted is decided on the COM side.
		/// </summary>
		[DispId(0)]
		ISReportParameterValue this[[MarshalAs(UnmanagedType.Struct), In]object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// DispId -4 is the COM new-enum slot, and the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator so foreach works. The new modifier redeclares the
		/// inherited IEnumerable method so it maps to this slot.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// The value is passed as a COM interface pointer, so it must be an object the COM side can
		/// use as that interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
		void Add([In, MarshalAs(UnmanagedType.Interface)] ISReportParameterValue pParameterValue);
		/// <summary>
		/// Unlike the indexer, removal takes a plain int position rather than a VARIANT key.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
		void Delete([In] int lIndex);
		/// <summary>
		/// Its DispId sits far from the neighbouring members' values, but the vtable slot still
		/// comes from its place as the last member declared.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(38)]
		void Clear();
	}
	/// <summary>
	/// Read-only collection of report parameters. It has the same placeholder, count, indexer and
	/// enumerator layout as the values collection, but no Add, Delete or Clear.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("0CB99F71-A131-11D3-A615-00A0C9A40F1D")]
	internal interface ISReportParameters : IEnumerable
	{
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
		void Reserved1();
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)]
		void Reserved2();
		[DispId(1610743810), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
		void Reserved3();
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
		void Reserved4();
		[DispId(1610743812)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] get; }
	
		[DispId(0)]
		ISReportParameter this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
		new IEnumerator GetEnumerator();
	}
	/// <summary>
	/// Printer settings as individual get/set properties. The DispIds are not in declaration order
	/// (73 and 76 sit among 34–37), so vtable order and dispatch order differ; moving a declaration
	/// changes its vtable slot even if its DispId is kept.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("8AD80D44-6FEF-11D3-AD37-C83BD5000000")]
	internal interface ISReportPrinterOptions
	{
		[DispId(28)]
		bool Enabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(28)] get; [DispId(28), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(29)]
		string PrinterName { [DispId(29), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(29), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(34)]
		int Copies { [DispId(34), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(34)] [param: In] set; }
		[DispId(35)]
		int FromPage { [MethodImpl(MethodImplOptions.InternalCall), DispId(35)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(35)] [param: In] set; }
		[DispId(36)]
		int ToPage { [MethodImpl(MethodImplOptions.InternalCall), DispId(36)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(36)] [param: In] set; }
		/// <summary>
		/// Enum-typed properties cross COM as their underlying integer, so values not defined in
		/// the enum still pass through unchecked on the managed side.
		/// </summary>
		[DispId(73)]
		CeReportLayout PageLayout { [MethodImpl(MethodImplOptions.InternalCall), DispId(73)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(73)] [param: In] set; }
		[DispId(37)]
		bool LandscapeMode { [DispId(37), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(37)] [param: In] set; }
		[DispId(76)]
		CePageSize PageSize { [DispId(76), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(76), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		/// <summary>
		/// Declared as short, so only values from -32768 to 32767 can be read or written here.
		/// </summary>
		[DispId(74)]
		short PageWidth { [DispId(74), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(74), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(75)]
		short PageHeight { [DispId(75), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(75), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
	}

	/// <summary>
	/// Page-range export settings. ISWordFormat declares the same three properties with the same
	/// DispIds 87–89, and dispatch IDs are scoped per interface, so the two do not clash.
	/// </summary>
	[ComImport, Guid("140B8E64-943F-4825-9F3B-9E854B23CCFD"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISRichTextFormat
	{
		[DispId(87)]
		bool ExportAllPages { [MethodImpl(MethodImplOptions.InternalCall), DispId(87)] get; [DispId(87), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(88)]
		int StartPageNumber { [DispId(88), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(88), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(89)]
		int EndPageNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(89)] get; [DispId(89), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
	}
	/// <summary>
	/// One entry of the table-prefix collection. The original prefix has only a getter, while the
	/// mapped prefix and the flag that selects it can both be set.
	/// </summary>
	[ComImport, Guid("295A4344-1965-434D-9148-346467DEFDBE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISTablePrefix
	{
		[DispId(93)]
		string TablePrefix { [DispId(93), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// The setter marshals the managed string to a BSTR, and the getter returns a new managed
		/// string from the returned BSTR.
		/// </summary>
		[DispId(94)]
		string MappedTablePrefix { [MethodImpl(MethodImplOptions.InternalCall), DispId(94)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(94), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(95)]
		bool UseMappedTablePrefix { [DispId(95), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(95)] [param: In] set; }
	}

	/// <summary>
	/// Read-only collection of table prefixes, with the same four-placeholder layout as the
	/// parameter collections. Count must stay fifth and the indexer sixth for the vtable to line
	/// up.
	/// </summary>
	[ComImport, Guid("07A91CE9-5804-49A5-85AA-F9F3F0C5BC8E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISTablePrefixes : IEnumerable
	{
		[DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		void Reserved1();
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)]
		void Reserved2();
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(1610743810)]
		void Reserved3();
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
		void Reserved4();
		[DispId(1610743812)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] get; }


		[DispId(0)]
		ISTablePrefix this[[MarshalAs(UnmanagedType.Struct), In]object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		new IEnumerator GetEnumerator();
	}
	/// <summary>
	/// Options for character-separated text output. Quote and Separator are strings, so each may
	/// hold more than one character as far as this declaration goes.
	/// </summary>
	[ComImport, Guid("2F985B58-6D8F-414E-9A32-9B1EEA32C233"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISTextFormatCharacterSeparated
	{
		[DispId(21)]
		string Quote { [DispId(21), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(21), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(22)]
		string Separator { [DispId(22), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(22)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// DispIds 23 and 24 are reused by the tab-separated interface for properties of the same
		/// names, so a late-bound caller can use one ID for either.
		/// </summary>
		[DispId(23)]
		bool IsSameNumber { [DispId(23), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(23), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(24)]
		bool IsSameDate { [DispId(24), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(24)] [param: In] set; }
	}
	/// <summary>
	/// A single property, so its getter and setter take the first two slots after the dual
	/// interface's IDispatch methods.
	/// </summary>
	[ComImport, Guid("D7FE5E7C-A1B2-41FC-9E08-EB73E918E1E6"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISTextFormatPaginated
	{
		[DispId(27)]
		int LinesPerPage { [MethodImpl(MethodImplOptions.InternalCall), DispId(27)] get; [DispId(27), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
	}
	/// <summary>
	/// Declares only the two properties it shares with the character-separated interface, with no
	/// quote or separator.
	/// </summary>
	[ComImport, Guid("E344A67C-FAEB-4C6C-AC57-DC6BAA500A84"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISTextFormatTabSeparated
	{
		[DispId(23)]
		bool IsSameNumber { [DispId(23), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(23), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(24)]
		bool IsSameDate { [DispId(24), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(24)] [param: In] set; }
	}
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("E901CD52-210E-4E95-B696-77CA3239AC27")]
	internal interface ISWordFormat
	{
		[DispId(87)]
		bool ExportAllPages { [DispId(87), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(87), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(88)]
		int StartPageNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(88)] get; [DispId(88), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(89)]
		int EndPageNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(89)] get; [DispId(89), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
	}
	/// <summary>
	/// A ComImport class with no class interface. Creating it makes the runtime activate the COM
	/// class named by the Guid, and calls through the listed interfaces go to that object.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("7A188631-D45D-48B0-9E07-15736284D91E")]
	[ComImport()]
	internal class ReportClass : ISReport, ReportCoclass, ISReportGlobal
	{
		/// <summary>
		/// An extern member with no managed body. InternalCall routes the call to the COM object
		/// instead of running managed code.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
		public virtual extern void RefreshProperties();
		/// <summary>
		/// DispId 77 places this in the dispatch table of the interface that declares it; here it
		/// is exposed directly on the class.
		/// </summary>
		[DispId(77), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void QueryRepositoryOptions();
	}
}
