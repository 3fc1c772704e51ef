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
            FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            btnConsultarTarjeta = NewButton("btnConsultarTarjeta", "Consultar tarjeta", "CONSULTAR TARJETA");
            btnCobrar = NewButton("btnCobrar", "Cobrar", "COBRAR");
            btnCobroDiferido = NewButton("btnCobroDiferido", "Cobro diferido", "COBRO DIFERIDO");
            btnVentaTPAGO = NewButton("btnVentaTPAGO", "Venta TPAGO", "VENTA TPAGO");
            btnLealtad = NewButton("btnLealtad", "Lealtad", "LEALTAD");
            btnConsultarUltTrans = NewButton("btnConsultarUltTrans", "Consultar última transacción", "CONSULTAR ULTIMA TRANSACCION");
            flow.Controls.AddRange(new Control[] { btnConsultarTarjeta, btnCobrar, btnCobroDiferido, btnVentaTPAGO, btnLealtad, btnConsultarUltTrans });
            Controls.Add(flow);
            Visible = false;
        }

        private static cButton NewButton(string name, string text, string operation)
        {
            return new cButton
            {
                Name = name,
                Text = text,
                Tag = operation,
                Size = new Size(200, 40),
                BackColor = Color.White,
                ForeColor = Color.FromArgb(64, 64, 64),
                UseVisualStyleBackColor = false
            };
        }
    }
}
