// Stand-in for Crystal Reports' print options (CrystalDecisions.CrystalReports.Engine): the
// printer, paper and margins the DorneRo print code gives a report before printing it.
using System.Drawing.Printing;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class PrintOptions
    {
        /// <summary>A copy of the margins; changes take effect through ApplyPageMargins.</summary>
        public PageMargins PageMargins { get; private set; }

        public string PrinterName { get; set; } = "";

        public CrystalDecisions.Shared.PaperSize PaperSize { get; set; }

        public bool DissociatePageSizeAndPrinterPaperSize { get; set; }

        public void ApplyPageMargins(PageMargins margins)
        {
            PageMargins = margins;
        }

        /// <summary>Takes the printer and the page margins from the given printer and page settings.</summary>
        public void CopyFrom(PrinterSettings printerSettings, PageSettings pageSettings)
        {
            PrinterName = printerSettings.PrinterName;
            PageMargins = new PageMargins
            {
                leftMargin = pageSettings.Margins.Left,
                topMargin = pageSettings.Margins.Top,
                rightMargin = pageSettings.Margins.Right,
                bottomMargin = pageSettings.Margins.Bottom
            };
        }
    }
}
