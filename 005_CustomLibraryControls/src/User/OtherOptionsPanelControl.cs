/*
 * Lays out a two-column, six-row grid of equal cells and creates the option buttons through one
 * factory, so they all share margins, colours and fill docking. The constructor leaves every
 * button outside tlpBase. The hosting screen places them and hooks up their events.
 * ChangeButtonsFont resizes the text of all of them at once.
 */
using System.Drawing;
using System.Windows.Forms;
using CustomLibrary.Controls.Custom;

namespace CustomLibrary.Controls.User
{
    /// <summary>
    /// The "more options" panel of the point of sale: one button per option in tlpBase. The screen
    /// puts each button in the cell its order setting names and wires the clicks.
    /// </summary>
    public class OtherOptionsPanelControl : UserControl
    {
        /// <summary>
        /// Public because the hosting screen adds the buttons to its cells. Its twelve cells hold
        /// all eleven buttons with one cell to spare.
        /// </summary>
        public TableLayoutPanel tlpBase;
        /// <summary>
        /// Each button is public so the screen can place it and attach its click handler.
        /// </summary>
        public cButton cashierPreCashboxBalancingBtn;
        public cButton quotationBtn;
        public cButton reprintInvoiceBtn;
        public cButton invalidateInvoiceBtn;
        public cButton editInvoiceBtn;
        public cButton printerSettingsBtn;
        public cButton salesReturnsBtn;
        public cButton layawayBtn;
        public cButton ordersBtn;
        public cButton collectReceiptBtn;
        public cButton cardReaderOperationsBtn;

        public OtherOptionsPanelControl()
        {
            // Two columns by six rows gives twelve cells. The grid fills the control.
            tlpBase = new TableLayoutPanel { Name = "tlpBase", Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 6, BackColor = Color.White };
            for (int i = 0; i < 2; i++)
                tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            // 100F / 6 is about 16.67 percent per row, so the six rows add up to the full height.
            for (int i = 0; i < 6; i++)
                tlpBase.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 6));

            cashierPreCashboxBalancingBtn = NewButton("cashierPreCashboxBalancingBtn", "Pre-cuadre de caja");
            quotationBtn = NewButton("quotationBtn", "Cotizaciones");
            reprintInvoiceBtn = NewButton("reprintInvoiceBtn", "Reimprimir factura");
            invalidateInvoiceBtn = NewButton("invalidateInvoiceBtn", "Anular factura");
            editInvoiceBtn = NewButton("editInvoiceBtn", "Editar factura");
            printerSettingsBtn = NewButton("printerSettingsBtn", "Impresora fiscal");
            salesReturnsBtn = NewButton("salesReturnsBtn", "Devoluciones");
            layawayBtn = NewButton("layawayBtn", "Apartados");
            ordersBtn = NewButton("ordersBtn", "Pedidos");
            collectReceiptBtn = NewButton("collectReceiptBtn", "Recibo de ingreso");
            cardReaderOperationsBtn = NewButton("cardReaderOperationsBtn", "Operaciones de tarjeta");

            Controls.Add(tlpBase);
            // At 300 by 420 each cell is about 150 by 70 pixels before the button margins.
            Size = new Size(300, 420);
        }

        /// <summary>
        /// Sets the same font size on every option button.
        /// </summary>
        public void ChangeButtonsFont(float size)
        {
            // The array must list every option button. A button field added later but left out of
            // it keeps its old font size. new Font(family, size) gives the regular style, so any
            // bold or italic is dropped.
            foreach (cButton button in new[] { cashierPreCashboxBalancingBtn, quotationBtn, reprintInvoiceBtn, invalidateInvoiceBtn, editInvoiceBtn, printerSettingsBtn, salesReturnsBtn, layawayBtn, ordersBtn, collectReceiptBtn, cardReaderOperationsBtn })
                button.Font = new Font(button.Font.FontFamily, size);
        }

        /// <summary>
        /// Dock Fill makes the button take its whole cell once placed. UseVisualStyleBackColor must
        /// be false, or the visual style paints over the white BackColor.
        /// </summary>
        private static cButton NewButton(string name, string text)
        {
            return new cButton
            {
                Name = name,
                Text = text,
                Dock = DockStyle.Fill,
                Margin = new Padding(3),
                BackColor = Color.White,
                ForeColor = Color.FromArgb(64, 64, 64),
                UseVisualStyleBackColor = false
            };
        }
    }
}
