using System.Drawing;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// The card-terminal panel of the card payment screen: one button per terminal operation. Each
    /// button's Tag is the operation name as the cashbox's operation list (cajavspos.descripcion)
    /// holds it; the screen enables and wires the buttons whose operation the cashbox has.
    /// </summary>
    public class cPanelVerifone : Panel
    {
        public cButton btnConsultarTarjeta;
        public cButton btnCobrar;
        public cButton btnCobroDiferido;
        public cButton btnVentaTPAGO;
        public cButton btnLealtad;
        public cButton btnConsultarUltTrans;

        public cPanelVerifone()
        {
            // Three columns by two rows share the panel, so every button shows in it without scrolling.
            TableLayoutPanel grid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 2 };
            for (int column = 0; column < grid.ColumnCount; column++)
                grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / grid.ColumnCount));
            for (int row = 0; row < grid.RowCount; row++)
                grid.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / grid.RowCount));
            btnConsultarTarjeta = NewButton("btnConsultarTarjeta", "Consultar tarjeta", "CONSULTAR TARJETA");
            btnCobrar = NewButton("btnCobrar", "Cobrar", "COBRAR");
            btnCobroDiferido = NewButton("btnCobroDiferido", "Cobro diferido", "COBRO DIFERIDO");
            btnVentaTPAGO = NewButton("btnVentaTPAGO", "Venta TPAGO", "VENTA TPAGO");
            btnLealtad = NewButton("btnLealtad", "Lealtad", "LEALTAD");
            btnConsultarUltTrans = NewButton("btnConsultarUltTrans", "Última transacción", "CONSULTAR ULTIMA TRANSACCION");
            grid.Controls.AddRange(new Control[] { btnConsultarTarjeta, btnCobrar, btnCobroDiferido, btnVentaTPAGO, btnLealtad, btnConsultarUltTrans });
            Controls.Add(grid);
            Visible = false;
        }

        private static cButton NewButton(string name, string text, string operation)
        {
            return new cButton
            {
                Name = name,
                Text = text,
                Tag = operation,
                Dock = DockStyle.Fill,
                Margin = new Padding(1),
                BackColor = Color.White,
                ForeColor = Color.FromArgb(64, 64, 64),
                UseVisualStyleBackColor = false
            };
        }
    }
}
