namespace ProjectMigrator
{
	/// <summary>
	/// Summary description for NativeMethods.
	/// </summary>
	internal class NativeMethods
	{
		/// <summary>
		/// Holds no members, so creating an instance does nothing.
		/// </summary>
		public NativeMethods()
		{
		}
	}
}
