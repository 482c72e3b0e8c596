// Does the host's part: hands ApsAdmin a server admin object (here the stubs/ stand-in for a
// server) and prints what ApsAdmin reads from it.
using System;
using System.Collections;
using CrystalDecisions.Enterprise.Admin;
using CrystalDecisions.Enterprise.Desktop;

namespace ApsAdminExample
{
	class Program
	{
		/// <summary>
		/// Builds a table of property names and values and wraps it in a ServerAdmin. It casts that
		/// ServerAdmin to ApsAdmin and prints each value read back through the server object.
		/// </summary>
		static void Main()
		{
			// Keys must match property names exactly, because ComStandIn looks up the text after
			// "get_". A missing key reads as null for reference types, or as the type's default (0
			// for int) for value types.
			Hashtable server = new Hashtable();
			// An array is an ICollection, so when it is read through an interface-typed property,
			// ComStandIn hands it out as a proxy that answers Count (2 here) and GetEnumerator.
			server["ClusterMembers"] = new string[] { "node1.example", "node2.example" };
			server["FailedJobs"] = 2;
			server["PendingJobs"] = 5;
			server["RunningJobs"] = 3;
			server["SuccessJobs"] = 120;
			server["WaitingJobs"] = 4;
			server["LicensesConcurrent"] = 25;
			server["LicensesDesigners"] = 5;
			server["LicensesNamedUsers"] = 10;
			server["LicensesProcessors"] = 2;
			server["APSBuildDate"] = "2004-03-15";
			server["APSDatabaseName"] = "ReportDB";
			server["APSDatabaseServerName"] = "dbhost";
			server["APSDatabaseUserName"] = "reports";
			server["APSDataSourceName"] = "ReportDSN";
			server["APSPrivateBuildNumber"] = "1234";
			server["APSProductVersion"] = "10.0.0.0";
			server["APSResourceVersion"] = "10.0.0.1";
			server["UserConnectedConcurrent"] = 7;
			server["UserConnectedNamedUsers"] = 3;
			server["UserExistingConcurrent"] = 40;
			server["UserExistingNamedUsers"] = 12;
			server["UserTokenConnections"] = 6;

			// ComStandIn copies the table when it is created, so entries added to server after
			// this line are not seen.
			ServerAdmin serverAdmin = new ServerAdmin(server);
			ApsAdmin aps = (ApsAdmin)serverAdmin;

			Console.WriteLine("Cluster members: {0}", aps.ClusterMembers.Count);
			// foreach casts each item to string, so a non-string entry in the array would throw
			// InvalidCastException.
			foreach (string member in aps.ClusterMembers)
			{
				Console.WriteLine("  {0}", member);
			}
			Console.WriteLine("Jobs: failed {0}, pending {1}, running {2}, succeeded {3}, waiting {4}",
				aps.FailedJobs, aps.PendingJobs, aps.RunningJobs, aps.SuccessJobs, aps.WaitingJobs);
			Console.WriteLine("Licences: concurrent {0}, designers {1}, named users {2}, processors {3}",
				aps.LicensesConcurrent, aps.LicensesDesigners, aps.LicensesNamedUsers, aps.LicensesProcessors);
			Console.WriteLine("Build date: {0}", aps.APSBuildDate);
			Console.WriteLine("Database: {0} on {1}, user {2}, data source {3}",
				aps.APSDatabaseName, aps.APSDatabaseServerName, aps.APSDatabaseUserName, aps.APSDataSourceName);
			Console.WriteLine("Version: product {0}, resources {1}, private build {2}",
				aps.APSProductVersion, aps.APSResourceVersion, aps.APSPrivateBuildNumber);
			Console.WriteLine("Users: connected concurrent {0}, connected named {1}, existing concurrent {2}, existing named {3}, token connections {4}",
				aps.UserConnectedConcurrent, aps.UserConnectedNamedUsers, aps.UserExistingConcurrent,
				aps.UserExistingNamedUsers, aps.UserTokenConnections);
		}
	}
}
