/*
 * Shows and prints a cashier cash-breakdown report. When the form loads, it opens a Crystal
 * Reports file from the configured reports folder and fills the report's formula fields from the
 * balancing objects passed to the constructor and from AppRepository. It then shows the report in
 * the viewer and sends one copy straight to the printer. Every value reaches the report as a
 * quoted string through SetFormulaField, which finds a formula by name and replaces its text. The
 * constructor only stores references, so the data is first read on Load.
 */
using BusinessLayer.Repositories.POS;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Properties;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    public partial class CashierBreakdownReportForm : Form
    {
        #region GLOBAL VARIABLES

        // Carga de datos
        private readonly CashboxBalancing cashboxBalancing;
        /// <summary>
        /// Counted amounts for the pre-balancing, such as coins, bills, cash, card, cheque, other
        /// currencies, expenses, others and their total, fill the report's counted section.
        /// </summary>
        private readonly CashierPreBalancing cashierPreBalancing;
        /// <summary>
        /// Sales-side amounts; its fields fill the formulas ending in VENTAS plus INGRESOSCXC and
        /// FACTURASCREDITO.
        /// </summary>
        private readonly CashierPreBalancing cashierPreBalancingLoaded;
        /// <summary>
        /// Each item's Value selects which CANT/TOTAL formula pair it fills, through the switch in
        /// SetReportDocument.
        /// </summary>
        private readonly List<Denomination> denominations;
        private readonly List<Currency> otherCurrencies;

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// References are stored as given. cashboxBalancing, cashierPreBalancing,
        /// cashierPreBalancingLoaded and denominations are dereferenced only once the report file
        /// is found on Load, so a null among them throws there rather than here.
        /// </summary>
        public CashierBreakdownReportForm(CashboxBalancing cashboxBalancing, CashierPreBalancing cashierPreBalancing, CashierPreBalancing cashierPreBalancingLoaded, List<Denomination> denominations, List<Currency> otherCurrencies)
        {
            InitializeComponent();

            // Carga de datos
            this.cashboxBalancing = cashboxBalancing;
            this.cashierPreBalancing = cashierPreBalancing;
            this.cashierPreBalancingLoaded = cashierPreBalancingLoaded;
            this.denominations = denominations;
            this.otherCurrencies = otherCurrencies;
        }

        #endregion

        #region EVENTOS DEL FORMULARIO

        /// <summary>
        /// Building, showing and printing run here rather than in the constructor, so they happen
        /// when the form is first shown.
        /// </summary>
        private void CashierBreakdownReport_Load(object sender, EventArgs e) => SetReportDocument();

        #endregion

        #region MÉTODOS GENERALES

        /// <summary>
        /// Steps run in a fixed order: check the file, size the paper, load the report, set margins
        /// and printer, fill every formula, refresh, bind the viewer, print, then register cleanup
        /// for when the form closes.
        /// </summary>
        private void SetReportDocument()
        {
            string reportName = "CashierBreakdownReport.RPT";
            // The file name is fixed, so the same report file is used whichever cashbox is active.
            string reportPath = Path.Combine(Settings.Default.ReportsPath, reportName);

            // ** CONFIGURAR REPORTE

            if (!File.Exists(reportPath))
            {
                new MessageDialogV2("Error al imprimir", $"No se encontró el reporte [{AppRepository.cashbox.PrintFormat}] asignado a la caja [{AppRepository.cashbox.CashboxCode}].", DialogType.Error).ShowDialog();
                // Returning here leaves the viewer empty and prints nothing.
                return;
            }

            // Cashbox paper sizes of zero or less fall back to defaults. System.Drawing.Printing
            // sizes are in hundredths of an inch, so 1397 gives 13.97 inches wide and 85 * 100
            // gives 8500, that is 85 inches long.
            int printPaperWidth = AppRepository.cashbox.PaperWidth > 0 && AppRepository.cashbox.PaperWidth > 0 ? AppRepository.cashbox.PaperWidth : 1397;
            int printPaperHeight = AppRepository.cashbox.PaperHeight > 0 && AppRepository.cashbox.PaperHeight > 0 ? AppRepository.cashbox.PaperHeight : 85 * 100;

            // A new PrintDocument starts with the system default printer, whose name is handed to
            // the report further down.
            PrintDocument printDocument = new PrintDocument();

            printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

            printDocument.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            // The custom size goes on the PrintDocument's printer settings; the report itself is
            // set to its default paper size below.
            printDocument.PrinterSettings.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Custom", printPaperWidth, printPaperHeight);

            // Impresion Directa
            ReportDocument reportDocument = new ReportDocument();
            reportDocument.Load(reportPath);
            reportDocument.Refresh();

            PageMargins pageMargins = reportDocument.PrintOptions.PageMargins;
            pageMargins.bottomMargin = 0;
            pageMargins.leftMargin = 0;
            pageMargins.rightMargin = 0;
            pageMargins.topMargin = 0;
            // The zeroed margins take effect on the report only through ApplyPageMargins.
            reportDocument.PrintOptions.ApplyPageMargins(pageMargins);

            // Only the printer name carries over from the PrintDocument to the report.
            reportDocument.PrintOptions.PrinterName = printDocument.PrinterSettings.PrinterName;
            reportDocument.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.DefaultPaperSize;

            // ** SETEAR PARÁMETROS

            // CAJERO - CUADRE
            SetFormulaField(reportDocument, "CAJERO", $"\"{cashboxBalancing.CashierName}\"");
            // Values are wrapped in double quotes so each formula becomes a Crystal string
            // literal; a balancing code ABC becomes the formula text "ABC".
            SetFormulaField(reportDocument, "CUADRE", $"\"{cashboxBalancing.CashboxBalancingCode}\"");

            foreach (Denomination item in denominations)
            {
                // Each denomination is matched by exact decimal value: 0.01M, 1, 5, 10 and 25 fill
                // coin rows, and 50 up to 2000 fill bill rows. Any other value, such as 0.25,
                // fills nothing, so its formulas keep the text saved in the report file. If two
                // items share a value, the later one overwrites the earlier.
                switch (item.Value)
                {
                    //MONEDAS

                    // Monedas de 1 centavo
                    case decimal cent1c when cent1c == 0.01M:

                        // The #,0.00 format groups thousands and keeps two decimals with the
                        // current culture's separators, so under en-US a quantity of 3 shows as
                        // 3.00 and a total of 1234.5 as 1,234.50.
                        SetFormulaField(reportDocument, "CENTAVOCANT", $"\"{item.Quantity:#,0.00}\"");
                        SetFormulaField(reportDocument, "CENTAVOTOTAL", $"\"{item.Total:#,0.00}\"");

                        break;

                    // Monedas de 1 peso
                    case decimal peso1p when peso1p == 1:

                        SetFormulaField(reportDocument, "UNOCANT", $"\"{item.Quantity:#,0.00}\"");
                        SetFormulaField(reportDocument, "UNOTOTAL", $"\"{item.Total:#,0.00}\"");

                        break;

                    // Monedas de 5 pesos
                    case decimal peso5p when peso5p == 5:

                        SetFormulaField(reportDocument, "CINCOCANT", $"\"{item.Quantity:#,0.00}\"");
                        SetFormulaField(reportDocument, "CINCOTOTAL", $"\"{item.Total:#,0.00}\"");

                        break;

                    // Monedas de 10 pesos
                    case decimal peso10p when peso10p == 10:

                        SetFormulaField(reportDocument, "DIEZCANT", $"\"{item.Quantity:#,0.00}\"");
                        SetFormulaField(reportDocument, "DIEZTOTAL", $"\"{item.Total:#,0.00}\"");

                        break;

                    // Monedas de 25 pesos
                    case decimal peso25p when peso25p == 25:

                        SetFormulaField(reportDocument, "VEINTICINCOCANT", $"\"{item.Quantity:#,0.00}\"");
                        SetFormulaField(reportDocument, "VEINTICINCOTOTAL", $"\"{item.Total:#,0.00}\"");

                        break;

                    //BILLETES

                    // Billetes de 50 pesos
                    case decimal peso50p when peso50p == 50:

                        SetFormulaField(reportDocument, "CINCUENTACANT", $"\"{item.Quantity:#,0.00}\"");
                        SetFormulaField(reportDocument, "CINCUENTATOTAL", $"\"{item.Total:#,0.00}\"");

                        break;

                    // Billetes de 100 pesos
                    case decimal peso100p when peso100p == 100:

                        SetFormulaField(reportDocument, "CIENCANT", $"\"{item.Quantity:#,0.00}\"");
                        SetFormulaField(reportDocument, "CIENTOTAL", $"\"{item.Total:#,0.00}\"");

                        break;

                    // Billetes de 200 pesos
                    case decimal peso200p when peso200p == 200:

                        SetFormulaField(reportDocument, "DOSCIENTOSCANT", $"\"{item.Quantity:#,0.00}\"");
                        SetFormulaField(reportDocument, "DOSCIENTOSTOTAL", $"\"{item.Total:#,0.00}\"");

                        break;

                    // Billetes de 500 pesos
                    case decimal peso500p when peso500p == 500:

                        SetFormulaField(reportDocument, "QUINIENTOSCANT", $"\"{item.Quantity:#,0.00}\"");
                        SetFormulaField(reportDocument, "QUINIENTOSTOTAL", $"\"{item.Total:#,0.00}\"");

                        break;

                    // Billetes de 1000 pesos
                    case decimal peso1000p when peso1000p == 1000:

                        SetFormulaField(reportDocument, "MILCANT", $"\"{item.Quantity:#,0.00}\"");
                        SetFormulaField(reportDocument, "MILTOTAL", $"\"{item.Total:#,0.00}\"");

                        break;

                    // Billetes de 2000 pesos
                    case decimal peso2000p when peso2000p == 2000:

                        SetFormulaField(reportDocument, "DOSMILCANT", $"\"{item.Quantity:#,0.00}\"");
                        SetFormulaField(reportDocument, "DOSMILTOTAL", $"\"{item.Total:#,0.00}\"");

                        break;
                }
            }

            // PRE CUADRE - MONEDAS
            SetFormulaField(reportDocument, "MONEDASTOTAL", $"\"{cashierPreBalancing.Currencies:#,0.00}\"");
            // These coin and bill totals are taken from cashierPreBalancing, not summed from the
            // denominations above, so the report shows whatever the caller computed.
            SetFormulaField(reportDocument, "BILLETESTOTAL", $"\"{cashierPreBalancing.Bills:#,0.00}\"");

            // PRE CUADRE - VALORES
            SetFormulaField(reportDocument, "EFECTIVO", $"\"{cashierPreBalancing.Cash:#,0.00}\"");
            SetFormulaField(reportDocument, "TARJETA", $"\"{cashierPreBalancing.Card:#,0.00}\"");
            SetFormulaField(reportDocument, "CHEQUE", $"\"{cashierPreBalancing.Cheque:#,0.00}\"");
            SetFormulaField(reportDocument, "OTRASMONEDAS", $"\"{cashierPreBalancing.OtherCurrencies:#,0.00}\"");
            SetFormulaField(reportDocument, "EGRESOS", $"\"{cashierPreBalancing.Expenses:#,0.00}\"");
            SetFormulaField(reportDocument, "OTROS", $"\"{cashierPreBalancing.Others:#,0.00}\"");

            SetFormulaField(reportDocument, "TOTALENCAJA", $"\"{cashierPreBalancing.Total:#,0.00}\"");

            // FECHA
            SetFormulaField(reportDocument, "FECHA", $"\"{cashboxBalancing.Date.ToString("dd-MM-yyyy")}\"");

            // INGRESOS - CREDITOS
            SetFormulaField(reportDocument, "INGRESOSCXC", $"\"{cashierPreBalancingLoaded.Income:#,0.00}\"");
            // Income and credit figures come from the loaded sales object, while the fund on the
            // next line comes from cashboxBalancing.
            SetFormulaField(reportDocument, "FACTURASCREDITO", $"\"{cashierPreBalancingLoaded.Credit:#,0.00}\"");
            SetFormulaField(reportDocument, "FONDOENCAJA", $"\"{cashboxBalancing.Funds:#,0.00}\"");

            // FORMAS DE PAGO
            SetFormulaField(reportDocument, "EFECTIVOVENTAS", $"\"{cashierPreBalancingLoaded.Cash:#,0.00}\"");
            SetFormulaField(reportDocument, "OTRASMONEDASVENTAS", $"\"{cashierPreBalancingLoaded.OtherCurrencies:#,0.00}\"");
            SetFormulaField(reportDocument, "TARJETAVENTAS", $"\"{cashierPreBalancingLoaded.Card:#,0.00}\"");
            SetFormulaField(reportDocument, "CHEQUEVENTAS", $"\"{cashierPreBalancingLoaded.Cheque:#,0.00}\"");
            SetFormulaField(reportDocument, "DEPOSITOSVENTAS", $"\"{cashierPreBalancingLoaded.Deposits:#,0.00}\"");
            SetFormulaField(reportDocument, "EGRESOSVENTAS", $"\"{cashierPreBalancingLoaded.Expenses:#,0.00}\"");
            SetFormulaField(reportDocument, "BONOVENTAS", $"\"{cashierPreBalancingLoaded.BonoClub:#,0.00}\"");
            SetFormulaField(reportDocument, "TOTALCUADREVENTAS", $"\"{cashierPreBalancingLoaded.Total:#,0.00}\"");

            // DATOS DEL CENTRO DE COSTO/CORPORACIÓN
            SetFormulaField(reportDocument, "XNOMCEN", $"\"{AppRepository.costCenter.Description}\"");
            // Cost center and company details are read from AppRepository at the moment the report
            // is built.
            SetFormulaField(reportDocument, "XDIRCEN", $"\"{AppRepository.costCenter.Address}\"");
            SetFormulaField(reportDocument, "XTELCEN", $"\"{AppRepository.costCenter.Phones}\"");
            SetFormulaField(reportDocument, "X_RNCCIA", $"\"{AppRepository.company.Rnc}\"");

            // This refresh runs after every formula has been set and before the viewer and the
            // printer use the document.
            reportDocument.Refresh();

            crystalReportViewer1.ReportSource = reportDocument;
            // The viewer binds the same ReportDocument that is printed next, so both show
            // identical values.
            crystalReportViewer1.RefreshReport();

            // Prints one uncollated copy; a start and end page of 0 prints the whole report.
            reportDocument.PrintToPrinter(1, false, 0, 0);
            // The viewer keeps using the report until the form closes, so it is released then.
            FormClosed += (s, args) =>
            {
                reportDocument.Close();
                reportDocument.Dispose();
            };
        }

        private static void SetFormulaField(ReportDocument reportDocument, string formulaFieldName, string value)
        {
            formulaFieldName = "{@" + formulaFieldName + "}";

            foreach (FormulaFieldDefinition crFormulaFieldDefinition in reportDocument.DataDefinition.FormulaFields)
            {
                if (!crFormulaFieldDefinition.FormulaName.Equals(formulaFieldName))
                    continue;
                // Text replaces the whole formula, so value must itself be valid Crystal formula
                // syntax, which is why callers pass quoted strings.
                crFormulaFieldDefinition.Text = value;
                break;
            }
        }

        #endregion
    }
}
