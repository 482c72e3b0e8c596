/*
 * These tests cover the project migrator step by step and end to end. Each test gets a fresh
 * temporary folder, which is also set as USERPROFILE, and the folder is deleted afterwards. A
 * nested subclass reaches MainClass's static steps so tests can call each step alone or run them
 * in Main's order up to the dialog. The assertions pin the exact text each rewrite produces, which
 * backups appear, and that cache cleaning deletes only the project's own folder. Parallel runs are
 * disabled because tests share the environment variable, the current directory and a static
 * Unicode flag.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ProjectMigrator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance per test and calls Dispose after it, so each test sets up and removes
/// its own folder.
/// </summary>
public class ProjectMigratorTests : IDisposable
{
	/// <summary>
	/// OLD and NEW are the strong-name suffixes before and after migration; they differ only in the
	/// version.
	/// </summary>
	private const string OLD = ", Version=9.1.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304";
	private const string NEW = ", Version=9.2.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304";
	/// <summary>
	/// PF1 and PF2 are the old and new install folders used in hint paths; project rewrites move
	/// references from PF1 to PF2.
	/// </summary>
	private const string PF1 = @"C:\Program Files\Common Files\Crystal Decisions\1.0\managed\";
	private const string PF2 = @"C:\Program Files\Common Files\Crystal Decisions\2.0\managed\";
	/// <summary>
	/// A random name per instance keeps tests from sharing files.
	/// </summary>
	private readonly string m_Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

	public ProjectMigratorTests()
	{
		Directory.CreateDirectory(m_Root);
		// No VSWebCache folder under it unless a test makes one, so CleanVsWebCache asks nothing.
		Environment.SetEnvironmentVariable("USERPROFILE", m_Root);
		// ParseArgs sets this static flag and nothing here clears it, so it is reset per test.
		// Otherwise a test running after the Unicode-switch test would see every file treated as
		// UTF-8.
		MainClass.sm_bAllFilesAreUnicode = false;
	}

	public void Dispose()
	{
		// Directory.Delete with recursion fails on read-only files, so attributes are cleared
		// first.
		foreach (string file in Directory.GetFiles(m_Root, "*", SearchOption.AllDirectories))
		{
			File.SetAttributes(file, FileAttributes.Normal);
		}
		Directory.Delete(m_Root, true);
	}

	/// <summary>
	/// Each static forwarder exposes one MainClass step so a test can call it in isolation.
	/// </summary>
	private class Migrator : MainClass
	{
		/// <summary>
		/// Main's steps up to the dialog.
		/// </summary>
		public static ArrayList Run(params string[] args)
		{
			// Steps run in Main's order: parse the folder, rewrite the files, then clean the
			// cache. The list collects each changed file in the order it was changed.
			ArrayList modifiedFilesList = new ArrayList();
			// Returns the folder argument; a Unicode switch among the arguments is consumed and
			// sets the static flag.
			string sPathName = ParseArgs(args);
			MigrateProjectFiles(sPathName, ref modifiedFilesList);
			// Can ask a yes/no question before deleting, which the full test answers with a timer.
			CleanVsWebCache(sPathName);
			return modifiedFilesList;
		}

		public static string Parse(params string[] args) { return ParseArgs(args); }
		public static Encoding EncodingFor(string path) { return GetEncodingForFile(path); }
		public static string Backup(string path) { return MakeBackupFilePath(path); }
		public static bool AspxOrWebConfig(EnumFileType type, string path) { return ReplaceAssemblyStringsInAspxAndWebConfig(type, path); }
		public static bool Project(string path) { return ReplaceAssemblyStringsInProjectFiles(path); }
		public static CTextEditInfo Gac(string path) { return GetTextEditInfoFromGacPathMatch(path); }
	}

	/// <summary>
	/// Creates missing parent folders. File.WriteAllText without an encoding writes UTF-8 with no
	/// byte order mark.
	/// </summary>
	private string Write(string relativePath, string text)
	{
		string path = Path.Combine(m_Root, relativePath);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, text);
		return path;
	}

	/// <summary>
	/// Builds one project reference element whose Name and AssemblyName are equal, followed by a
	/// newline.
	/// </summary>
	private static string Reference(string name, string hintPath)
	{
		return "<Reference Name = \"" + name + "\" AssemblyName = \"" + name + "\" HintPath = \"" + hintPath + "\" />\n";
	}

	[Fact]
	public void MigratesEveryFileKindInTheFolderTreeAndListsWhatChanged()
	{
		// Write only creates the web folder here; the content is replaced on the next line.
		string aspx = Write("web/WebForm1.aspx", "");
		// Saved as UTF-16 with a byte order mark, and so written back.
		File.WriteAllText(aspx, "<%@ Register TagPrefix=\"cr\" Assembly=\"CrystalDecisions.Web" + OLD + "\" %>", Encoding.Unicode);
		string config = Write("web/web.config", "<assemblies><add assembly=\"CrystalDecisions.Shared" + OLD + "\"/></assemblies>");
		string csproj = Write("web/web.csproj", Reference("CrystalEnterpriseLib", PF1 + "CrystalEnterpriseLib.dll")
			+ "<File Generator = \"CrystalDecisions.VSShell.CodeGen.ReportCodeGenerator\" />");
		// ReferencePath holds three entries: the old install folder, an unrelated folder that must
		// stay, and a GAC path with "GAC" in upper case.
		string user = Write("web/web.csproj.user", @"<Settings ReferencePath = ""C:\Crystal Decisions\1.0\managed\;C:\lib\;C:\assembly\GAC\CrystalDecisions.Shared\9.1.3300.0__692fbea5521e1304\"" >");
		// The upper-case GAC comes back as lower-case "gac" (see 542): the match ignores case and
		// the replacement is lower-case.
		string vbproj = Write("web/sub/lib.vbproj", Reference("CrystalDecisions.Web", @"C:\WINDOWS\assembly\GAC\CrystalDecisions.Web\9.1.3300.0__692fbea5521e1304\CrystalDecisions.Web.dll"));
		string vjsproj = Write("web/sub/lib.vjsproj", "<File Generator = \"CrystalDecisions.VSShell.CodeGen.ReportCodeGenerator\" />");
		// Contains no assembly string, so it must stay untouched, get no backup and be left out of
		// the list.
		string plain = Write("web/sub/Plain.aspx", "<%@ Page language=\"c#\" %>");
		// Read-only, yet it must still be rewritten and end writable (checked at 548).
		File.SetAttributes(csproj, FileAttributes.ReadOnly);
		// The cache lives at USERPROFILE\VSWebCache\<machine>\<project folder>. "other" belongs to
		// a different project and must survive.
		string cache = Path.Combine(m_Root, "VSWebCache", Environment.MachineName);
		Write(Path.Combine(cache, "web", "a.txt"), "");
		Write(Path.Combine(cache, "other", "b.txt"), "");

		string cwd = Environment.CurrentDirectory;
		// The folder argument is relative ("web\"), so it resolves against this directory.
		Environment.CurrentDirectory = m_Root;
		ArrayList modified;
		// Answers Yes when asked to delete the cache folder.
		Timer timer = new Timer { Interval = 100 };
		// ShowDialog blocks the test thread, but a Forms timer still ticks through the dialog's
		// message loop. Setting DialogResult on the open modal form closes it with Yes.
		timer.Tick += delegate { if (Application.OpenForms.Count > 0) Application.OpenForms[0].DialogResult = DialogResult.Yes; };
		timer.Start();
		try
		{
			modified = Migrator.Run("web" + Path.DirectorySeparatorChar);
		}
		finally
		{
			timer.Stop();
			// Restored in finally so later tests do not run inside the folder that Dispose
			// deletes.
			Environment.CurrentDirectory = cwd;
		}

		// The exact order is asserted, so any change to tree traversal or to the order in which
		// file kinds are handled shows up here.
		Assert.Equal(new object[] { aspx, config, csproj, user, vbproj, vjsproj }, modified.ToArray());
		// The expected bytes start with U+FEFF, so the file must be written back as UTF-16 with
		// its byte order mark.
		Assert.Equal(Encoding.Unicode.GetBytes("\uFEFF<%@ Register TagPrefix=\"cr\" Assembly=\"CrystalDecisions.Web" + NEW + "\" %>"), File.ReadAllBytes(aspx));
		Assert.Equal("<assemblies><add assembly=\"CrystalDecisions.Shared" + NEW + "\"/></assemblies>", File.ReadAllText(config));
		// In the csproj, the reference name, its hint path and the code generator name all change.
		Assert.Equal(Reference("CrystalDecisions.Enterprise.Framework", PF2 + "CrystalDecisions.Enterprise.Framework.dll")
			+ "<File Generator = \"CrystalDecisions.VSDesigner.CodeGen.ReportCodeGenerator\" />", File.ReadAllText(csproj));
		// The install folder moves to the new version, the unrelated entry stays, and the GAC
		// entry gets the new version with lower-case "gac".
		Assert.Equal(@"<Settings ReferencePath = ""C:\Crystal Decisions\2.0\managed\;C:\lib\;C:\assembly\gac\CrystalDecisions.Shared\9.2.3300.0__692fbea5521e1304\"" >", File.ReadAllText(user));
		Assert.Equal(Reference("CrystalDecisions.Web", @"C:\WINDOWS\assembly\gac\CrystalDecisions.Web\9.2.3300.0__692fbea5521e1304\CrystalDecisions.Web.dll"), File.ReadAllText(vbproj));
		Assert.Equal("<File Generator = \"CrystalDecisions.VSDesigner.CodeGen.ReportCodeGenerator\" />", File.ReadAllText(vjsproj));

		// Each pass that changes a file backs it up first; the project file has two passes.
		Assert.Equal("<%@ Register TagPrefix=\"cr\" Assembly=\"CrystalDecisions.Web" + OLD + "\" %>", File.ReadAllText(aspx + ".backup"));
		// .backup1 is the copy taken before the second pass, and it still holds the old reference,
		// so the reference is rewritten in that later pass.
		Assert.Contains("CrystalEnterpriseLib", File.ReadAllText(csproj + ".backup1"));
		Assert.Equal((FileAttributes)0, File.GetAttributes(csproj) & FileAttributes.ReadOnly);
		Assert.False(File.Exists(plain + ".backup"));
		// Only this project's cache folder is deleted, though the folder was given with a trailing separator.
		Assert.False(Directory.Exists(Path.Combine(cache, "web")));
		Assert.True(Directory.Exists(Path.Combine(cache, "other")));
	}

	[Fact]
	public void DialogListsEachChangedFileOrSaysThatNoneChanged()
	{
		// Each path is put on its own line ending in CRLF, including the last one.
		using (ModifiedFilesDlg dlg = new ModifiedFilesDlg(new ArrayList { "/p/a.aspx", "/p/web.config" }))
		{
			Assert.Equal("/p/a.aspx\r\n/p/web.config\r\n", dlg.Controls["m_ModFilesTextBox"].Text);
			Assert.Equal("The following files were modified:", dlg.Controls["m_MessageLabel"].Text);
			Assert.Equal("Project Migrator", dlg.Text);
			Assert.NotNull(dlg.Icon);
		}
		using (ModifiedFilesDlg dlg = new ModifiedFilesDlg(new ArrayList()))
		{
			// With an empty list, the text box shows a message instead of paths.
			Assert.Equal("No files were modified.", dlg.Controls["m_ModFilesTextBox"].Text);
		}
	}

	[Fact]
	public void AssemblyStringsAreMappedInAspxButOnlyInAddElementsOfWebConfig()
	{
		string[,] names = {
			{ "CrystalDecisions.CrystalReports.Engine" + OLD, "CrystalDecisions.CrystalReports.Engine" + NEW },
			{ "CrystalDecisions.ReportSource" + OLD, "CrystalDecisions.ReportSource" + NEW },
			{ "CrystalDecisions.Windows.Forms" + OLD, "CrystalDecisions.Windows.Forms" + NEW },
			{ "CRVsPackageLib, Version=1.0.0.0, Culture=neutral, PublicKeyToken=692fbea5521e1304", "CRVsPackageLib" + NEW },
			{ "CrystalEnterpriseLib, Version=1.0.0.0, Culture=neutral, PublicKeyToken=692fbea5521e1304", "CrystalDecisions.Enterprise.Framework" + NEW },
			{ "CrystalInfoStoreLib, Version=1.0.0.0, Culture=neutral, PublicKeyToken=692fbea5521e1304", "CrystalDecisions.Enterprise.InfoStore" + NEW },
			{ "CrystalPluginMgrLib, Version=1.0.0.0, Culture=neutral, PublicKeyToken=692fbea5521e1304", "CrystalDecisions.Enterprise.PluginManager" + NEW },
			{ "CrystalReportPluginLib, Version=1.0.0.0, Culture=neutral, PublicKeyToken=692fbea5521e1304", "CrystalDecisions.Enterprise.Desktop.Report" + NEW },
			{ "CrystalDecisions.Enterprise.Report" + NEW, "CrystalDecisions.Enterprise.Desktop.Report" + NEW },
			{ "System.Data, Version=1.0.5000.0", "System.Data, Version=1.0.5000.0" },
		};
		StringBuilder before = new StringBuilder();
		StringBuilder after = new StringBuilder();
		for (int i = 0; i < names.GetLength(0); i++)
		{
			before.Append("<%@ Register Assembly = \"" + names[i, 0] + "\" %>\n");
			after.Append("<%@ Register Assembly = \"" + names[i, 1] + "\" %>\n");
		}
		string aspx = Write("a.aspx", before.ToString());
		// The compilation element and the add element hold the same string; only the one inside
		// <add> may change.
		string configText = "<compilation assembly=\"CrystalDecisions.Shared" + OLD + "\">\n<add key=\"x\" assembly=\"CrystalDecisions.Shared" + OLD + "\"/>";
		string config = Write("web.config", configText);

		// True means the file was changed and written back.
		Assert.True(Migrator.AspxOrWebConfig(EnumFileType.Aspx, aspx));
		Assert.True(Migrator.AspxOrWebConfig(EnumFileType.WebConfig, config));

		Assert.Equal(after.ToString(), File.ReadAllText(aspx));
		// LastIndexOf finds the add element's OLD, so the expected text keeps the compilation
		// element as written and swaps only the last suffix.
		Assert.Equal(configText.Substring(0, configText.LastIndexOf(OLD)) + NEW + "\"/>", File.ReadAllText(config));
	}

	[Fact]
	public void ReferenceNamesAndProgramFilesHintPathsAreMapped()
	{
		// The lower-case first name is still renamed, so names match ignoring case. The fourth
		// reference is renamed even though it already points at PF2. Shared keeps its name, but
		// its hint moves from PF1 to PF2. The framework path of System.Data is left alone.
		string before = Reference("crystalinfostorelib", PF1 + "CrystalInfoStoreLib.dll")
			+ Reference("CrystalPluginMgrLib", PF1 + "CrystalPluginMgrLib.dll")
			+ Reference("CrystalReportPluginLib", PF1 + "CrystalReportPluginLib.dll")
			+ Reference("CrystalDecisions.Enterprise.Report", PF2 + "CrystalDecisions.Enterprise.Report.dll")
			+ Reference("CrystalDecisions.Shared", PF1 + "CrystalDecisions.Shared.dll")
			+ Reference("CrystalDecisions.Web", PF2 + "CrystalDecisions.Web.dll")
			+ Reference("System.Data", @"C:\WINDOWS\Microsoft.NET\Framework\v1.1.4322\System.Data.dll");
		string project = Write("a.vbproj", before);

		Assert.True(Migrator.Project(project));

		Assert.Equal(Reference("CrystalDecisions.Enterprise.InfoStore", PF2 + "CrystalDecisions.Enterprise.InfoStore.dll")
			+ Reference("CrystalDecisions.Enterprise.PluginManager", PF2 + "CrystalDecisions.Enterprise.PluginManager.dll")
			+ Reference("CrystalDecisions.Enterprise.Desktop.Report", PF2 + "CrystalDecisions.Enterprise.Desktop.Report.dll")
			+ Reference("CrystalDecisions.Enterprise.Desktop.Report", PF2 + "CrystalDecisions.Enterprise.Desktop.Report.dll")
			+ Reference("CrystalDecisions.Shared", PF2 + "CrystalDecisions.Shared.dll")
			+ Reference("CrystalDecisions.Web", PF2 + "CrystalDecisions.Web.dll")
			+ Reference("System.Data", @"C:\WINDOWS\Microsoft.NET\Framework\v1.1.4322\System.Data.dll"), File.ReadAllText(project));
	}

	[Theory]
	[InlineData(@"\gac\CrystalDecisions.CrystalReports.Engine\9.1.3300.0__692fbea5521e1304\", @"\gac\CrystalDecisions.CrystalReports.Engine\9.2.3300.0__692fbea5521e1304\")]
	[InlineData(@"\gac\CrystalDecisions.ReportSource\9.1.3300.0__692fbea5521e1304\", @"\gac\CrystalDecisions.ReportSource\9.2.3300.0__692fbea5521e1304\")]
	[InlineData(@"\gac\CrystalDecisions.Shared\9.1.3300.0__692fbea5521e1304\", @"\gac\CrystalDecisions.Shared\9.2.3300.0__692fbea5521e1304\")]
	[InlineData(@"\gac\CrystalDecisions.Web\9.1.3300.0__692fbea5521e1304\", @"\gac\CrystalDecisions.Web\9.2.3300.0__692fbea5521e1304\")]
	[InlineData(@"\gac\CrystalDecisions.Windows.Forms\9.1.3300.0__692fbea5521e1304\", @"\gac\CrystalDecisions.Windows.Forms\9.2.3300.0__692fbea5521e1304\")]
	[InlineData(@"\gac\CRVsPackageLib\9.1.3300.0__692fbea5521e1304\", @"\gac\CRVsPackageLib\9.2.3300.0__692fbea5521e1304\")]
	[InlineData(@"\gac\CrystalEnterpriseLib\1.0.0.0__692fbea5521e1304\CrystalEnterpriseLib.dll", @"\gac\CrystalDecisions.Enterprise.Framework\9.2.3300.0__692fbea5521e1304\CrystalDecisions.Enterprise.Framework.dll")]
	[InlineData(@"\gac\CrystalInfoStoreLib\1.0.0.0__692fbea5521e1304\CrystalInfoStoreLib.dll", @"\gac\CrystalDecisions.Enterprise.InfoStore\9.2.3300.0__692fbea5521e1304\CrystalDecisions.Enterprise.InfoStore.dll")]
	[InlineData(@"\gac\CrystalPluginMgrLib\1.0.0.0__692fbea5521e1304\CrystalPluginMgrLib.dll", @"\gac\CrystalDecisions.Enterprise.PluginManager\9.2.3300.0__692fbea5521e1304\CrystalDecisions.Enterprise.PluginManager.dll")]
	[InlineData(@"\gac\CrystalReportPluginLib\1.0.0.0__692fbea5521e1304\CrystalReportPluginLib.dll", @"\gac\CrystalDecisions.Enterprise.Desktop.Report\9.2.3300.0__692fbea5521e1304\CrystalDecisions.Enterprise.Desktop.Report.dll")]
	[InlineData(@"\gac\CrystalDecisions.Enterprise.Report\9.2.3300.0__692fbea5521e1304\CrystalDecisions.Enterprise.Report.dll", @"\gac\CrystalDecisions.Enterprise.Desktop.Report\9.2.3300.0__692fbea5521e1304\CrystalDecisions.Enterprise.Desktop.Report.dll")]
	[InlineData(@"\gac\System.Data\1.0.5000.0__b77a5c561934e089\", null)]
	public void GacPathsAreMappedToTheNewAssemblies(string oldPath, string newPath)
	{
		// The quoted path starts with "C:\WINDOWS\assembly", so "\gac" begins at index 20: the
		// quote is at 0, C at 1, and the "y" of assembly at 19. m_nPos is that index.
		CTextEditInfo edit = Migrator.Gac(@"""C:\WINDOWS\assembly" + oldPath + @"x.dll""");

		// Null means the path names no mapped assembly, so there is nothing to edit.
		if (newPath == null)
		{
			Assert.Null(edit);
			return;
		}
		// The old text is only the \gac\name\version segment, plus the file name where the
		// assembly's file is renamed, not the whole path.
		Assert.Equal(new object[] { oldPath, newPath, 20 }, new object[] { edit.m_sOldText, edit.m_sNewText, edit.m_nPos });
	}

	[Fact]
	public void BackupTakesTheFirstFreeName()
	{
		string file = Write("a.aspx", "");
		// No backups exist yet, so the plain .backup name is free.
		Assert.Equal(file + ".backup", Migrator.Backup(file));
		File.WriteAllText(file + ".backup", "");
		File.WriteAllText(file + ".backup1", "");
		// .backup and .backup1 both exist, so the first free number is 2.
		Assert.Equal(file + ".backup2", Migrator.Backup(file));
	}

	[Fact]
	public void UnicodeSwitchInAnyCaseMakesEveryFileUtf8()
	{
		// Before any switch, web.config is read as UTF-8 and other files use Encoding.Default.
		Assert.Same(Encoding.UTF8, Migrator.EncodingFor("/p/web.config"));
		Assert.Same(Encoding.Default, Migrator.EncodingFor("/p/a.aspx"));

		// The switch matches ignoring case and is not taken as the path; the remaining argument
		// is.
		Assert.Equal(m_Root, Migrator.Parse("/UniCode", m_Root));

		Assert.True(MainClass.sm_bAllFilesAreUnicode);
		Assert.Same(Encoding.UTF8, Migrator.EncodingFor("/p/a.aspx"));
	}
}
