/*
 * Walks a project directory tree and rewrites references to older report assemblies inside .aspx,
 * web.config, .csproj, .vbproj, .vjsproj and .user files, so they name the 9.2.3300.0 assembly
 * versions, the newer install folders and the VSDesigner code generator instead. Main gets the
 * directory from the arguments or a folder dialog. MigrateProjectFiles then sends each file to a
 * Replace method chosen by its type and recurses into subfolders, collecting the path of every
 * rewritten file. Each Replace method reads the whole file and scans it with regexes into a list
 * of CTextEditInfo edits at absolute positions. It hands that list to ModifyFile, which backs the
 * file up, applies the edits and writes the file back in the encoding it was read with. Afterwards
 * the user may delete the project's VSWebCache folder, and a dialog lists the changed files.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Globalization;
using System.Collections;
using System.Windows.Forms;

namespace ProjectMigrator
{
	/// <summary>
	/// All members are static, and the class holds no instance state: only the Unicode flag, the
	/// process timeout and the constant match and replacement strings.
	/// </summary>
	class MainClass
	{
		/// <summary>
		/// The Windows Forms dialogs and message boxes shown during the run need a single-threaded
		/// apartment.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			string sPathName;
			// This one list is shared by every recursive MigrateProjectFiles call and is then
			// handed to the result dialog.
			ArrayList modifiedFilesList = new ArrayList();

			// This must run first: it sets sm_bAllFilesAreUnicode, which every later ReadFile and
			// ModifyFile consults, and it ends the process if the user cancels the folder dialog.
			sPathName = ParseArgs( args );
			// Exceptions from reading or writing a file are not caught here. Files rewritten
			// before a failure stay rewritten, and the cache step and the result dialog do not
			// run.
			MigrateProjectFiles( sPathName, ref modifiedFilesList );
			// This runs only after migration and derives the project name from the same full path.
			CleanVsWebCache( sPathName );
			// The list holds full file paths in the order they were rewritten. A project file
			// changed by both of its passes still appears only once.
			ModifiedFilesDlg dlg = new ModifiedFilesDlg( modifiedFilesList );
			dlg.ShowDialog();
		}

		/// <summary>
		/// ParseArgs sets this when /unicode is present, and GetEncodingForFile reads it. While it
		/// is false, only files named web.config get UTF-8 as their fallback encoding.
		/// </summary>
		public static bool sm_bAllFilesAreUnicode = false;

		#region ParseArgs

		/// <summary>
		/// Returns the full path of the project directory. Each argument is compared with /unicode
		/// regardless of case, and any other argument overwrites the directory, so with several the
		/// last one wins. Example: args {"proj", "/UNICODE"} sets the flag and yields
		/// Path.GetFullPath("proj"), resolved against the current directory.
		/// </summary>
		protected static string ParseArgs( string[] args )
		{
			string sDirPath = String.Empty;
			string sArg = null;
			
			for ( int i = 0; i < args.Length; i++ )
			{
				// The argument is lowercased only for the switch test; the stored directory keeps
				// its original casing.
				sArg = args[i].ToLower();
				if ( sArg != null )
				{
					if ( sArg.Equals("/unicode") )
					{
						sm_bAllFilesAreUnicode = true;
					}
					else
					{
						sDirPath = args[i];
					}
				}
			}

			// The folder dialog also appears when the command line holds only /unicode, since no
			// directory was taken from it.
			if ( args.Length <= 0  || sDirPath == null  || sDirPath.Length <= 0 )
			{
				//simple folder browser for users who double-click on application
				FolderBrowser objFolderBrowser = new FolderBrowser();
				objFolderBrowser.Description = StaticResMgr.GetString( StaticResMgr.IDS_PROJDIR_MESSAGE );
				if ( objFolderBrowser.ShowDialog() == DialogResult.OK ) 
				{
					sDirPath = objFolderBrowser.DirectoryPath;
				}
				else
				{
					//print to console for those invoking the tool from the command line
					Process currentProcess = Process.GetCurrentProcess();
					Console.WriteLine("");
					Console.WriteLine("Invalid number of arguments.");
					Console.WriteLine("");
					Console.WriteLine( String.Format("Usage: {0} <directory name> ( /unicode )", currentProcess.ProcessName ) );
					Console.WriteLine("   where <directory name> is the path to your project directory,");
					Console.WriteLine("   e.g. \"C:\\Documents and Settings\\username\\My Documents\\Visual Studio Projects\\WebApplication1\"");
					Console.WriteLine("   and /unicode forces all files to be interpreted as Unicode.");
					Console.WriteLine("");
					// The process is terminated rather than returning, so no migration runs when
					// the folder dialog is cancelled.
					currentProcess.Kill();
				}
			}

			// GetFullPath makes the path absolute, so the Path.Combine calls in
			// MigrateProjectFiles return the rooted entries from Directory.GetFiles unchanged.
			return Path.GetFullPath( sDirPath );
		}

		#endregion


		#region MigrateProjectFiles

		/// <summary>
		/// Processes one directory, then recurses depth-first into each subdirectory. For each file
		/// type, the matching Replace method reports whether it rewrote the file, and the paths it
		/// rewrote are appended to the shared list. Files are visited type by type: .aspx,
		/// web.config, .csproj, .vbproj, .vjsproj, then .user.
		/// </summary>
		protected static void MigrateProjectFiles( string sDirPath, ref ArrayList modifiedFilesList ) 
		{
			string sFilePath = null;
			bool bFileModified = false;
			bool bReferencesModified = false;

			//process aspx files
			string[] aspxFileList = Directory.GetFiles( sDirPath, "*.aspx" );
			for ( int i = 0; i < aspxFileList.Length; i++ )
			{
				// GetFiles already returns paths prefixed with the rooted sDirPath, so Combine
				// yields each entry as it is.
				sFilePath = Path.Combine( sDirPath, aspxFileList[i] );
				bFileModified = ReplaceAssemblyStringsInAspxAndWebConfig( EnumFileType.Aspx, sFilePath );
				if ( bFileModified )
				{
					modifiedFilesList.Add( sFilePath );
				}
			}


			//process web.config files
			string[] webConfigFileList = Directory.GetFiles( sDirPath, "web.config" );
			for ( int i = 0; i < webConfigFileList.Length; i++ )
			{
				sFilePath = Path.Combine( sDirPath, webConfigFileList[i] );
				// web.config takes the stricter WebConfig pattern, which needs the assembly
				// attribute inside an <add> element.
				bFileModified = ReplaceAssemblyStringsInAspxAndWebConfig( EnumFileType.WebConfig, sFilePath );
				if ( bFileModified )
				{
					modifiedFilesList.Add( sFilePath );
				}
			}


			//process csproj files
			string[] cproj = Directory.GetFiles( sDirPath, "*.csproj" );
			for ( int i = 0; i < cproj.Length; i++ )
			{
				sFilePath = Path.Combine( sDirPath, cproj[i] );
				// The code-generator pass runs first and writes its own backup and output. The
				// reference pass then rereads the file from disk, so it sees the first pass's
				// changes and makes a second backup, for example x.csproj.backup and then
				// x.csproj.backup1.
				bReferencesModified = ReplaceCodeGeneratorInProjectFiles( sFilePath );
				bFileModified = ReplaceAssemblyStringsInProjectFiles( sFilePath );
				// Both passes always run; the OR only keeps the path from being listed twice.
				if ( bReferencesModified || bFileModified )
				{
					modifiedFilesList.Add( sFilePath );
				}
			}


			//process vbproj files
			string[] vbprojFileList = Directory.GetFiles( sDirPath, "*.vbproj" );
			for ( int i = 0; i < vbprojFileList.Length; i++ )
			{
				sFilePath = Path.Combine( sDirPath, vbprojFileList[i] );
				// This is the same two-pass sequence as for .csproj files, with the same double
				// backup when both passes change the file.
				bReferencesModified = ReplaceCodeGeneratorInProjectFiles( sFilePath );
				bFileModified = ReplaceAssemblyStringsInProjectFiles( sFilePath );
				if ( bReferencesModified || bFileModified )
				{
					modifiedFilesList.Add( sFilePath );
				}
			}


			//process vjsproj files
			string[] vjsprojFileList = Directory.GetFiles( sDirPath, "*.vjsproj" );
			for ( int i = 0; i < vjsprojFileList.Length; i++ )
			{
				sFilePath = Path.Combine( sDirPath, vjsprojFileList[i] );
				bReferencesModified = ReplaceCodeGeneratorInProjectFiles( sFilePath );
				bFileModified = ReplaceAssemblyStringsInProjectFiles( sFilePath );
				if ( bReferencesModified || bFileModified )
				{
					modifiedFilesList.Add( sFilePath );
				}
			}


			//process user files
			string[] userFileList = Directory.GetFiles( sDirPath, "*.user" );
			for ( int i = 0; i < userFileList.Length; i++ )
			{
				sFilePath = Path.Combine( sDirPath, userFileList[i] );
				// In .user files only the ReferencePath settings are examined.
				bFileModified = ReplaceAssemblyStringsInUserFiles( sFilePath );
				if ( bFileModified )
				{
					modifiedFilesList.Add( sFilePath );
				}
			}


			//recurse subdirectories
			string[] subDirList = Directory.GetDirectories( sDirPath );
			// The file searches above are not recursive, so this loop is what reaches files deeper
			// in the tree. Each file is handled in the call for the directory that directly
			// contains it.
			for ( int i = 0; i < subDirList.Length; i++ )
			{
				if ( ! ("." == subDirList[i]  ||  ".." == subDirList[i]) )
				{
					sFilePath = Path.Combine( sDirPath, subDirList[i] );
					MigrateProjectFiles( sFilePath, ref modifiedFilesList );				
				}
			}
		}

		#endregion


		#region ReplaceAssemblyStringsInAspxAndWebConfig

		// this method is static for future reuse


		protected readonly static string PATAGONIA_CD_CRYSTALREPORTS_ENGINE = "CrystalDecisions.CrystalReports.Engine, Version=9.2.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304";
		/// <summary>
		/// These are the full target assembly names at Version=9.2.3300.0, stored unquoted; quotes
		/// are added when the NEWTEXT_ strings are built.
		/// </summary>
		protected readonly static string PATAGONIA_CD_REPORTSOURCE = "CrystalDecisions.ReportSource, Version=9.2.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304";
		protected readonly static string PATAGONIA_CD_SHARED = "CrystalDecisions.Shared, Version=9.2.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304";
		protected readonly static string PATAGONIA_CD_WEB = "CrystalDecisions.Web, Version=9.2.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304";
		protected readonly static string PATAGONIA_CRYSTALCLIENTDOCLIB = "CrystalDecisions.ReportAppServer.ClientDoc, Version=9.2.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304";

		/// <summary>
		/// The NEWTEXT_ strings take their target names through these aliases, so editing the
		/// strings above changes the replacements for the engine, report source, shared and web
		/// assemblies.
		/// </summary>
		protected readonly static string CD_CRYSTALREPORTS_ENGINE = PATAGONIA_CD_CRYSTALREPORTS_ENGINE;
		protected readonly static string CD_REPORTSOURCE = PATAGONIA_CD_REPORTSOURCE;
		protected readonly static string CD_SHARED = PATAGONIA_CD_SHARED;
		protected readonly static string CD_WEB = PATAGONIA_CD_WEB;
		protected readonly static string CRYSTALCLIENTDOCLIB = PATAGONIA_CRYSTALCLIENTDOCLIB;

		// regular expressions to match quoted assembly names

		protected readonly static string REGEX_APOLLO_CD_CRYSTALREPORTS_ENGINE = @"""\s*CrystalDecisions.CrystalReports.Engine,\s*Version=9.1.3300.0,\s*Culture=neutral,\s*PublicKeyToken=692fbea5521e1304\s*""";
		/// <summary>
		/// Each pattern spans the whole quoted value, quotes included, and allows whitespace inside
		/// the quotes and after each comma. Only the listed old versions match, plus one 9.2.3300.0
		/// name that is renamed, so the values produced by the replacements below do not match
		/// again on a later run.
		/// </summary>
		protected readonly static string REGEX_APOLLO_CD_REPORTSOURCE = @"""\s*CrystalDecisions.ReportSource,\s*Version=9.1.3300.0,\s*Culture=neutral,\s*PublicKeyToken=692fbea5521e1304\s*""";
		protected readonly static string REGEX_APOLLO_CD_SHARED = @"""\s*CrystalDecisions.Shared,\s*Version=9.1.3300.0,\s*Culture=neutral,\s*PublicKeyToken=692fbea5521e1304\s*""";
		protected readonly static string REGEX_APOLLO_CD_WEB = @"""\s*CrystalDecisions.Web,\s*Version=9.1.3300.0,\s*Culture=neutral,\s*PublicKeyToken=692fbea5521e1304\s*""";
		protected readonly static string REGEX_APOLLO_CD_WINDOWS_FORMS = @"""\s*CrystalDecisions.Windows.Forms,\s*Version=9.1.3300.0,\s*Culture=neutral,\s*PublicKeyToken=692fbea5521e1304\s*""";
		protected readonly static string REGEX_APOLLO_CRVSPACKAGELIB = @"""\s*CRVsPackageLib,\s*Version=1.0.0.0,\s*Culture=neutral,\s*PublicKeyToken=692fbea5521e1304\s*""";
		protected readonly static string REGEX_APOLLO_CRYSTALENTERPRISELIB = @"""\s*CrystalEnterpriseLib,\s*Version=1.0.0.0,\s*Culture=neutral,\s*PublicKeyToken=692fbea5521e1304\s*""";
		protected readonly static string REGEX_APOLLO_CRYSTALINFOSTORELIB = @"""\s*CrystalInfoStoreLib,\s*Version=1.0.0.0,\s*Culture=neutral,\s*PublicKeyToken=692fbea5521e1304\s*""";
		protected readonly static string REGEX_APOLLO_CRYSTALPLUGINMGRLIB = @"""\s*CrystalPluginMgrLib,\s*Version=1.0.0.0,\s*Culture=neutral,\s*PublicKeyToken=692fbea5521e1304\s*""";
		protected readonly static string REGEX_APOLLO_CRYSTALREPORTPLUGINLIB = @"""\s*CrystalReportPluginLib,\s*Version=1.0.0.0,\s*Culture=neutral,\s*PublicKeyToken=692fbea5521e1304\s*""";
		protected readonly static string REGEX_CR9_CD_ENTERPRISE_REPORT = @"""\s*CrystalDecisions.Enterprise.Report,\s*Version=9.2.3300.0,\s*Culture=neutral,\s*PublicKeyToken=692fbea5521e1304\s*""";

		// new text (to replace old text)

		protected readonly static string NEWTEXT_CD_CRYSTALREPORTS_ENGINE = "\"" + CD_CRYSTALREPORTS_ENGINE + "\"";
		/// <summary>
		/// The replacement carries double quotes because the text it replaces, group 1 of the
		/// assembly pattern, includes them. The result has one space after each comma, however the
		/// old value was spaced.
		/// </summary>
		protected readonly static string NEWTEXT_CD_REPORTSOURCE = "\"" + CD_REPORTSOURCE + "\"";
		protected readonly static string NEWTEXT_CD_SHARED = "\"" + CD_SHARED + "\"";
		protected readonly static string NEWTEXT_CD_WEB = "\"" + CD_WEB + "\"";
		protected readonly static string NEWTEXT_CD_WINDOWS_FORMS = @"""CrystalDecisions.Windows.Forms, Version=9.2.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304""";
		protected readonly static string NEWTEXT_CRVSPACKAGELIB = @"""CRVsPackageLib, Version=9.2.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304""";
		protected readonly static string NEWTEXT_CD_ENTERPRISE_FRAMEWORK = @"""CrystalDecisions.Enterprise.Framework, Version=9.2.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304""";
		protected readonly static string NEWTEXT_CD_ENTERPRISE_INFOSTORE = @"""CrystalDecisions.Enterprise.InfoStore, Version=9.2.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304""";
		protected readonly static string NEWTEXT_CD_ENTERPRISE_PLUGINMANAGER = @"""CrystalDecisions.Enterprise.PluginManager, Version=9.2.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304""";
		/// <summary>
		/// Matches for CrystalReportPluginLib and for the 9.2.3300.0 Enterprise.Report name both
		/// receive this one replacement.
		/// </summary>
		protected readonly static string NEWTEXT_CD_ENTERPRISE_REPORT = @"""CrystalDecisions.Enterprise.Desktop.Report, Version=9.2.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304""";

		// regular expressions to match gac path names

		protected readonly static string REGEX_GACPATH_APOLLO_CD_CRYSTALREPORTS_ENGINE = @"\\gac\\CrystalDecisions\.CrystalReports\.Engine\\9\.1\.3300\.0__692fbea5521e1304\\";
		/// <summary>
		/// Backslashes and dots are escaped, so these match literally. The first six stop at the
		/// version folder and leave the file name after it untouched. The last five include the
		/// .dll name, because those assemblies are renamed and the file name must change along with
		/// the folder.
		/// </summary>
		protected readonly static string REGEX_GACPATH_APOLLO_CD_REPORTSOURCE = @"\\gac\\CrystalDecisions\.ReportSource\\9\.1\.3300\.0__692fbea5521e1304\\";
		protected readonly static string REGEX_GACPATH_APOLLO_CD_SHARED = @"\\gac\\CrystalDecisions\.Shared\\9\.1\.3300\.0__692fbea5521e1304\\";
		protected readonly static string REGEX_GACPATH_APOLLO_CD_WEB = @"\\gac\\CrystalDecisions\.Web\\9\.1\.3300\.0__692fbea5521e1304\\";
		protected readonly static string REGEX_GACPATH_APOLLO_CD_WINDOWS_FORMS = @"\\gac\\CrystalDecisions\.Windows\.Forms\\9\.1\.3300\.0__692fbea5521e1304\\";
		protected readonly static string REGEX_GACPATH_APOLLO_CRVSPACKAGELIB = @"\\gac\\CRVsPackageLib\\9\.1\.3300\.0__692fbea5521e1304\\";
		protected readonly static string REGEX_GACPATH_APOLLO_CRYSTALENTERPRISELIB = @"\\gac\\CrystalEnterpriseLib\\1\.0\.0\.0__692fbea5521e1304\\CrystalEnterpriseLib\.dll";
		protected readonly static string REGEX_GACPATH_APOLLO_CRYSTALINFOSTORELIB = @"\\gac\\CrystalInfoStoreLib\\1\.0\.0\.0__692fbea5521e1304\\CrystalInfoStoreLib\.dll";
		protected readonly static string REGEX_GACPATH_APOLLO_CRYSTALPLUGINMGRLIB = @"\\gac\\CrystalPluginMgrLib\\1\.0\.0\.0__692fbea5521e1304\\CrystalPluginMgrLib\.dll";
		protected readonly static string REGEX_GACPATH_APOLLO_CRYSTALREPORTPLUGINLIB = @"\\gac\\CrystalReportPluginLib\\1\.0\.0\.0__692fbea5521e1304\\CrystalReportPluginLib\.dll";
		protected readonly static string REGEX_GACPATH_CR9_CD_ENTERPRISE_REPORT = @"\\gac\\CrystalDecisions.Enterprise.Report\\9\.2\.3300\.0__692fbea5521e1304\\CrystalDecisions\.Enterprise\.Report\.dll";

		// new text (to replace old text)

		protected readonly static string NEWTEXT_GACPATH_CD_CRYSTALREPORTS_ENGINE = @"\gac\CrystalDecisions.CrystalReports.Engine\9.2.3300.0__692fbea5521e1304\";
		/// <summary>
		/// These are plain replacement strings rather than patterns, hence the single backslashes.
		/// GetTextEditInfoFromGacPathMatch chooses among them by which GAC pattern matched.
		/// </summary>
		protected readonly static string NEWTEXT_GACPATH_CD_REPORTSOURCE = @"\gac\CrystalDecisions.ReportSource\9.2.3300.0__692fbea5521e1304\";
		protected readonly static string NEWTEXT_GACPATH_CD_SHARED = @"\gac\CrystalDecisions.Shared\9.2.3300.0__692fbea5521e1304\";
		protected readonly static string NEWTEXT_GACPATH_CD_WEB = @"\gac\CrystalDecisions.Web\9.2.3300.0__692fbea5521e1304\";
		protected readonly static string NEWTEXT_GACPATH_CD_WINDOWS_FORMS = @"\gac\CrystalDecisions.Windows.Forms\9.2.3300.0__692fbea5521e1304\";
		protected readonly static string NEWTEXT_GACPATH_CRVSPACKAGELIB = @"\gac\CRVsPackageLib\9.2.3300.0__692fbea5521e1304\";
		protected readonly static string NEWTEXT_GACPATH_CD_ENTERPRISE_FRAMEWORK = @"\gac\CrystalDecisions.Enterprise.Framework\9.2.3300.0__692fbea5521e1304\CrystalDecisions.Enterprise.Framework.dll";
		protected readonly static string NEWTEXT_GACPATH_CD_ENTERPRISE_INFOSTORE = @"\gac\CrystalDecisions.Enterprise.InfoStore\9.2.3300.0__692fbea5521e1304\CrystalDecisions.Enterprise.InfoStore.dll";
		protected readonly static string NEWTEXT_GACPATH_CD_ENTERPRISE_PLUGINMANAGER = @"\gac\CrystalDecisions.Enterprise.PluginManager\9.2.3300.0__692fbea5521e1304\CrystalDecisions.Enterprise.PluginManager.dll";
		protected readonly static string NEWTEXT_GACPATH_CD_ENTERPRISE_REPORT = @"\gac\CrystalDecisions.Enterprise.Desktop.Report\9.2.3300.0__692fbea5521e1304\CrystalDecisions.Enterprise.Desktop.Report.dll";

		// regular expressions to match version 1.0 program files path names

		protected readonly static string REGEX_PROGFILES_APOLLO_CD_MOST_COMPONENTS = @"\\Crystal Decisions\\1\.0\\managed\\";
		/// <summary>
		/// The 1.0 folder pattern above is also a prefix of each of the four 1.0 DLL patterns, so
		/// callers try the DLL patterns first; otherwise a renamed DLL would keep its old file name
		/// under the new folder. The 2.0 patterns catch paths already under 2.0, where only the
		/// Enterprise.Report DLL still needs renaming.
		/// </summary>
		protected readonly static string REGEX_PROGFILES_APOLLO_CRYSTALENTERPRISELIB = @"\\Crystal Decisions\\1\.0\\managed\\CrystalEnterpriseLib\.dll";
		protected readonly static string REGEX_PROGFILES_APOLLO_CRYSTALINFOSTORELIB = @"\\Crystal Decisions\\1\.0\\managed\\CrystalInfoStoreLib\.dll";
		protected readonly static string REGEX_PROGFILES_APOLLO_CRYSTALPLUGINMGRLIB = @"\\Crystal Decisions\\1\.0\\managed\\CrystalPluginMgrLib\.dll";
		protected readonly static string REGEX_PROGFILES_APOLLO_CRYSTALREPORTPLUGINLIB = @"\\Crystal Decisions\\1\.0\\managed\\CrystalReportPluginLib\.dll";
		protected readonly static string REGEX_PROGFILES_CR9_CD_MOST_COMPONENTS = @"\\Crystal Decisions\\2\.0\\managed\\";
		protected readonly static string REGEX_PROGFILES_CR9_CD_ENTERPRISE_REPORT = @"\\Crystal Decisions\\2\.0\\managed\\CrystalDecisions\.Enterprise\.Report\.dll";

		// new text (to replace old text)

		protected readonly static string NEWTEXT_PROGFILES_CD_MOST_COMPONENTS = @"\Crystal Decisions\2.0\managed\";
		/// <summary>
		/// The folder replacement above changes only the version segment, while these four also
		/// carry the new DLL file names.
		/// </summary>
		protected readonly static string NEWTEXT_PROGFILES_CD_ENTERPRISE_FRAMEWORK = @"\Crystal Decisions\2.0\managed\CrystalDecisions.Enterprise.Framework.dll";
		protected readonly static string NEWTEXT_PROGFILES_CD_ENTERPRISE_INFOSTORE = @"\Crystal Decisions\2.0\managed\CrystalDecisions.Enterprise.InfoStore.dll";
		protected readonly static string NEWTEXT_PROGFILES_CD_ENTERPRISE_PLUGINMANAGER = @"\Crystal Decisions\2.0\managed\CrystalDecisions.Enterprise.PluginManager.dll";
		protected readonly static string NEWTEXT_PROGFILES_CD_ENTERPRISE_REPORT = @"\Crystal Decisions\2.0\managed\CrystalDecisions.Enterprise.Desktop.Report.dll";

		// regular expressions to match names in aspx and web.config files

		protected readonly static string REGEX_NAME_APOLLO_CRYSTALENTERPRISELIB = @"CrystalEnterpriseLib";
		/// <summary>
		/// These are compared as whole literal strings, ignoring case, against a reference's Name
		/// or AssemblyName value; they are never compiled as regexes.
		/// </summary>
		protected readonly static string REGEX_NAME_APOLLO_CRYSTALINFOSTORELIB = @"CrystalInfoStoreLib";
		protected readonly static string REGEX_NAME_APOLLO_CRYSTALPLUGINMGRLIB = @"CrystalPluginMgrLib";
		protected readonly static string REGEX_NAME_APOLLO_CRYSTALREPORTPLUGINLIB = @"CrystalReportPluginLib";
		protected readonly static string REGEX_NAME_CR9_CD_ENTERPRISE_REPORT = @"CrystalDecisions.Enterprise.Report";

		// new text (to replace old text)

		protected readonly static string NEWTEXT_NAME_CD_ENTERPRISE_FRAMEWORK = @"CrystalDecisions.Enterprise.Framework";
		protected readonly static string NEWTEXT_NAME_CD_ENTERPRISE_INFOSTORE = @"CrystalDecisions.Enterprise.InfoStore";
		protected readonly static string NEWTEXT_NAME_CD_ENTERPRISE_PLUGINMANAGER = @"CrystalDecisions.Enterprise.PluginManager";
		protected readonly static string NEWTEXT_NAME_CD_ENTERPRISE_REPORT = @"CrystalDecisions.Enterprise.Desktop.Report";

		/// <summary>
		/// Milliseconds that RunCommand waits for cmd.exe to exit (30000, that is 30 seconds)
		/// before throwing CommandTimedOutException. The field is public and writable, so it can be
		/// changed before a call.
		/// </summary>
		public static int PROCESS_TIMEOUT = 30000;

		/// <summary>
		/// Scans a .aspx or web.config file for assembly attribute values and rewrites those that
		/// match one of eleven old assembly-name patterns. Returns true only when at least one edit
		/// was written. For any other file type the file is read but returns false before scanning.
		/// </summary>
		protected static bool ReplaceAssemblyStringsInAspxAndWebConfig( EnumFileType eFileType, string sFilePath )
		{
			bool bFileModified = false;
			try
			{
				string sContents = ReadFile( sFilePath );

				// IgnoreCase lets Assembly= and assembly= match alike, and also lets the assembly
				// names match in any casing.
				RegexOptions regexOptions = (RegexOptions.CultureInvariant | RegexOptions.Singleline | RegexOptions.IgnoreCase );
				Regex assemblyPattern = null;
				Match assemblyMatch = null;
				int nStart = 0;
				Match assemblyNameMatch = null;
				// The eleven name patterns are built once per file and then tested in turn against
				// each captured value.
				Regex assemblyName1Pattern = new Regex( REGEX_APOLLO_CD_CRYSTALREPORTS_ENGINE, regexOptions );
				Regex assemblyName2Pattern = new Regex( REGEX_APOLLO_CD_REPORTSOURCE, regexOptions );
				Regex assemblyName3Pattern = new Regex( REGEX_APOLLO_CD_SHARED, regexOptions );
				Regex assemblyName4Pattern = new Regex( REGEX_APOLLO_CD_WEB, regexOptions );
				Regex assemblyName5Pattern = new Regex( REGEX_APOLLO_CD_WINDOWS_FORMS, regexOptions );
				Regex assemblyName6Pattern = new Regex( REGEX_APOLLO_CRVSPACKAGELIB, regexOptions );
				Regex assemblyName7Pattern = new Regex( REGEX_APOLLO_CRYSTALENTERPRISELIB, regexOptions );
				Regex assemblyName8Pattern = new Regex( REGEX_APOLLO_CRYSTALINFOSTORELIB, regexOptions );
				Regex assemblyName9Pattern = new Regex( REGEX_APOLLO_CRYSTALPLUGINMGRLIB, regexOptions );
				Regex assemblyName10Pattern = new Regex( REGEX_APOLLO_CRYSTALREPORTPLUGINLIB, regexOptions );
				Regex assemblyName11Pattern = new Regex( REGEX_CR9_CD_ENTERPRISE_REPORT, regexOptions );
				string sAssemblyName = null;
				CTextEditInfo textEdit = null;
				ArrayList editOperationsList = new ArrayList();

				switch( eFileType ) 
				{
					case EnumFileType.WebConfig:
						// Only assembly attributes inside an <add element, before its closing >,
						// are picked up; assembly attributes on other elements are ignored. Group
						// 1 captures the value together with its quotes.
						assemblyPattern = new Regex( @"<add\s+[^>]*assembly\s*=\s*(?<1>""[^""]+"")", regexOptions );
						break;
					case EnumFileType.Aspx:
						// In pages, any assembly= attribute anywhere in the text counts.
						assemblyPattern = new Regex( @"assembly\s*=\s*(?<1>""[^""]+"")", regexOptions );
						break;
					default:
						return bFileModified;
				}

				// Each pass finds the next assembly attribute from nStart and records at most one
				// edit, chosen by the first name pattern that matches. The search then resumes
				// after the whole match, so no attribute is examined twice.
				while ( true ) 
				{
					//find next assembly string
					assemblyMatch = assemblyPattern.Match( sContents, nStart );
					if ( ! assemblyMatch.Success ) break;
					// The value keeps its quotes, as the quoted name patterns expect. Example:
					// Assembly=" CrystalDecisions.Web, Version=9.1.3300.0, …" matches the fourth
					// pattern despite the leading space and becomes NEWTEXT_CD_WEB at version
					// 9.2.3300.0.
					sAssemblyName = assemblyMatch.Groups[1].Value;
					textEdit = new CTextEditInfo();

					//check for apollo assembly strings
					assemblyNameMatch = assemblyName1Pattern.Match( sAssemblyName );
					if ( assemblyNameMatch.Success ) 
					{
						textEdit.m_sOldText = sAssemblyName;
						textEdit.m_sNewText = NEWTEXT_CD_CRYSTALREPORTS_ENGINE;
					} 
					else 
					{
						assemblyNameMatch = assemblyName2Pattern.Match( sAssemblyName );
						if ( assemblyNameMatch.Success ) 
						{
							textEdit.m_sOldText = sAssemblyName;
							textEdit.m_sNewText = NEWTEXT_CD_REPORTSOURCE;
						}
						else
						{
							assemblyNameMatch = assemblyName3Pattern.Match( sAssemblyName );
							if ( assemblyNameMatch.Success )
							{
								textEdit.m_sOldText = sAssemblyName;
								textEdit.m_sNewText = NEWTEXT_CD_SHARED;
							}
							else
							{
								assemblyNameMatch = assemblyName4Pattern.Match( sAssemblyName );
								if ( assemblyNameMatch.Success )
								{
									textEdit.m_sOldText = sAssemblyName;
									textEdit.m_sNewText = NEWTEXT_CD_WEB;
								}
								else
								{
									assemblyNameMatch = assemblyName5Pattern.Match( sAssemblyName );
									if ( assemblyNameMatch.Success )
									{
										textEdit.m_sOldText = sAssemblyName;
										textEdit.m_sNewText = NEWTEXT_CD_WINDOWS_FORMS;
									}
									else
									{
										assemblyNameMatch = assemblyName6Pattern.Match( sAssemblyName );
										if ( assemblyNameMatch.Success )
										{
											textEdit.m_sOldText = sAssemblyName;
											textEdit.m_sNewText = NEWTEXT_CRVSPACKAGELIB;
										}
										else
										{
											assemblyNameMatch = assemblyName7Pattern.Match( sAssemblyName );
											if ( assemblyNameMatch.Success )
											{
												textEdit.m_sOldText = sAssemblyName;
												textEdit.m_sNewText = NEWTEXT_CD_ENTERPRISE_FRAMEWORK;
											}
											else
											{
												assemblyNameMatch = assemblyName8Pattern.Match( sAssemblyName );
												if ( assemblyNameMatch.Success )
												{
													textEdit.m_sOldText = sAssemblyName;
													textEdit.m_sNewText = NEWTEXT_CD_ENTERPRISE_INFOSTORE;
												}
												else
												{
													assemblyNameMatch = assemblyName9Pattern.Match( sAssemblyName );
													if ( assemblyNameMatch.Success )
													{
														textEdit.m_sOldText = sAssemblyName;
														textEdit.m_sNewText = NEWTEXT_CD_ENTERPRISE_PLUGINMANAGER;
													}
													else
													{
														assemblyNameMatch = assemblyName10Pattern.Match( sAssemblyName );
														if ( assemblyNameMatch.Success ) 
														{
															textEdit.m_sOldText = sAssemblyName;
															textEdit.m_sNewText = NEWTEXT_CD_ENTERPRISE_REPORT;
														} 
														else 
														{
															assemblyNameMatch = assemblyName11Pattern.Match( sAssemblyName );
															if ( ! assemblyNameMatch.Success )
															{
																// No pattern matched: the attribute is skipped
																// without an edit, and the search resumes after it.
																nStart = assemblyMatch.Index + assemblyMatch.Length;
																continue;
															}
															textEdit.m_sOldText = sAssemblyName;
															textEdit.m_sNewText = NEWTEXT_CD_ENTERPRISE_REPORT;
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}

					// This is the position of the opening quote in the whole file, which is where
					// ModifyFile expects the old text to start.
					textEdit.m_nPos = assemblyMatch.Groups[1].Index;
					// Because the scan only moves forward, edits are appended in increasing
					// position order, and ModifyFile's last-to-first application relies on that.
					editOperationsList.Add( textEdit );

					nStart = assemblyMatch.Index + assemblyMatch.Length;
				} // end while ( ! assemblyMatch.Success );

				//return if there is nothing to modify
				if ( editOperationsList.Count == 0 ) return bFileModified;
				bFileModified = true;

				//modify file
				StringBuilder sbFileContents = new StringBuilder( sContents );
				sContents = null;
				// ModifyFile backs up the file, applies the edits and saves. Its I/O errors reach
				// the caller through the rethrowing catch.
				ModifyFile( sbFileContents, sFilePath, editOperationsList );
			}
			catch (Exception ) { throw; }

			return bFileModified;
		}

		#endregion


		#region ReplaceCodeGeneratorInProjectFiles

		/// <summary>
		/// Renames each occurrence of the old code-generator class name to the VSDesigner one, in
		/// any casing and anywhere in the file. Returns true when at least one occurrence was
		/// changed. Each match's own text becomes the old text, so occurrences written in a
		/// different case are still replaced exactly.
		/// </summary>
		protected static bool ReplaceCodeGeneratorInProjectFiles( string sFilePath )
		{
			bool bFileModified = false;
			try
			{
				string sContents = ReadFile( sFilePath );

				int nStart = 0;
				RegexOptions regexOptions = (RegexOptions.CultureInvariant | RegexOptions.Singleline | RegexOptions.IgnoreCase );
				Regex codeGenPattern = new Regex( @"(?<1>CrystalDecisions\.VSShell\.CodeGen\.ReportCodeGenerator)", regexOptions );
				Match codeGenMatch = null;

				string sCodeGen = null;
				CTextEditInfo textEdit = null;
				ArrayList editOperationsList = new ArrayList();

				// Matches are taken in file order and the search resumes after each one, so the
				// edits arrive in ascending position order.
				while ( true ) 
				{
					//find next codegen string
					codeGenMatch = codeGenPattern.Match( sContents, nStart );
					if ( ! codeGenMatch.Success ) break;
					sCodeGen = codeGenMatch.Groups[1].Value;

					textEdit = new CTextEditInfo();
					textEdit.m_sOldText = sCodeGen;
					textEdit.m_sNewText = @"CrystalDecisions.VSDesigner.CodeGen.ReportCodeGenerator";

					textEdit.m_nPos = codeGenMatch.Groups[1].Index;
					editOperationsList.Add( textEdit );

					nStart = codeGenMatch.Index + codeGenMatch.Length;
				} // end while ( ! codeGenMatch.Success );

				//return if there is nothing to modify
				if ( editOperationsList.Count == 0 ) return false;
				bFileModified = true;

				//modify file
				StringBuilder sbFileContents = new StringBuilder( sContents );
				sContents = null;
				ModifyFile( sbFileContents, sFilePath, editOperationsList );
			}
			catch (Exception ) { throw; }

			return bFileModified;
		}

		#endregion


		#region ReplaceAssemblyStringsInProjectFiles

		/// <summary>
		/// Examines each &lt;Reference ...&gt; tag of a project file for Name, AssemblyName and
		/// HintPath values and records edits for those that name the old assemblies or their paths.
		/// Returns true when any edit was written. Positions found inside the tag fragment or a
		/// captured value are relative, so each edit is shifted by the group indexes to an absolute
		/// file position.
		/// </summary>
		protected static bool ReplaceAssemblyStringsInProjectFiles( string sFilePath )
		{
			bool bFileModified = false;

			try
			{
				string sContents = ReadFile( sFilePath );

				int nStart = 0;
				RegexOptions regexOptions = (RegexOptions.CultureInvariant | RegexOptions.Singleline | RegexOptions.IgnoreCase );
				// Group 1 is the attribute text between <Reference and the next >, and every
				// following match runs against it.
				Regex refPattern = new Regex( @"<Reference\s+(?<1>[^>]*)>", regexOptions );
				Match refMatch = null;
				Regex namePattern = new Regex( @"name\s*=\s*""(?<1>[^""]+)""", regexOptions );
				Match nameMatch = null;
				Regex assemblyNamePattern = new Regex( @"assemblyname\s*=\s*""(?<1>[^""]+)""", regexOptions );
				Match assemblyNameMatch = null;
				// Unlike the name patterns, group 1 here keeps the quotes, so positions inside
				// sHintPath are counted from the opening quote.
				Regex hintPathPattern = new Regex( @"hintpath\s*=\s*(?<1>""[^""]+"")", regexOptions );
				Match hintPathMatch = null;
				// This only detects a \gac\ segment; the exact assembly and version are checked in
				// GetTextEditInfoFromGacPathMatch.
				Regex gacPathPattern = new Regex( @"\\gac\\", regexOptions );
				Match gacPathMatch = null;
				Regex progFilesPattern = new Regex( REGEX_PROGFILES_APOLLO_CD_MOST_COMPONENTS, regexOptions );
				Match progFilesMatch = null;
				Regex progFilesPattern2 = new Regex( REGEX_PROGFILES_CR9_CD_MOST_COMPONENTS, regexOptions );
				Match progFilesMatch2 = null;

				string sFragment = null;
				string sName = null;
				string sAssemblyName = null;
				string sHintPath = null;
				CTextEditInfo textEdit = null;
				ArrayList editOperationsList = new ArrayList();

				while ( true ) 
				{
					//find next "<Reference .... >" string
					refMatch = refPattern.Match( sContents, nStart );
					if ( ! refMatch.Success ) break;
					sFragment = refMatch.Groups[1].Value;
					textEdit = null;		//clear the text edit

					//test for name="..."
					nameMatch = namePattern.Match( sFragment );
					// A Name value is renamed only when it equals one of the old names as a whole.
					// The helper returns position 0, to which the value's index in the fragment
					// and the fragment's index in the file are added.
					if ( nameMatch.Success )
					{
						sName = nameMatch.Groups[1].Value;
						textEdit = GetTextEditInfoFromReferenceNameMatch( sName );
						if ( textEdit != null )
						{
							// Example: with the fragment at file index 200 and the Name value at
							// fragment index 6, m_nPos = 0 + 6 + 200 = 206.
							textEdit.m_nPos += nameMatch.Groups[1].Index + refMatch.Groups[1].Index;
							editOperationsList.Add( textEdit );
						}
					} // end if name

					//test for assemblyname="..."
					assemblyNameMatch = assemblyNamePattern.Match( sFragment );
					// AssemblyName is checked independently of Name, so one tag can yield two
					// separate edits.
					if ( assemblyNameMatch.Success )
					{
						sAssemblyName = assemblyNameMatch.Groups[1].Value;
						textEdit = GetTextEditInfoFromReferenceNameMatch( sAssemblyName );
						if ( textEdit != null )
						{
							textEdit.m_nPos += assemblyNameMatch.Groups[1].Index + refMatch.Groups[1].Index;
							editOperationsList.Add( textEdit );
						}
					} // end if assemblyname

					//test for hintpath="..."
					textEdit = null;		//clear the text edit
					// textEdit was cleared just above so that an edit already added for a name
					// attribute is not added a second time by the hint-path branch.
					hintPathMatch = hintPathPattern.Match( sFragment );
					if ( hintPathMatch.Success )
					{
						sHintPath = hintPathMatch.Groups[1].Value;
						// For paths under the 1.0 folder, a DLL-specific match renames the folder
						// and the file together; otherwise only the folder's version segment
						// becomes 2.0. Example: …\Crystal
						// Decisions\1.0\managed\CrystalEnterpriseLib.dll becomes …\Crystal
						// Decisions\2.0\managed\CrystalDecisions.Enterprise.Framework.dll, while
						// any other DLL in that folder only has 1.0 changed to 2.0.
						progFilesMatch = progFilesPattern.Match( sHintPath );
						if ( progFilesMatch.Success ) 
						{
							textEdit = GetTextEditInfoFromProgFilePathMatch( sHintPath );
							if ( textEdit == null)
							{
								textEdit = new CTextEditInfo();
								textEdit.m_sOldText = progFilesMatch.Value;
								textEdit.m_sNewText = NEWTEXT_PROGFILES_CD_MOST_COMPONENTS;
								// progFilesMatch.Index is relative to sHintPath, quote included,
								// just like the helpers' positions, so the shift below applies the
								// same way to every branch.
								textEdit.m_nPos = progFilesMatch.Index;
							}
						}
						else 
						{
							// A path already under 2.0 changes only when it points at the
							// Enterprise.Report DLL. For any other 2.0 path the helper returns
							// null and nothing is recorded.
							progFilesMatch2 = progFilesPattern2.Match( sHintPath );
							if ( progFilesMatch2.Success )
							{
								textEdit = GetTextEditInfoFromProgFilePathMatch( sHintPath );
							}
							else
							{
								// The GAC check is reached only when neither Program Files folder
								// pattern matched.
								gacPathMatch = gacPathPattern.Match( sHintPath );
								if ( gacPathMatch.Success )
								{
									textEdit = GetTextEditInfoFromGacPathMatch( sHintPath );
								}
							}
						} // end if progfiles
						
						if ( textEdit != null )
						{
							// Example: with the fragment at file index 200, the hint value (from
							// its opening quote) at fragment index 40 and the GAC match at index
							// 12 in that value, the edit lands at 12 + 40 + 200 = 252.
							textEdit.m_nPos += hintPathMatch.Groups[1].Index + refMatch.Groups[1].Index;
							editOperationsList.Add( textEdit );
						}
					} // end if hintpath

					// The search resumes after the whole tag, so the next match is the following
					// Reference.
					nStart = refMatch.Index + refMatch.Length;
				} // end while ( ! refMatch.Success );

				//return if there is nothing to modify
				if ( editOperationsList.Count == 0 ) return false;
				bFileModified = true;

				//modify file
				StringBuilder sbFileContents = new StringBuilder( sContents );
				sContents = null;
				ModifyFile( sbFileContents, sFilePath, editOperationsList );
			}
			catch (Exception ) { throw; }

			return bFileModified;
		}

		#endregion


		#region ReplaceAssemblyStringsInUserFiles

		/// <summary>
		/// Examines each &lt;Settings ...&gt; tag of a .user file for a ReferencePath attribute and
		/// splits its value on semicolons into folders. An edit is recorded for each folder under
		/// the old 1.0 Program Files location or matching an old GAC path. Returns true when any
		/// edit was written. Unlike the project-file pass, 1.0 folders only get their version
		/// segment replaced, and no DLL-specific renames are looked for.
		/// </summary>
		protected static bool ReplaceAssemblyStringsInUserFiles( string sFilePath )
		{
			bool bFileModified = false;

			try
			{
				string sContents = ReadFile( sFilePath );

				int nStart = 0;
				RegexOptions regexOptions = (RegexOptions.CultureInvariant | RegexOptions.Singleline | RegexOptions.IgnoreCase );
				Regex settingsPattern = new Regex( @"<Settings\s+(?<1>[^>]*)>", regexOptions );
				Match settingsMatch = null;
				Regex refPathPattern = new Regex( @"referencepath\s*=\s*""(?<1>[^""]+)""", regexOptions );
				Match refPathMatch = null;
				// Group 1 is one run of characters other than ';'. The trailing repeat consumes
				// the rest of the string but is ignored, because the next search restarts at the
				// end of group 1, where a ';' cannot begin a match. Empty entries such as ;; are
				// therefore skipped.
				Regex refSubpathPattern = new Regex( @"(?<1>[^;]+)(?:;[^;]+)*", regexOptions );
				Match refSubpathMatch = null;
				Regex gacPathPattern = new Regex( @"\\gac\\", regexOptions );
				Match gacPathMatch = null;
				Regex progFilesPattern = new Regex( REGEX_PROGFILES_APOLLO_CD_MOST_COMPONENTS, regexOptions );
				Match progFilesMatch = null;

				string sFragment = null;
				string sRefPath = null;
				string sRefSubpath = null;
				CTextEditInfo textEdit = null;
				ArrayList editOperationsList = new ArrayList();

				while ( true ) 
				{
					//find next "<Settings .... >" string
					settingsMatch = settingsPattern.Match( sContents, nStart );
					if ( ! settingsMatch.Success ) break;
					sFragment = settingsMatch.Groups[1].Value;

					textEdit = null;
					refPathMatch = refPathPattern.Match( sFragment );
					if ( refPathMatch.Success )
					{
						sRefPath = refPathMatch.Groups[1].Value;
						
						//process each path individually
						int nRefPathStart = 0;
						// Example: ReferencePath="C:\a;D:\b" first yields C:\a at index 0. The
						// next search starts at index 4, the ';', and finds D:\b at index 5.
						while ( true ) 
						{
							refSubpathMatch = refSubpathPattern.Match( sRefPath, nRefPathStart );
							if ( ! refSubpathMatch.Success ) break;
							sRefSubpath = refSubpathMatch.Groups[1].Value;

							progFilesMatch = progFilesPattern.Match( sRefSubpath );
							if ( progFilesMatch.Success ) 
							{
								textEdit = new CTextEditInfo();
								textEdit.m_sOldText = progFilesMatch.Value;
								textEdit.m_sNewText = NEWTEXT_PROGFILES_CD_MOST_COMPONENTS;
								textEdit.m_nPos = progFilesMatch.Index;
							}
							else 
							{
								gacPathMatch = gacPathPattern.Match( sRefSubpath );
								if ( gacPathMatch.Success )
								{
									textEdit = GetTextEditInfoFromGacPathMatch( sRefSubpath );
								}
								else
								{
									// The reset keeps an edit made for the previous entry from
									// being added again for this one.
									textEdit = null;
								}
							}
						
							if ( textEdit != null )
							{
								// Three offsets are summed: the match within the entry, the entry
								// within the attribute value, and the value within the fragment,
								// whose group index is already absolute in the file. Example: a
								// match at 16 in C:\Program Files\Crystal Decisions\1.0\managed\,
								// with the entry at 5, the value at 15 in the fragment and the
								// fragment at 300, gives 16 + 5 + 15 + 300 = 336.
								textEdit.m_nPos += refSubpathMatch.Groups[1].Index + refPathMatch.Groups[1].Index + settingsMatch.Groups[1].Index;
								editOperationsList.Add( textEdit );
							}

							nRefPathStart = refSubpathMatch.Groups[1].Index + refSubpathMatch.Groups[1].Length;
						} // end while ( ! refSubpathMatch.Success );
					} // end if refpath
					
					nStart = settingsMatch.Index + settingsMatch.Length;
				} // end while ( ! settingsMatch.Success );

				//return if there is nothing to modify
				if ( editOperationsList.Count == 0 ) return false;
				bFileModified = true;

				//modify file
				StringBuilder sbFileContents = new StringBuilder( sContents );
				sContents = null;
				ModifyFile( sbFileContents, sFilePath, editOperationsList );
			}
			catch (Exception ) { throw; }

			return bFileModified;
		}

		#endregion


		#region GetTextEditInfoFromGacPathMatch

		/// <summary>
		/// Tries eleven GAC path patterns against sTest in a fixed order and returns an edit for
		/// the first one that matches, with m_nPos relative to sTest; returns null when none match.
		/// Example: …\gac\CrystalDecisions.Web\9.1.3300.0__…\CrystalDecisions.Web.dll matches the
		/// fourth pattern. Only the part up to the version folder's trailing backslash is replaced,
		/// so the file name after it stays.
		/// </summary>
		protected static CTextEditInfo GetTextEditInfoFromGacPathMatch( string sTest )
		{
			CTextEditInfo textEdit = null;
			try
			{
				// The edit is created before any matching and is simply discarded when the method
				// returns null.
				textEdit = new CTextEditInfo();

				RegexOptions regexOptions = (RegexOptions.CultureInvariant | RegexOptions.Singleline | RegexOptions.IgnoreCase );
				Match gacPathMatch = null;
				Regex gacPath1Pattern = new Regex( REGEX_GACPATH_APOLLO_CD_CRYSTALREPORTS_ENGINE, regexOptions );
				Regex gacPath2Pattern = new Regex( REGEX_GACPATH_APOLLO_CD_REPORTSOURCE, regexOptions );
				Regex gacPath3Pattern = new Regex( REGEX_GACPATH_APOLLO_CD_SHARED, regexOptions );
				Regex gacPath4Pattern = new Regex( REGEX_GACPATH_APOLLO_CD_WEB, regexOptions );
				Regex gacPath5Pattern = new Regex( REGEX_GACPATH_APOLLO_CD_WINDOWS_FORMS, regexOptions );
				Regex gacPath6Pattern = new Regex( REGEX_GACPATH_APOLLO_CRVSPACKAGELIB, regexOptions );
				Regex gacPath7Pattern = new Regex( REGEX_GACPATH_APOLLO_CRYSTALENTERPRISELIB, regexOptions );
				Regex gacPath8Pattern = new Regex( REGEX_GACPATH_APOLLO_CRYSTALINFOSTORELIB, regexOptions );
				Regex gacPath9Pattern = new Regex( REGEX_GACPATH_APOLLO_CRYSTALPLUGINMGRLIB, regexOptions );
				Regex gacPath10Pattern = new Regex( REGEX_GACPATH_APOLLO_CRYSTALREPORTPLUGINLIB, regexOptions );
				Regex gacPath11Pattern = new Regex( REGEX_GACPATH_CR9_CD_ENTERPRISE_REPORT, regexOptions );

				//find next gacpath string
				gacPathMatch = gacPath1Pattern.Match( sTest );
				if ( gacPathMatch.Success )
				{
					textEdit.m_sOldText = gacPathMatch.Value;
					textEdit.m_sNewText = NEWTEXT_GACPATH_CD_CRYSTALREPORTS_ENGINE;
				}
				else
				{
					gacPathMatch = gacPath2Pattern.Match( sTest );
					if ( gacPathMatch.Success )
					{
						textEdit.m_sOldText = gacPathMatch.Value;
						textEdit.m_sNewText = NEWTEXT_GACPATH_CD_REPORTSOURCE;
					}
					else
					{
						gacPathMatch = gacPath3Pattern.Match( sTest );
						if ( gacPathMatch.Success )
						{
							textEdit.m_sOldText = gacPathMatch.Value;
							textEdit.m_sNewText = NEWTEXT_GACPATH_CD_SHARED;
						}
						else
						{
							gacPathMatch = gacPath4Pattern.Match( sTest );
							if ( gacPathMatch.Success )
							{
								textEdit.m_sOldText = gacPathMatch.Value;
								textEdit.m_sNewText = NEWTEXT_GACPATH_CD_WEB;
							}
							else
							{
								gacPathMatch = gacPath5Pattern.Match( sTest );
								if ( gacPathMatch.Success )
								{
									textEdit.m_sOldText = gacPathMatch.Value;
									textEdit.m_sNewText = NEWTEXT_GACPATH_CD_WINDOWS_FORMS;
								}
								else
								{
									gacPathMatch = gacPath6Pattern.Match( sTest );
									if ( gacPathMatch.Success )
									{
										textEdit.m_sOldText = gacPathMatch.Value;
										textEdit.m_sNewText = NEWTEXT_GACPATH_CRVSPACKAGELIB;
									}
									else
									{
										gacPathMatch = gacPath7Pattern.Match( sTest );
										if ( gacPathMatch.Success )
										{
											textEdit.m_sOldText = gacPathMatch.Value;
											textEdit.m_sNewText = NEWTEXT_GACPATH_CD_ENTERPRISE_FRAMEWORK;
										}
										else
										{
											gacPathMatch = gacPath8Pattern.Match( sTest );
											if ( gacPathMatch.Success )
											{
												textEdit.m_sOldText = gacPathMatch.Value;
												textEdit.m_sNewText = NEWTEXT_GACPATH_CD_ENTERPRISE_INFOSTORE;
											}
											else
											{
												gacPathMatch = gacPath9Pattern.Match( sTest );
												if ( gacPathMatch.Success )
												{
													textEdit.m_sOldText = gacPathMatch.Value;
													textEdit.m_sNewText = NEWTEXT_GACPATH_CD_ENTERPRISE_PLUGINMANAGER;
												}
												else
												{
													gacPathMatch = gacPath10Pattern.Match( sTest );
													if ( gacPathMatch.Success )
													{
														textEdit.m_sOldText = gacPathMatch.Value;
														textEdit.m_sNewText = NEWTEXT_GACPATH_CD_ENTERPRISE_REPORT;
													}
													else
													{
														gacPathMatch = gacPath11Pattern.Match( sTest );
														if ( gacPathMatch.Success )
														{
															textEdit.m_sOldText = gacPathMatch.Value;
															textEdit.m_sNewText = NEWTEXT_GACPATH_CD_ENTERPRISE_REPORT;
														}
														else
														{
															return null;
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}

				// gacPathMatch holds the pattern that succeeded, since each failing branch
				// reassigns it before the next test.
				textEdit.m_nPos = gacPathMatch.Index;
			}
			catch ( Exception ) { throw; }

			return textEdit;
		}

		#endregion


		#region GetTextEditInfoFromProgFilePathMatch

		/// <summary>
		/// Checks sTest against five Program Files DLL paths whose assemblies are renamed. For the
		/// first match it returns an edit that replaces folder and file name together, with m_nPos
		/// relative to sTest. It returns null when none match, and the project-file caller may then
		/// fall back to the folder-only replacement. The fourth and fifth patterns share the
		/// Enterprise.Desktop.Report replacement.
		/// </summary>
		protected static CTextEditInfo GetTextEditInfoFromProgFilePathMatch( string sTest )
		{
			CTextEditInfo textEdit = null;
			try
			{
				textEdit = new CTextEditInfo();

				RegexOptions regexOptions = (RegexOptions.CultureInvariant | RegexOptions.Singleline | RegexOptions.IgnoreCase );
				Match progFilePathMatch = null;
				Regex progFilePath1Pattern = new Regex( REGEX_PROGFILES_APOLLO_CRYSTALENTERPRISELIB, regexOptions );
				Regex progFilePath2Pattern = new Regex( REGEX_PROGFILES_APOLLO_CRYSTALINFOSTORELIB, regexOptions );
				Regex progFilePath3Pattern = new Regex( REGEX_PROGFILES_APOLLO_CRYSTALPLUGINMGRLIB, regexOptions );
				Regex progFilePath4Pattern = new Regex( REGEX_PROGFILES_APOLLO_CRYSTALREPORTPLUGINLIB, regexOptions );
				Regex progFilePath5Pattern = new Regex( REGEX_PROGFILES_CR9_CD_ENTERPRISE_REPORT, regexOptions );

				//find next progFilePath string
				progFilePathMatch = progFilePath1Pattern.Match( sTest );
				if ( progFilePathMatch.Success )
				{
					textEdit.m_sOldText = progFilePathMatch.Value;
					textEdit.m_sNewText = NEWTEXT_PROGFILES_CD_ENTERPRISE_FRAMEWORK;
				}
				else
				{
					progFilePathMatch = progFilePath2Pattern.Match( sTest );
					if ( progFilePathMatch.Success )
					{
						textEdit.m_sOldText = progFilePathMatch.Value;
						textEdit.m_sNewText = NEWTEXT_PROGFILES_CD_ENTERPRISE_INFOSTORE;
					}
					else
					{
						progFilePathMatch = progFilePath3Pattern.Match( sTest );
						if ( progFilePathMatch.Success )
						{
							textEdit.m_sOldText = progFilePathMatch.Value;
							textEdit.m_sNewText = NEWTEXT_PROGFILES_CD_ENTERPRISE_PLUGINMANAGER;
						}
						else
						{
							progFilePathMatch = progFilePath4Pattern.Match( sTest );
							if ( progFilePathMatch.Success )
							{
								textEdit.m_sOldText = progFilePathMatch.Value;
								textEdit.m_sNewText = NEWTEXT_PROGFILES_CD_ENTERPRISE_REPORT;
							}
							else
							{
								progFilePathMatch = progFilePath5Pattern.Match( sTest );
								if ( progFilePathMatch.Success )
								{
									textEdit.m_sOldText = progFilePathMatch.Value;
									textEdit.m_sNewText = NEWTEXT_PROGFILES_CD_ENTERPRISE_REPORT;
								}
								else
								{
									return null;
								}
							}
						}
					}
				}

				textEdit.m_nPos = progFilePathMatch.Index;
			}
			catch ( Exception ) { throw; }

			return textEdit;
		}

		#endregion


		#region GetTextEditInfoFromReferenceNameMatch

		/// <summary>
		/// Compares the whole value with five old reference names under the invariant culture,
		/// ignoring case, and returns an edit that replaces the entire value; returns null if it
		/// equals none of them. Example: name="crystalinfostorelib" equals the second name and
		/// becomes CrystalDecisions.Enterprise.InfoStore. A value that only contains an old name,
		/// for instance with a suffix, is left unchanged.
		/// </summary>
		protected static CTextEditInfo GetTextEditInfoFromReferenceNameMatch( string sTest )
		{
			CTextEditInfo textEdit = null;
			try
			{
				textEdit = new CTextEditInfo();

				//find next referencename
				if ( 0 == String.Compare( REGEX_NAME_APOLLO_CRYSTALENTERPRISELIB, sTest, true, CultureInfo.InvariantCulture ) ) 
				{
					// The old text is sTest exactly as found, so ModifyFile looks for its original
					// casing at the recorded position.
					textEdit.m_sOldText = sTest;
					textEdit.m_sNewText = NEWTEXT_NAME_CD_ENTERPRISE_FRAMEWORK;
				} 
				else if ( 0 == String.Compare( REGEX_NAME_APOLLO_CRYSTALINFOSTORELIB, sTest, true, CultureInfo.InvariantCulture ) ) 
				{
					textEdit.m_sOldText = sTest;
					textEdit.m_sNewText = NEWTEXT_NAME_CD_ENTERPRISE_INFOSTORE;
				} 
				else if ( 0 == String.Compare( REGEX_NAME_APOLLO_CRYSTALPLUGINMGRLIB, sTest, true, CultureInfo.InvariantCulture ) ) 
				{
					textEdit.m_sOldText = sTest;
					textEdit.m_sNewText = NEWTEXT_NAME_CD_ENTERPRISE_PLUGINMANAGER;
				} 
				else if ( 0 == String.Compare( REGEX_NAME_APOLLO_CRYSTALREPORTPLUGINLIB, sTest, true, CultureInfo.InvariantCulture ) ) 
				{
					textEdit.m_sOldText = sTest;
					textEdit.m_sNewText = NEWTEXT_NAME_CD_ENTERPRISE_REPORT;
				}
				else if ( 0 == String.Compare( REGEX_NAME_CR9_CD_ENTERPRISE_REPORT, sTest, true, CultureInfo.InvariantCulture ) ) 
				{
					textEdit.m_sOldText = sTest;
					textEdit.m_sNewText = NEWTEXT_NAME_CD_ENTERPRISE_REPORT;
				}
				else
				{
					return null;
				}

				// Position 0 is the start of the value itself; the caller adds the value's offset
				// in the file.
				textEdit.m_nPos = 0;
			}
			catch ( Exception ) { throw; }

			return textEdit;
		}

		#endregion


		#region GetEncodingForFile

		/// <summary>
		/// The /unicode switch forces UTF-8 for every file; without it only files named web.config
		/// are UTF-8 and all others use the system ANSI code page. A byte order mark in the file
		/// overrides it, both when reading and when writing, so a file is saved in the encoding it
		/// was read with.
		/// </summary>
		protected static Encoding GetEncodingForFile( string sFilePath )
		{
			//Default encoding
			Encoding encoding = Encoding.Default;

			// The switch takes precedence over the web.config rule, which is never consulted when
			// it is set.
			if ( sm_bAllFilesAreUnicode ) 
			{
				encoding = Encoding.UTF8;
			} 
			else 
			{
				string sLowerCaseFileName = Path.GetFileName( sFilePath );
				sLowerCaseFileName = sLowerCaseFileName.ToLower();

				// Only the lowercased file name is compared, so Web.Config in any folder counts
				// while the directory part is ignored.
				if ( null != sLowerCaseFileName  &&  sLowerCaseFileName.Equals( "web.config" ) )
				{
					encoding = Encoding.UTF8;
				}
			}

			return encoding;
		}

		#endregion


		#region ReadFile

		/// <summary>
		/// Returns the entire file as one string. The Replace methods compute every edit position
		/// as an index into this string, so ModifyFile must edit this same text.
		/// </summary>
		protected static string ReadFile( string sFilePath )
		{
			Encoding encoding = GetEncodingForFile( sFilePath );
			
			//read file
			string sFileContents = null;
			using ( StreamReader inFile = new StreamReader( sFilePath, encoding, true ) )
			{
				sFileContents = inFile.ReadToEnd();
				inFile.Close();
			}
			
			return sFileContents;
		}

		#endregion


		#region ModifyFile

		/// <summary>
		/// Applies the edits to the in-memory text, then backs up the file on disk and overwrites
		/// it. Edits are applied from the last to the first in the list. While the list is in
		/// ascending position order, a replacement that changes length shifts only the text after
		/// it, so the earlier pending positions stay valid. Example: with edits at 10 and 50 where
		/// the first grows by 4 characters, applying 50 first keeps 10 correct, while the reverse
		/// order would have needed 54.
		/// </summary>
		protected static void ModifyFile( StringBuilder sbFileContents, string sFilePath, ArrayList editOperationsList ) 
		{
			CTextEditInfo textEdit = null;
			for ( int i = editOperationsList.Count-1;  i >= 0;  i-- ) 
			{
				textEdit = (CTextEditInfo)editOperationsList[i];
				// Limiting Replace to the old text's length starting at m_nPos changes only that
				// one spot; if the text there differs from m_sOldText, nothing is replaced.
				sbFileContents = sbFileContents.Replace( textEdit.m_sOldText, textEdit.m_sNewText, textEdit.m_nPos, textEdit.m_sOldText.Length );
			}
			
			//copy current file to a backup file before saving the fixed file
			string sBackupFilePath = MakeBackupFilePath( sFilePath );
			// The copy is taken from the unchanged file on disk before the new text is written,
			// under a name that is free at this point, so earlier backups are kept.
			File.Copy( sFilePath, sBackupFilePath, true );
			
			//In VS9, make sure the project file is writable. The readonly flag on those files causes
			//problems when loading the project into VS2005.
			FileAttributes origFileAttributes = File.GetAttributes( sFilePath );
			// A read-only file would make the StreamWriter below fail. The flag is cleared here
			// and is not set again afterwards.
			if ( (origFileAttributes & FileAttributes.ReadOnly) != 0 )
			{
				File.SetAttributes( sFilePath, origFileAttributes & ~FileAttributes.ReadOnly );
			}
			
			// The file is written back in the encoding it was read with, byte order mark included.
			Encoding encoding;
			using ( StreamReader inFile = new StreamReader( sFilePath, GetEncodingForFile( sFilePath ), true ) )
			{
				// Peek makes the reader load its first bytes, which is when byte order mark
				// detection updates CurrentEncoding; before that it still reports the fallback
				// encoding.
				inFile.Peek();
				encoding = inFile.CurrentEncoding;
			}
			// Passing false truncates and overwrites the file rather than appending to it.
			using( StreamWriter outFile = new StreamWriter( sFilePath, false, encoding ) )
			{
				outFile.Write( sbFileContents.ToString() );
				outFile.Close();
			}
		}

		#endregion

		/// <summary>
		/// Returns the first free name in the sequence path.backup, path.backup1, path.backup2 and
		/// so on. Example: with a.csproj.backup and a.csproj.backup1 present, both are checked and
		/// a.csproj.backup2 is returned.
		/// </summary>
		protected static string MakeBackupFilePath( string sFilePath ) 
		{
			string sBackupFilePathBase = sFilePath + ".backup";
			string sBackupFilePath = sBackupFilePathBase;

			for ( int i = 1;  i < Int32.MaxValue;  i++ ) 
			{
				if ( ! File.Exists( sBackupFilePath ) ) 
				{
					break;
				}

				sBackupFilePath = sBackupFilePathBase + i.ToString();
			}

			return sBackupFilePath;
		}


		#region RunCommand

		/// <summary>
		/// Runs sCommand through cmd.exe /c and waits up to PROCESS_TIMEOUT milliseconds. If the
		/// command has not finished by then, a CommandTimedOutException naming the command is
		/// thrown and the started process is left running.
		/// </summary>
		protected static void RunCommand( string sCommand ) 
		{
			//process execution
			string sArgument = "/c " + sCommand;
			System.Diagnostics.Process process = System.Diagnostics.Process.Start( "cmd.exe", sArgument );
			bool bExited = process.WaitForExit( PROCESS_TIMEOUT );
			if ( ! bExited ) 
			{
				throw new CommandTimedOutException( sCommand );
			}
		}

		#endregion


		#region CleanVsWebCache

		/// <summary>
		/// Offers to delete this project's cache folder at USERPROFILE\VSWebCache\&lt;machine
		/// name&gt;\&lt;project folder name&gt;. Nothing happens when that folder does not exist or
		/// the user answers No.
		/// </summary>
		protected static void CleanVsWebCache( string sDirPath )
		{
			// Trailing separators are trimmed first, because GetFileName of C:\Projects\Web1\
			// would return an empty string instead of Web1.
			string sProjectName = Path.GetFileName(sDirPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));

			string sUserProfilePath = Environment.GetEnvironmentVariable("USERPROFILE");
			string sVsWebCachePath = Path.Combine(sUserProfilePath, "VSWebCache");
			string sMachineName = Environment.MachineName;
			string sCachePath = Path.Combine(Path.Combine(sVsWebCachePath, sMachineName), sProjectName);

			if ( Directory.Exists( sCachePath ) == true )
			{
				//give warning, if user wants to stop, then exit, otherwise continue blasting away
				string sFormat = StaticResMgr.GetString( StaticResMgr.IDS_VSWEBCACHE_NEEDS_TO_BE_DELETED1 );
				// The first resource string is a format string whose {0} receives the cache path.
				string sFormattedMessage = String.Format( sFormat, sCachePath );
				StringBuilder sbMessage = new StringBuilder();
				sbMessage.Append( sFormattedMessage );
				sbMessage.Append('\n');
				sbMessage.Append( StaticResMgr.GetString( StaticResMgr.IDS_VSWEBCACHE_NEEDS_TO_BE_DELETED2 ) );

				string sCaption = StaticResMgr.GetString( StaticResMgr.IDS_PROG_NAME);

				if ( DialogResult.Yes == MessageBox.Show(sbMessage.ToString(), sCaption, MessageBoxButtons.YesNo) )
				{
					try
					{
						// Every file's attributes are reset to Normal first, because
						// Directory.Delete fails on read-only files.
						foreach ( string sCacheFile in Directory.GetFiles( sCachePath, "*", SearchOption.AllDirectories ) )
						{
							File.SetAttributes( sCacheFile, FileAttributes.Normal );
						}
						// I/O and access errors are swallowed, so a folder that could be only
						// partly deleted stays as it is and the user is not told.
						Directory.Delete( sCachePath, true );
					}
					catch ( IOException ) { }
					catch ( UnauthorizedAccessException ) { }
				}
			}
		}

		#endregion
	}
}
