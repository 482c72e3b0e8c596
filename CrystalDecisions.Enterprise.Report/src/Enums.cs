namespace CrystalDecisions.Enterprise.Report
{
	/// <summary>
	/// The server's values for these enums are not known here, so they declare no members.
	/// </summary>
	public enum CeReportFormat
	{
	}

	public enum CeReportServerType
	{
	}

	public enum CeReportLayout
	{
	}

	public enum CePageSize
	{
	}

	public enum CeReportVariableValueType
	{
	}
}
