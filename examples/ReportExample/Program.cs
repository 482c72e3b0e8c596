// Does the server's part: makes the report server's objects (here the stubs/ stand-in for them),
// hands them to the report wrappers, sets options through the wrappers and prints what they read.
using System;
using System.Collections;
using CrystalDecisions.Enterprise.Report;
using Stubs;

namespace ReportExample
{
	class Program
	{
		/// <summary>
		/// Each wrapper is built around a ComStandIn proxy cast to its COM interface. The wrapper's
		/// setters store values in the proxy's table, and its getters read them back.
		/// </summary>
		static void Main()
		{
			// The empty table leaves every property unset, so IsSameDate, never written, prints
			// False, the bool default.
			TextFormatCharacterSeparated csv = new TextFormatCharacterSeparated(
				(ISTextFormatCharacterSeparated)ComStandIn.Create(new Hashtable()));
			csv.Quote = "\"";
			csv.Separator = ";";
			csv.IsSameNumber = true;
			Console.WriteLine("Character-separated text: quote {0}, separator {1}, same number {2}, same date {3}",
				csv.Quote, csv.Separator, csv.IsSameNumber, csv.IsSameDate);

			// ISProcessingExtension has no setter for Name, so it must be in the table before the
			// wrapper is built.
			Hashtable extensionValues = new Hashtable();
			extensionValues["Name"] = "Audit";
			ProcessingExtension extension = new ProcessingExtension(
				(ISProcessingExtension)ComStandIn.Create(extensionValues));
			extension.Path = "audit.dll";
			extension.Description = "Adds an audit trail";
			Console.WriteLine("Processing extension: {0}, path {1}, description {2}",
				extension.Name, extension.Path, extension.Description);

			// Name and Enabled are seeded here; only ViewerURL and AlertSetSize are written
			// through the wrapper.
			Hashtable alertValues = new Hashtable();
			alertValues["Name"] = "Low stock";
			alertValues["Enabled"] = true;
			ReportAlert alert = new ReportAlert((ISReportAlert)ComStandIn.Create(alertValues));
			alert.ViewerURL = "http://localhost/alerts";
			alert.AlertSetSize = 50;
			Console.WriteLine("Report alert: {0}, enabled {1}, viewer {2}, set size {3}",
				alert.Name, alert.Enabled, alert.ViewerURL, alert.AlertSetSize);

			// The proxy stores whatever is written without range checks, so page numbers and
			// copies come back exactly as set.
			ReportPrinterOptions printer = new ReportPrinterOptions(
				(ISReportPrinterOptions)ComStandIn.Create(new Hashtable()));
			printer.Enabled = true;
			printer.PrinterName = "Office";
			printer.Copies = 2;
			printer.FromPage = 1;
			printer.ToPage = 4;
			printer.LandscapeMode = true;
			// PageWidth and PageHeight are short (ReportTests compares them as short), so
			// constants written to them must fit -32768..32767.
			printer.PageWidth = 850;
			printer.PageHeight = 1100;
			Console.WriteLine("Printer: {0}, enabled {1}, {2} copies of pages {3} to {4}, landscape {5}, page {6} x {7}",
				printer.PrinterName, printer.Enabled, printer.Copies, printer.FromPage, printer.ToPage,
				printer.LandscapeMode, printer.PageWidth, printer.PageHeight);
		}
	}
}
