/*
 * Wraps export-format option objects, one class per format, around COM interfaces. Each class
 * holds a single interface reference passed to its internal constructor. Its public properties
 * read and write straight through to that reference with no caching or checks. The internal
 * Interface property returns the same reference to other code in the assembly. Dispose releases
 * the COM reference once and clears the field.
 */
namespace CrystalDecisions.Enterprise.Report
{

using System;

public class WordFormat : IDisposable
{
    /// <summary>
    /// This is the only state. It is null after Dispose, so any property access after that throws
    /// NullReferenceException.
    /// </summary>
    private ISWordFormat m_Impl;
    /// <summary>
    /// Returns the wrapped reference itself without adding a COM reference, so callers must not
    /// keep using it after Dispose.
    /// </summary>
    internal ISWordFormat Interface { get { return m_Impl; } }
    /// <summary>
    /// Stores impl without a null check, and the wrapper then owns it because Dispose releases it.
    /// </summary>
    internal WordFormat(ISWordFormat impl) { m_Impl = impl; }

    public void Dispose()
    {
        // The null check makes repeated Dispose calls harmless, since the second call finds the
        // field already cleared.
        if (m_Impl != null) {
            // Decrements the runtime callable wrapper's count; clearing the field next stops later
            // use of a released object.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
            m_Impl = null;
        }
    }

    /// <summary>
    /// Each get reads the live value, so a change made through Interface shows up here.
    /// </summary>
    public bool ExportAllPages { get { return m_Impl.ExportAllPages; } set { m_Impl.ExportAllPages = value; } }
    public int StartPageNumber { get { return m_Impl.StartPageNumber; } set { m_Impl.StartPageNumber = value; } }
    public int EndPageNumber { get { return m_Impl.EndPageNumber; } set { m_Impl.EndPageNumber = value; } }
}

public class PDFFormat : IDisposable
{
    private ISPDFFormat m_Impl;
    internal ISPDFFormat Interface { get { return m_Impl; } }
    internal PDFFormat(ISPDFFormat impl) { m_Impl = impl; }

    public void Dispose()
    {
        if (m_Impl != null) {
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
            m_Impl = null;
        }
    }

    public bool ExportAllPages { get { return m_Impl.ExportAllPages; } set { m_Impl.ExportAllPages = value; } }
    public int StartPageNumber { get { return m_Impl.StartPageNumber; } set { m_Impl.StartPageNumber = value; } }
    public int EndPageNumber { get { return m_Impl.EndPageNumber; } set { m_Impl.EndPageNumber = value; } }
}

public class RichTextFormat : IDisposable
{
    private ISRichTextFormat m_Impl;
    internal ISRichTextFormat Interface { get { return m_Impl; } }
    internal RichTextFormat(ISRichTextFormat impl) { m_Impl = impl; }

    public void Dispose()
    {
        if (m_Impl != null) {
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
            m_Impl = null;
        }
    }

    public bool ExportAllPages { get { return m_Impl.ExportAllPages; } set { m_Impl.ExportAllPages = value; } }
    public int StartPageNumber { get { return m_Impl.StartPageNumber; } set { m_Impl.StartPageNumber = value; } }
    public int EndPageNumber { get { return m_Impl.EndPageNumber; } set { m_Impl.EndPageNumber = value; } }
}

public class TextFormatCharacterSeparated : IDisposable
{
    private ISTextFormatCharacterSeparated m_Impl;
    internal ISTextFormatCharacterSeparated Interface { get { return m_Impl; } }
    internal TextFormatCharacterSeparated(ISTextFormatCharacterSeparated impl) { m_Impl = impl; }

    public void Dispose()
    {
        if (m_Impl != null) {
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
            m_Impl = null;
        }
    }

    /// <summary>
    /// Quote and Separator strings pass through unchanged, including null or empty values.
    /// </summary>
    public string Quote { get { return m_Impl.Quote; } set { m_Impl.Quote = value; } }
    public string Separator { get { return m_Impl.Separator; } set { m_Impl.Separator = value; } }
    public bool IsSameNumber { get { return m_Impl.IsSameNumber; } set { m_Impl.IsSameNumber = value; } }
    public bool IsSameDate { get { return m_Impl.IsSameDate; } set { m_Impl.IsSameDate = value; } }
}

public class TextFormatTabSeparated : IDisposable
{
    private ISTextFormatTabSeparated m_Impl;
    internal ISTextFormatTabSeparated Interface { get { return m_Impl; } }
    internal TextFormatTabSeparated(ISTextFormatTabSeparated impl) { m_Impl = impl; }

    public void Dispose()
    {
        if (m_Impl != null) {
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
            m_Impl = null;
        }
    }

    /// <summary>
    /// Has the same flags as the character-separated format, but no quote or separator setting.
    /// </summary>
    public bool IsSameNumber { get { return m_Impl.IsSameNumber; } set { m_Impl.IsSameNumber = value; } }
    public bool IsSameDate { get { return m_Impl.IsSameDate; } set { m_Impl.IsSameDate = value; } }
}

public class TextFormatPaginated : IDisposable
{
    private ISTextFormatPaginated m_Impl;
    internal ISTextFormatPaginated Interface { get { return m_Impl; } }
    internal TextFormatPaginated(ISTextFormatPaginated impl) { m_Impl = impl; }

    public void Dispose()
    {
        if (m_Impl != null) {
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
            m_Impl = null;
        }
    }

    /// <summary>
    /// Zero or negative values are forwarded as given, with no range check at this layer.
    /// </summary>
    public int LinesPerPage { get { return m_Impl.LinesPerPage; } set { m_Impl.LinesPerPage = value; } }
}

}
