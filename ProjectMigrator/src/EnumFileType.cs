namespace ProjectMigrator
{
	/// <summary>
	/// Summary description for EnumFileType.
	/// </summary>
	internal enum EnumFileType
	{
		/// <summary>
		/// Zero is the enum default, so unset values read as Unknown.
		/// </summary>
		Unknown = 0x00,
		WebConfig = 0x01,
		Aspx = 0x02,
		CsProj = 0x03,
		VbProj = 0x04,
		VjsProj = 0x05
	}
}
