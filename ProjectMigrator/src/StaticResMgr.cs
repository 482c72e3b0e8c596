using System.Resources;

namespace ProjectMigrator
{
	/// <summary>
	/// This class provides simple static access to the string table.
	/// </summary>
	public class StaticResMgr
	{
		public static ResourceManager GetResMgr()
		{
			// Lazy creation without a lock; two threads racing here may each build a manager,
			// which only wastes one.
			if ( sm_ResMgr == null )
			{
				// for some reason this constructor requires the base name of the .resx file. The culture info is inferred from the assembly
				// containing the type passed in the second parameter.
				sm_ResMgr = new ResourceManager("ProjectMigrator.Main", typeof(StaticResMgr).Assembly);
			}
			return sm_ResMgr;
		}

		/// <summary>
		/// Returns null when id has no entry in the table, so callers formatting the result must
		/// expect that.
		/// </summary>
		public static string GetString(string id)
		{
			ResourceManager resMgr = GetResMgr();
			return resMgr.GetString(id);
		}

		/// <summary>
		/// Each value equals its field name and must match a key in the Main resource file exactly.
		/// </summary>
		public static readonly string IDS_TIMEOUT_WAITING_FOR_PROCESS	= "IDS_TIMEOUT_WAITING_FOR_PROCESS";
		public static readonly string IDS_PROJDIR_MESSAGE				= "IDS_PROJDIR_MESSAGE";
		public static readonly string IDS_PROG_NAME						= "IDS_PROG_NAME";
		public static readonly string IDS_MODFILES_MESSAGE				= "IDS_MODFILES_MESSAGE";
		public static readonly string IDS_NOFILES						= "IDS_NOFILES";
		public static readonly string IDS_VSWEBCACHE_NEEDS_TO_BE_DELETED1 = "IDS_VSWEBCACHE_NEEDS_TO_BE_DELETED1";
		public static readonly string IDS_VSWEBCACHE_NEEDS_TO_BE_DELETED2 = "IDS_VSWEBCACHE_NEEDS_TO_BE_DELETED2";

		protected static ResourceManager	sm_ResMgr = null;
	}
}
