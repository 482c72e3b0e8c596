using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.Enterprise.Report
{
    /// <summary>
    /// Access the name of the processing extension static element in the report application.
    /// </summary>
    public class ProcessingExtension : IDisposable
    {
        /// <summary>
        /// Owned by this wrapper and set to null by Dispose; any property used after that throws
        /// NullReferenceException.
        /// </summary>
        private ISProcessingExtension m_Impl;

        internal ISProcessingExtension Interface
        {
            get { return m_Impl; }
        }

        /// <summary>
        /// The wrapper takes ownership of impl, and Dispose releases it.
        /// </summary>
        internal ProcessingExtension( ISProcessingExtension impl )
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
        /// The name of the processing extension.
        /// </summary>
        public string Name
        {
            // Read-only here; only Path and Description can be changed through this wrapper.
            get { return m_Impl.Name; }
        }

        /// <summary>
        /// The server-side path to the processing extension's protocol library.  
        /// </summary>
        public string Path
        {
            get { return m_Impl.Path; }
            set { m_Impl.Path = value; }
        }

        /// <summary>
        /// Description of the processing extension.
        /// </summary>
        public string Description
        {
            get { return m_Impl.Description; }
            set { m_Impl.Description = value; }
        }
    }
}
