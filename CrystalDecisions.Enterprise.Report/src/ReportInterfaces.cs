/*
 * Declares the COM interfaces through which managed code reaches report objects: collections of
 * processing extensions and alerts, single alerts, export format options and database logon
 * settings. Each interface is a dual, dispatchable COM import, so every call goes through the COM
 * object and no managed body exists. DispIds fix the member identities seen by late-bound callers.
 * Member declaration order fixes the vtable slots used by early-bound callers, so neither may be
 * changed independently of the COM type.
 */
namespace CrystalDecisions.Enterprise.Report {
  using System;
  using System.Collections;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Collection of processing extensions that can be counted, indexed, enumerated, added to and
  /// deleted from.
  /// </summary>
  [Guid("91303652-65AD-4794-9D81-D25E9430A84D"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  internal interface ISProcessingExtensions : IEnumerable {
    /// <summary>
    /// The four hidden, restricted reserved methods occupy the first vtable slots. Removing or
    /// reordering them would shift Count, the indexer and every later member onto the wrong slot.
    /// </summary>
    [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010000)]
    void ReservedMethod1();
    [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall)]
    void ReservedMethod2();
    [DispId(0x60010002), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
    void ReservedMethod3();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010003), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
    void ReservedMethod4();

    /// <summary>
    /// Count's DispId continues the reserved methods' numbering directly. The same value must
    /// appear on the property and on its getter.
    /// </summary>
    [DispId(0x60010004)]
    int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010004)] get; }
    /// <summary>
    /// DispId 0 makes this the default member, so late-bound callers can index the collection
    /// directly. The index is passed as a VARIANT and is optional here, unlike the alerts
    /// collection's indexer.
    /// </summary>
    [DispId(0)]
    ISProcessingExtension this[[In, MarshalAs(UnmanagedType.Struct), Optional] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// DispId -4 is the standard new-enum identifier. The custom marshaler wraps the COM enumerator
    /// as an IEnumerator, which lets foreach over the collection work from managed code.
    /// </summary>
    [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();
    /// <summary>
    /// Only Name is required. Path and Description default to empty strings, and all three are sent
    /// as BSTRs. The new extension's interface is returned to the caller.
    /// </summary>
    [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ISProcessingExtension Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Path = "", [In, MarshalAs(UnmanagedType.BStr)] string Description = "");
    /// <summary>
    /// Delete takes the same VARIANT-typed index as the indexer. Here it is required.
    /// </summary>
    [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
    void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
  }

  /// <summary>
  /// Report interface extending the parameter-support interface with two actions. Their DispIds
  /// come from different numbering ranges, and both values must stay exactly as declared.
  /// </summary>
  [Guid("D020E880-D41A-11D3-809E-00902775D67E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
  internal interface ISReport : ISSupportReportParameters {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
    void RefreshProperties();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(77)]
    void QueryRepositoryOptions();
  }

  /// <summary>
  /// A single alert. Name and Enabled are read-only through this interface, while ViewerURL and
  /// AlertSetSize can also be set.
  /// </summary>
  [Guid("96640858-7FBB-4935-9390-01339211F6C8"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  internal interface ISReportAlert {
    [DispId(58)]
    string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(58)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    [DispId(60)]
    string ViewerURL { [MethodImpl(MethodImplOptions.InternalCall), DispId(60)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(60)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(59)]
    bool Enabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(59)] get; }
    [DispId(62)]
    int AlertSetSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(62)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(62)] [param: In] set; }
  }

  /// <summary>
  /// Collection of report alerts. Its slot layout matches the processing-extension collection up to
  /// the enumerator, and it then adds a Body property.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C03A6534-8789-40B0-9FA5-0274AA8643D7"), ComImport]
  internal interface ISReportAlerts : IEnumerable {
    /// <summary>
    /// These reserved slots must stay in place and in this order for the same vtable reasons as in
    /// the processing-extension collection.
    /// </summary>
    [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010000)]
    void ReservedMethod1();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010001), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
    void ReservedMethod2();
    [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010002)]
    void ReservedMethod3();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010003), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
    void ReservedMethod4();

    [DispId(0x60010004)]
    int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010004)] get; }
    /// <summary>
    /// Unlike the processing-extension indexer, Index is not marked Optional, so callers must
    /// always supply it.
    /// </summary>
    [DispId(0)]
    ISReportAlert this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Unlike the processing-extension collection, this enumerator is marked only restricted, not
    /// hidden, but the DispId and marshaler must still stay -4 and the EnumVariant wrapper.
    /// </summary>
    [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();
    /// <summary>
    /// Body belongs to the collection, not to an individual alert. Declaring it after GetEnumerator
    /// places it in the vtable slot following the enumerator.
    /// </summary>
    [DispId(61)]
    string Body { [MethodImpl(MethodImplOptions.InternalCall), DispId(61)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(61)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
  }

  /// <summary>
  /// Export format settings. Format selects the output type. Each per-format property returns an
  /// interface for that format's own options.
  /// </summary>
  [Guid("E0AC29F1-6F96-11D3-802F-00A0C9DA514D"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  internal interface ISReportFormatOptions {
    [DispId(11)]
    CeReportFormat Format { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    /// <summary>
    /// The per-format properties have getters only, so a caller cannot assign a different options
    /// object. Any change is made through the returned interface.
    /// </summary>
    [DispId(50)]
    ISTextFormatCharacterSeparated TextFormatCharacterSeparated { [DispId(50), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(51)]
    ISTextFormatTabSeparated TextFormatTabSeparated { [DispId(51), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(52)]
    ISTextFormatPaginated TextFormatPaginated { [DispId(52), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(26)]
    ISExcelFormat ExcelFormat { [MethodImpl(MethodImplOptions.InternalCall), DispId(26)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(86)]
    ISExcelDataOnlyFormat ExcelDataOnlyFormat { [DispId(86), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(90)]
    ISWordFormat WordFormat { [DispId(90), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(91)]
    ISPDFFormat PDFFormat { [MethodImpl(MethodImplOptions.InternalCall), DispId(91)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(92)]
    ISRichTextFormat RichTextFormat { [MethodImpl(MethodImplOptions.InternalCall), DispId(92)] [return: MarshalAs(UnmanagedType.Interface)] get; }
  }

  /// <summary>
  /// Database logon settings for a report. It holds two parallel groups of properties: server,
  /// database, user and password, plus a Custom-prefixed set with its own server type and database
  /// DLL name.
  /// </summary>
  [Guid("9E295D81-5B0E-11D3-A5F8-00A0C9A40F1D"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  internal interface ISReportLogon {
    [DispId(5)]
    string ServerName { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(6)]
    string DatabaseName { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(7)]
    string UserName { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(8)]
    string Password { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    /// <summary>
    /// SubReportName is settable alongside the connection fields.
    /// </summary>
    [DispId(48)]
    string SubReportName { [DispId(48), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(48)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(49)]
    bool PromptOnDemandViewing { [MethodImpl(MethodImplOptions.InternalCall), DispId(49)] get; [DispId(49), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    /// <summary>
    /// ServerType and OLAPDataSource are read-only. CustomServerType, by contrast, can be set.
    /// </summary>
    [DispId(66)]
    CeReportServerType ServerType { [MethodImpl(MethodImplOptions.InternalCall), DispId(66)] get; }
    [DispId(72)]
    bool OLAPDataSource { [DispId(72), MethodImpl(MethodImplOptions.InternalCall)] get; }
    [DispId(63)]
    string CustomServerName { [MethodImpl(MethodImplOptions.InternalCall), DispId(63)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(63), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(64)]
    string CustomDatabaseName { [MethodImpl(MethodImplOptions.InternalCall), DispId(64)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(64), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(67)]
    string CustomUserName { [MethodImpl(MethodImplOptions.InternalCall), DispId(67)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(67)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(68)]
    string CustomPassword { [MethodImpl(MethodImplOptions.InternalCall), DispId(68)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(68)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(69)]
    CeReportServerType CustomServerType { [DispId(69), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(69), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    [DispId(70)]
    string CustomDatabaseDLLName { [MethodImpl(MethodImplOptions.InternalCall), DispId(70)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(70)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    /// <summary>
    /// UseOriginalDataSource is a settable flag declared beside the two property groups. How it
    /// chooses between them is decided by the COM object, not by this interface.
    /// </summary>
    [DispId(65)]
    bool UseOriginalDataSource { [DispId(65), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(65), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    /// <summary>
    /// Getter only, so the prefixes object can be read and used but not replaced through this
    /// property.
    /// </summary>
    [DispId(96)]
    ISTablePrefixes TableLocationPrefixes { [MethodImpl(MethodImplOptions.InternalCall), DispId(96)] [return: MarshalAs(UnmanagedType.Interface)] get; }
  }
}
