/*
 * Shows a read-only dialog that lists file names, one per line, in a scrollable text box under a
 * message label. The list-taking constructor chains to the parameterless one, so the controls
 * exist before it fills them with text.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;

namespace ProjectMigrator
{
	/// <summary>
	/// Summary description for ModifiedFilesDlg.
	/// </summary>
	public class ModifiedFilesDlg : System.Windows.Forms.Form
	{
		private TextBox m_ModFilesTextBox;
		private Label m_MessageLabel;
		private System.ComponentModel.Container components = null;

		public ModifiedFilesDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Constructor taking the list of filenames that were modified.
		/// </summary>
		/// <param name="modifiedFiles">List of modified files</param>
		public ModifiedFilesDlg(ArrayList modifiedFiles)
			: this()
		{
			String fileName = null;
			String sCRLF = "\r\n";
			StringBuilder stringBuilder = new StringBuilder();
			for(int index=0; index < modifiedFiles.Count; index++)
			{
				// Each item is cast to String, so a non-string entry throws InvalidCastException.
				fileName = (String)modifiedFiles[index];
				stringBuilder.Append(fileName);
				stringBuilder.Append(sCRLF);
			}
			// The text is empty only for an empty list, because every item adds at least a CRLF;
			// for example, names a and b give "a\r\nb\r\n".
			if (stringBuilder.ToString().Equals(String.Empty))
			{
				m_ModFilesTextBox.Text = StaticResMgr.GetString(StaticResMgr.IDS_NOFILES);
			}
			else
			{
				m_ModFilesTextBox.Text = stringBuilder.ToString();
			}
			this.Text = StaticResMgr.GetString(StaticResMgr.IDS_PROG_NAME);
			m_MessageLabel.Text = StaticResMgr.GetString(StaticResMgr.IDS_MODFILES_MESSAGE);
			// Setting the selection length to zero leaves no text shown as selected.
			m_ModFilesTextBox.SelectionLength = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			  System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ModifiedFilesDlg));
			this.m_ModFilesTextBox = new System.Windows.Forms.TextBox();
			this.m_MessageLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_ModFilesTextBox
			// 
			this.m_ModFilesTextBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.m_ModFilesTextBox.BackColor = System.Drawing.Color.White;
			this.m_ModFilesTextBox.Location = new System.Drawing.Point(8, 48);
			this.m_ModFilesTextBox.Multiline = true;
			this.m_ModFilesTextBox.Name = "m_ModFilesTextBox";
			this.m_ModFilesTextBox.ReadOnly = true;
			this.m_ModFilesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.m_ModFilesTextBox.Size = new System.Drawing.Size(392, 164);
			this.m_ModFilesTextBox.TabIndex = 0;
			this.m_ModFilesTextBox.Text = "";
			// 
			// m_MessageLabel
			// 
			this.m_MessageLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.m_MessageLabel.BackColor = System.Drawing.SystemColors.Control;
			this.m_MessageLabel.Location = new System.Drawing.Point(8, 8);
			this.m_MessageLabel.Name = "m_MessageLabel";
			this.m_MessageLabel.Size = new System.Drawing.Size(392, 36);
			this.m_MessageLabel.TabIndex = 1;
			this.m_MessageLabel.Text = "m_MessageLabel";
			// 
			// ModifiedFilesDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(408, 222);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_MessageLabel,
																		  this.m_ModFilesTextBox});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ModifiedFilesDlg";
			this.Text = "ModifiedFilesDlg";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
