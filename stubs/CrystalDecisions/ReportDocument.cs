// Stand-in for the Crystal Reports renderer (CrystalDecisions.CrystalReports.Engine.ReportDocument).
// It lays nothing out: printing and exporting write what the report was given, its formula
// fields (name = text) and the rows of its data source, as text, so that a print can be read;
// an export to PDF is that text laid out by PDFsharp.
// Load reads the formula fields the report file declares ({@NAME}); the .rpt layout is not used.
// Prints go to a file in OutputPath: the app setting "ReportOutputPath" of the program's config,
// else a "Prints" folder beside the program; the program can also set OutputPath itself.
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using CrystalDecisions.Shared;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private static readonly Regex FormulaNamePattern = new Regex(@"\{@([^{}\r\n]+)\}");
        private static string outputPath;
        private static int printNumber;

        private readonly FormulaFieldDefinitions formulaFields = new FormulaFieldDefinitions();
        private DataTable dataSource;

        public ReportDocument()
        {
            DataDefinition = new DataDefinition(formulaFields);
        }

        /// <summary>The folder that prints are written to.</summary>
        public static string OutputPath
        {
            get
            {
                if (!string.IsNullOrEmpty(outputPath))
                    return outputPath;

                var configured = ConfigurationManager.AppSettings["ReportOutputPath"];
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    string.IsNullOrEmpty(configured) ? "Prints" : configured);
            }
            set => outputPath = value;
        }

        public DataDefinition DataDefinition { get; }

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        public ExportOptions ExportOptions { get; } = new ExportOptions();

        internal string FileName { get; private set; }

        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("Load report failed: the report file does not exist.", filename);

            FileName = filename;
            formulaFields.Clear();
            var names = FormulaNamePattern.Matches(File.ReadAllText(filename))
                .Cast<Match>()
                .Select(match => match.Groups[1].Value)
                .Distinct();
            foreach (var name in names)
                formulaFields.Add(new FormulaFieldDefinition(name));
        }

        /// <summary>The stand-in keeps no saved data in the report file, so there is nothing to reread.</summary>
        public void Refresh()
        {
        }

        public void SetDataSource(DataTable dataTable)
        {
            dataSource = dataTable;
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            Directory.CreateDirectory(OutputPath);
            var reportName = Path.GetFileNameWithoutExtension((FileName ?? "report").Split('\\', '/').Last());
            var fileName = $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{Interlocked.Increment(ref printNumber):D4}-{reportName}.txt";

            var header = new StringBuilder();
            header.AppendLine("Printer: " + PrintOptions.PrinterName);
            header.AppendLine("Copies: " + nCopies);
            File.WriteAllText(Path.Combine(OutputPath, fileName), header + Render(), Encoding.UTF8);
        }

        public void Export()
        {
            if (!(ExportOptions.DestinationOptions is DiskFileDestinationOptions diskFile) || string.IsNullOrEmpty(diskFile.DiskFileName))
                throw new InvalidOperationException("Export failed: no destination file was given.");

            // PDF is the one format the program exports: the rendered text, a line per row, on A4 pages.
            using (var document = new PdfDocument())
            {
                var font = new XFont(MonospaceFontResolver.FamilyName, 8);
                XGraphics page = null;
                double y = 0;
                foreach (var line in Render().Split('\n'))
                {
                    if (page == null || y > 800)
                    {
                        page?.Dispose();
                        page = XGraphics.FromPdfPage(document.AddPage());
                        y = 40;
                    }
                    page.DrawString(line.TrimEnd('\r').Replace("\t", "  "), font, XBrushes.Black, 30, y);
                    y += 11;
                }
                page?.Dispose();
                document.Save(diskFile.DiskFileName);
            }
        }

        public void Close()
        {
            dataSource = null;
            formulaFields.Clear();
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>The report as text: its file, its formula fields and its data rows.</summary>
        internal string Render()
        {
            var text = new StringBuilder();
            text.AppendLine("Report: " + FileName);
            text.AppendLine("[Formula fields]");
            foreach (var field in formulaFields)
                text.AppendLine(field.Name + " = " + field.Text);

            text.AppendLine("[Data]");
            if (dataSource != null)
            {
                text.AppendLine(string.Join("\t", dataSource.Columns.Cast<DataColumn>().Select(column => column.ColumnName)));
                foreach (DataRow row in dataSource.Rows)
                    text.AppendLine(string.Join("\t", row.ItemArray.Select(CellText)));
            }

            return text.ToString();
        }

        private static string CellText(object value)
        {
            if (value is byte[] bytes)
                return $"[{bytes.Length} bytes]";
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)
                ?.Replace("\r", " ").Replace("\n", " ").Replace("\t", " ");
        }
    }
}
