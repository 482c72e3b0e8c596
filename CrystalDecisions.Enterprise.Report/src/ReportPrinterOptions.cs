using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.Enterprise.Report
{
    /// <summary>
    /// Manages the printer options for a report.
    /// </summary>
    public class ReportPrinterOptions : IDisposable
    {
        /// <summary>
        /// Holds the wrapped COM object; it is null once Dispose has run, and after that every
        /// property access throws NullReferenceException.
        /// </summary>
        private ISReportPrinterOptions m_Impl;

        /// <summary>
        /// Exposes the raw COM object to the assembly; it returns null after Dispose.
        /// </summary>
        internal ISReportPrinterOptions Interface
        {
            get { return m_Impl; }
        }

        /// <summary>
        /// Takes ownership of impl: Dispose releases it, so the caller must not release the same
        /// reference itself.
        /// </summary>
        internal ReportPrinterOptions( ISReportPrinterOptions impl )
        {
            this.m_Impl = impl;
        }

        public void Dispose()
        {
            // The null check makes Dispose safe to call more than once; the second call does
            // nothing.
            if ( this.m_Impl != null )
            {
                // Decrements the runtime callable wrapper's reference count. Any other wrapper
                // still holding this same COM object loses access to it as well.
                Marshal.ReleaseComObject( this.m_Impl );
                this.m_Impl = null;
            }
        }

        /// <summary>
        /// Returns true if sending the report to a printer is enabled, false otherwise.
        /// </summary>
        public bool Enabled
        {
            get { return this.m_Impl.Enabled; }
            set { this.m_Impl.Enabled = value; }
        }

        /// <summary>
        /// Name of the printer.
        /// </summary>
        public string PrinterName
        {
            get { return this.m_Impl.PrinterName; }
            set { this.m_Impl.PrinterName = value; }
        }

        /// <summary>
        /// Number of copies to print.
        /// </summary>
        public int Copies
        {
            get { return this.m_Impl.Copies; }
            set { this.m_Impl.Copies = value; }
        }

        /// <summary>
        /// First page to print.
        /// </summary>
        public int FromPage
        {
            get { return m_Impl.FromPage; }
            set { m_Impl.FromPage = value; }
        }

        /// <summary>
        /// Last page to print.
        /// </summary>
        public int ToPage
        {
            get { return m_Impl.ToPage; }
            set { m_Impl.ToPage = value; }
        }

        /// <summary>
        /// Page layout.
        /// </summary>
        public CeReportLayout PageLayout
        {
            get { return m_Impl.PageLayout; }
            set { m_Impl.PageLayout = value; }
        }

        /// <summary>
        /// Page orientation
        /// </summary>
        public bool LandscapeMode
        {
            get { return m_Impl.LandscapeMode; }
            set { m_Impl.LandscapeMode = value; }
        }

        /// <summary>
        /// Page size that's specific if the paper size is custom.
        /// </summary>
        public CePageSize PageSize
        {
            get{ return m_Impl.PageSize; }
            set { m_Impl.PageSize = value; }
        }

        /// <summary>
        /// Width of the page in 0.01 inch increment.
        /// </summary>
        public short PageWidth
        {
            // For example, a value of 850 means 8.5 inches, and a short caps the size at 327.67
            // inches.
            get { return m_Impl.PageWidth; }
            set { m_Impl.PageWidth = value; }
        }

        /// <summary>
        /// Height of the page in 0.01 inch increment.
        /// </summary>
        public short PageHeight
        {
            get { return m_Impl.PageHeight; }
            set { m_Impl.PageHeight = value; }
        }
    }
}
