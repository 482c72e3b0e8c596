using System.Windows.Forms;

namespace ProjectMigrator
{
	/// <summary>
	/// Lets the user pick the project folder; the work is done by the framework's
	/// FolderBrowserDialog.
	/// </summary>
	internal class FolderBrowser
	{
		private FolderBrowserDialog m_Dialog = new FolderBrowserDialog();

		public string Description
		{
			get { return m_Dialog.Description; }
			set { m_Dialog.Description = value; }
		}

		public string DirectoryPath
		{
			get { return m_Dialog.SelectedPath; }
		}

		public DialogResult ShowDialog()
		{
			return m_Dialog.ShowDialog();
		}
	}
}
