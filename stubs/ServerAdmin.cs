// Stand-in for the desktop SDK's ServerAdmin class, which cannot be had here. Interface is the
// server's admin object, played by a ComStandIn that answers each property from the values its
// creator gives, keyed by property name (ClusterMembers as a list of names).
using System.Collections;
using Stubs;

namespace CrystalDecisions.Enterprise.Desktop
{
	public class ServerAdmin
	{
		private object m_Interface;

		public ServerAdmin(IDictionary values)
		{
			m_Interface = ComStandIn.Create(values);
		}

		public object Interface
		{
			get { return m_Interface; }
		}
	}
}
