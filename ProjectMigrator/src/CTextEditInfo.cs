namespace ProjectMigrator
{
	/// <summary>
	/// Summary description for CTextEditInfo.
	/// </summary>
	internal class CTextEditInfo
	{
		public CTextEditInfo()
		{
		}

		/// <summary>
		/// Offset into the text where m_sOldText starts and is replaced.
		/// </summary>
		public int m_nPos = 0;
		public string m_sOldText = "";
		public string m_sNewText = "";
	}
}
