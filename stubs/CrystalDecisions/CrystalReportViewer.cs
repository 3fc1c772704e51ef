// Stand-in for the Crystal Reports viewer control (CrystalDecisions.Windows.Forms): a plain
// control that shows the report it is given as the text the ReportDocument stand-in renders.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox reportText = new TextBox
        {
            Dock = DockStyle.Fill,
            Multiline = true,
            ReadOnly = true,
            ScrollBars = ScrollBars.Both,
            WordWrap = false,
            Font = new Font(FontFamily.GenericMonospace, 9F)
        };

        public CrystalReportViewer()
        {
            Controls.Add(reportText);
        }

        public int ActiveViewIndex { get; set; }

        public object ReportSource { get; set; }

        public void RefreshReport()
        {
            reportText.Lines = ReportSource is ReportDocument report
                ? report.Render().TrimEnd().Split('\n').Select(line => line.TrimEnd('\r')).ToArray()
                : new string[0];
        }
    }
}
