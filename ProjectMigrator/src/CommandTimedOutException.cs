/*
 * Defines the exception for a command that timed out, whose message is localized text naming that
 * command.
 */
using System;


namespace ProjectMigrator
{
	/// <summary>
	/// Summary description for CommandTimedOutException.
	/// </summary>
	internal class CommandTimedOutException : ApplicationException
	{
		/// <summary>
		/// Looks up the timeout text through StaticResMgr and formats it with sCommand as its only
		/// argument.
		/// </summary>
		public CommandTimedOutException(string sCommand) :
			base(String.Format(StaticResMgr.GetString(StaticResMgr.IDS_TIMEOUT_WAITING_FOR_PROCESS),
                               sCommand))
		{

		}
	}
}
