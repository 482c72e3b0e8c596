using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.Enterprise.Report
{
    /// <summary>
    /// Report alert server settings for a report.
    /// </summary>
    public class ReportAlert : IDisposable
    {
        /// <summary>
        /// Owned by this wrapper and set to null by Dispose; any property used after that throws
        /// NullReferenceException.
        /// </summary>
        private ISReportAlert m_Impl;

        internal ISReportAlert Interface
        {
            get { return m_Impl; }
        }

        /// <summary>
        /// The wrapper takes ownership of impl, and Dispose releases it.
        /// </summary>
        internal ReportAlert( ISReportAlert impl )
        {
            this.m_Impl = impl;
        }

        public void Dispose()
        {
            // Repeated Dispose calls are no-ops because of this null check.
            if ( this.m_Impl != null )
            {
                Marshal.ReleaseComObject( this.m_Impl );
                this.m_Impl = null;
            }
        }

        /// <summary>
        /// Symbolic name of this Report Alert. 
        /// </summary>
        public string Name
        {
            get { return m_Impl.Name; }
        }

        /// <summary>
        /// URL for launching the Alert Viewer app.
        /// </summary>
        public string ViewerURL
        {
            get { return m_Impl.ViewerURL; }
            set { m_Impl.ViewerURL = value; }
        }

        /// <summary>
        /// Returns true if this report alert is enabled; false otherwise.
        /// </summary>
        public bool Enabled
        {
            // Read-only here; this wrapper gives no way to turn the alert on or off.
            get { return m_Impl.Enabled; }
        }

        /// <summary>
        /// Maximum number of events in an event set.
        /// </summary>
        public int AlertSetSize
        {
            get { return m_Impl.AlertSetSize; }
            set { m_Impl.AlertSetSize = value; }
        }
    }


}
