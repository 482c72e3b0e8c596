/*
 * These checks cover an ApsAdmin cast from a ServerAdmin: it reads its properties through the
 * server object. The list-valued ClusterMembers yields its count and its items in order, and int
 * and string properties come back as stored.
 */
using System.Collections;
using System.Linq;
using CrystalDecisions.Enterprise.Admin;
using CrystalDecisions.Enterprise.Desktop;
using Xunit;

public class AdminTests
{
	[Fact]
	public void ApsAdminReadsTheServerItIsBuiltFrom()
	{
		Hashtable server = new Hashtable();
		server["ClusterMembers"] = new string[] { "node1", "node2" };
		server["PendingJobs"] = 5;
		server["LicensesNamedUsers"] = 10;
		server["APSProductVersion"] = "10.0";
		server["UserTokenConnections"] = 6;

		ApsAdmin aps = (ApsAdmin)new ServerAdmin(server);

		Assert.Equal(2, aps.ClusterMembers.Count);
		// Cast<string> enumerates through the proxy's GetEnumerator, so the order follows the
		// array.
		Assert.Equal(new string[] { "node1", "node2" }, aps.ClusterMembers.Cast<string>());
		Assert.Equal(new object[] { 5, 10, "10.0", 6 },
			new object[] { aps.PendingJobs, aps.LicensesNamedUsers, aps.APSProductVersion, aps.UserTokenConnections });
	}
}
