/*
 * These tests check that each report option wrapper passes reads and writes through to the COM
 * interface it wraps. ComStandIn proxies keep the property values in a table. Server turns
 * alternating name and value arguments into that table. Read-only properties are seeded that way,
 * and unset value-type properties read as their defaults.
 */
using System.Collections;
using CrystalDecisions.Enterprise.Report;
using Stubs;
using Xunit;

public class ReportTests
{
	private static object Server(params object[] pairs)
	{
		Hashtable values = new Hashtable();
		// Arguments are read two at a time; an odd count would make pairs[i + 1] throw
		// IndexOutOfRangeException.
		for (int i = 0; i < pairs.Length; i += 2)
		{
			values[pairs[i]] = pairs[i + 1];
		}
		return ComStandIn.Create(values);
	}

	[Fact]
	public void WrappersReadAndWriteThroughTheServerObject()
	{
		WordFormat word = new WordFormat((ISWordFormat)Server());
		word.ExportAllPages = false;
		word.StartPageNumber = 2;
		word.EndPageNumber = 5;
		// Reading word.Interface directly shows that the setter reached the server object rather
		// than a field in the wrapper.
		Assert.Equal(5, word.Interface.EndPageNumber);
		Assert.Equal(new object[] { false, 2, 5 }, new object[] { word.ExportAllPages, word.StartPageNumber, word.EndPageNumber });

		PDFFormat pdf = new PDFFormat((ISPDFFormat)Server());
		pdf.ExportAllPages = true;
		pdf.EndPageNumber = 9;
		Assert.Equal(new object[] { true, 9 }, new object[] { pdf.ExportAllPages, pdf.EndPageNumber });

		RichTextFormat rtf = new RichTextFormat((ISRichTextFormat)Server());
		rtf.StartPageNumber = 3;
		Assert.Equal(3, rtf.StartPageNumber);

		TextFormatCharacterSeparated csv = new TextFormatCharacterSeparated((ISTextFormatCharacterSeparated)Server());
		csv.Quote = "'";
		csv.Separator = ";";
		csv.IsSameNumber = true;
		csv.IsSameDate = true;
		Assert.Equal(new object[] { "'", ";", true, true }, new object[] { csv.Quote, csv.Separator, csv.IsSameNumber, csv.IsSameDate });

		TextFormatTabSeparated tab = new TextFormatTabSeparated((ISTextFormatTabSeparated)Server());
		tab.IsSameDate = true;
		// IsSameNumber was never written, so the proxy returns default(bool), which is false.
		Assert.Equal(new object[] { false, true }, new object[] { tab.IsSameNumber, tab.IsSameDate });

		TextFormatPaginated paginated = new TextFormatPaginated((ISTextFormatPaginated)Server());
		paginated.LinesPerPage = 60;
		Assert.Equal(60, paginated.LinesPerPage);

		// ISProcessingExtension has no setter for Name, so it is seeded when the proxy is created.
		ProcessingExtension extension = new ProcessingExtension((ISProcessingExtension)Server("Name", "Audit"));
		extension.Path = "audit.dll";
		extension.Description = "Adds an audit trail";
		Assert.Equal(new object[] { "Audit", "audit.dll", "Adds an audit trail" }, new object[] { extension.Name, extension.Path, extension.Description });

		ReportAlert alert = new ReportAlert((ISReportAlert)Server("Name", "Low stock", "Enabled", true));
		alert.ViewerURL = "http://localhost/alerts";
		alert.AlertSetSize = 50;
		Assert.Equal(new object[] { "Low stock", "http://localhost/alerts", true, 50 }, new object[] { alert.Name, alert.ViewerURL, alert.Enabled, alert.AlertSetSize });

		ReportPrinterOptions printer = new ReportPrinterOptions((ISReportPrinterOptions)Server());
		printer.Enabled = true;
		printer.PrinterName = "Office";
		printer.Copies = 2;
		printer.FromPage = 1;
		printer.ToPage = 4;
		// The enums declare no members, so cast values such as (CeReportLayout)1 are the only ones
		// available; they round-trip unchanged.
		printer.PageLayout = (CeReportLayout)1;
		printer.LandscapeMode = true;
		printer.PageSize = (CePageSize)3;
		printer.PageWidth = 850;
		printer.PageHeight = 1100;
		// PageWidth and PageHeight are short, and Assert.Equal on object arrays compares boxed
		// values by type and value, so a boxed int 850 would not equal the boxed short.
		Assert.Equal(new object[] { true, "Office", 2, 1, 4, (CeReportLayout)1, true, (CePageSize)3, (short)850, (short)1100 },
			new object[] { printer.Enabled, printer.PrinterName, printer.Copies, printer.FromPage, printer.ToPage,
				printer.PageLayout, printer.LandscapeMode, printer.PageSize, printer.PageWidth, printer.PageHeight });
	}
}
