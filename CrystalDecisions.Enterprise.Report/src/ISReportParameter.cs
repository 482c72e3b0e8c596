/*
 * Declares the COM interface through which .NET code reads a report parameter's settings, its
 * default and current value collections, and creates new single or range value objects. Apart from
 * PromptOnDemandViewing, every property is read-only here. New values come from CreateSingleValue
 * or CreateRangeValue and are worked with through the value interfaces declared alongside this
 * one. All calls go through the runtime callable wrapper to the COM object.
 */
namespace CrystalDecisions.Enterprise.Report
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Dual interface: members are reachable through the vtable and, by the DispIds given, through
	/// IDispatch.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	[Guid("E43FFF00-55BC-11D3-A5F8-00A0C9A40F1D")]
	internal interface ISReportParameter
	{
		/// <summary>
		/// String properties arrive as BSTRs and are converted to managed strings on return.
		/// </summary>
		[DispId(16)]
		string ParameterName
		{
			[DispId(16)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(17)]
		string Prompt
		{
			[DispId(17)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// In COM interop a bool is marshaled by default as a VARIANT_BOOL.
		/// </summary>
		[DispId(18)]
		bool IsDefaultValueSet
		{
			[DispId(18)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(19)]
		string ReportName
		{
			[DispId(19)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// These Reserved methods are vtable placeholders; deleting or moving any of them would
		/// shift the slot of every member declared after it.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		void Reserved1();

		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		void Reserved2();

		[DispId(21)]
		bool IsCurrentValueSet
		{
			[DispId(21)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(22)]
		bool EnableRangeLimit
		{
			[DispId(22)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The minimum and maximum come back as VARIANTs unpacked into object, so the runtime type
		/// depends on what the COM object stores.
		/// </summary>
		[DispId(23)]
		object MinimumValue
		{
			[DispId(23)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		[DispId(24)]
		object MaximumValue
		{
			[DispId(24)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		[DispId(25)]
		string EditMask
		{
			[DispId(25)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Its DispId is lower than its neighbours', but vtable position follows declaration order,
		/// not DispId, so it must stay at this point in the list.
		/// </summary>
		[DispId(15)]
		CrystalDecisions.Enterprise.Report.CeReportVariableValueType ValueType
		{
			[DispId(15)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(26)]
		bool DisallowEditing
		{
			[DispId(26)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(30)]
		bool EnableNullValue
		{
			[DispId(30)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(31)]
		bool EnableMultipleValues
		{
			[DispId(31)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(32)]
		bool PartOfGroup
		{
			[DispId(32)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Declared as short, matching a 16-bit COM integer.
		/// </summary>
		[DispId(33)]
		short GroupNumber
		{
			[DispId(33)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(34)]
		bool EnableExclusiveGroup
		{
			[DispId(34)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(35)]
		bool SupportsDiscreteValues
		{
			[DispId(35)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(36)]
		bool SupportsRangeValues
		{
			[DispId(36)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(37)]
		string ValueDisplayString
		{
			[DispId(37)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(7)]
		bool EnableShowDescriptionOnly
		{
			[DispId(7)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(40)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		void Reserved3();

		[DispId(41)]
		bool EnableSortBasedOnDesc
		{
			[DispId(41)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The default and current values are separate collection objects returned as COM
		/// interfaces.
		/// </summary>
		[DispId(27)]
		ISReportParameterValues DefaultValues
		{
			[DispId(27)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(28)]
		ISReportParameterValues CurrentValues
		{
			[DispId(28)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		void Reserved4();

		/// <summary>
		/// Returns a new single value object from the COM side.
		/// </summary>
		[DispId(42)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISReportParameterSingleValue CreateSingleValue();

		/// <summary>
		/// Returns a new range value object, whose FromValue and ToValue are single value objects.
		/// </summary>
		[DispId(43)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISReportParameterRangeValue CreateRangeValue();

		/// <summary>
		/// The only property on this interface that has a setter.
		/// </summary>
		[DispId(44)]
		bool PromptOnDemandViewing
		{
			[DispId(44)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(44)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}
}
