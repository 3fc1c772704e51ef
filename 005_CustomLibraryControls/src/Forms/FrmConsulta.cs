/*
 * Base query form whose ribbon buttons, Ctrl shortcuts and refresh action all lead into public
 * virtual hooks, mostly empty here, that derived forms override to do the real work. On load it
 * fills the permission flags, loads data with an empty filter and copies the form's Text into the
 * title label. The notification panel shows one ChildNotification at a time, and the error flag
 * passed in is kept in vRowError.
 */
using CustomLibrary.Controls.Notifications;
using CustomLibrary.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zuby.ADGV;

namespace CustomLibrary.Controls.Forms
{
    public partial class FrmConsulta : FrmBase
    {

        /// <summary>
        /// Overwritten from the error argument on each SetNotification or HideNotificationPanel
        /// call.
        /// </summary>
        public bool vRowError = false;
        private string vTextoBusqueda;
        /// <summary>
        /// Only ever set to false here, by Borrar_Click or Imprimir_Click when the matching
        /// permission is off; any true value comes from elsewhere.
        /// </summary>
        public bool vRespuesta;

        public bool pPermisoNuevo { get; set; }
        public bool pPermisoModificar { get; set; }
        public bool pPermisoBorrar { get; set; }
        public bool pPermisoImprimir { get; set; }
        public bool pPermisoConsultar { get; set; }

        public virtual void Ver_Click(object sender, EventArgs e)
        {
        }

        public virtual void Modificar_Click(object sender, EventArgs e)
        {
        }

        public virtual void Nuevo_Click(object sender, EventArgs e)
        {
            // Resets the modified flag inherited from FrmBase; an override that skips
            // base.Nuevo_Click also skips this reset.
            pModificado = false;
        }

        public virtual void Borrar_Click(object sender, EventArgs e)
        {
            // Nothing is blocked here; overrides that call the base first can read vRespuesta
            // afterwards to decide whether to go on.
            if (!pPermisoBorrar)
            {
                vRespuesta = false;
            }
        }

        public virtual void Imprimir_Click(object sender, EventArgs e)
        {

            if (!pPermisoImprimir)
            {
                vRespuesta = false;
            }
        }

        public string pTextoBusqueda
        {
            get { return vTextoBusqueda; }
            set { vTextoBusqueda = value; }
        }

        public virtual void Ayuda_Click(object sender, EventArgs e)
        {
        }

        public virtual void Actualizar_Click(object sender, EventArgs e)
        {
            // Refresh always reloads with an empty filter, discarding any filter text.
            CargarDatos("");
        }


        public bool BuscarHabilitado = true;

        public bool GetBuscarHabilitado
        {
            get { return BuscarHabilitado; }
            set { BuscarHabilitado = value; }
        }

        public virtual void TextoBusquedaChanged(object sender, EventArgs e)
        {
        }

        public virtual void btnBuscarTextoClick(object sender, EventArgs e)
        {
        }

        public bool BuscarVisible = true;



        public bool ModificarHabilitado = true;
        public bool ModificarVisible = true;

        public bool NuevoHabilitado = true;
        public bool NuevoVisible = true;

        public bool BorrarHabilitado = true;
        public bool BorrarVisible = true;

        public bool ImprimirHabilitado = true;
        public bool ImprimirVisible = true;



        public virtual void ribbonButtonNuevo_Click(object sender, EventArgs e)
        {
            Nuevo_Click(sender, e);
        }

        public virtual void ribbonButtonEditar_Click(object sender, EventArgs e)
        {
            Modificar_Click(sender, e);
        }

        public virtual void ribbonButtonVer_Click(object sender, EventArgs e)
        {
            Ver_Click(sender, e);
        }

        public virtual void ribbonButtonEliminar_Click(object sender, EventArgs e)
        {
            Borrar_Click(sender, e);
        }

        public virtual void ribbonButtonImprimir_Click(object sender, EventArgs e)
        {
            Imprimir_Click(sender, e);
        }

        public virtual void ribbonButtonPdf_Click(object sender, EventArgs e)
        {
        }

        public virtual void ribbonButtonExcel_Click(object sender, EventArgs e)
        {
        }

        public virtual void ribbonButtonCsv_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Private and non-virtual, unlike the other ribbon handlers, so refresh behaviour is
        /// changed by overriding Actualizar_Click instead.
        /// </summary>
        private void ribbonButtonActualizar_Click(object sender, EventArgs e)
        {
            Actualizar_Click(sender, e);
        }

        /// <summary>
        /// Grants new, modify, delete and print; pPermisoConsultar is not touched, so it keeps its
        /// default of false unless set elsewhere.
        /// </summary>
        public virtual void CargarPermisos()
        {
            pPermisoNuevo = true;
            pPermisoModificar = true;
            pPermisoBorrar = true;
            pPermisoImprimir = true;
        }

        public virtual void CargarDatos(string Filtro = "")
        { }

        private Utilidades utils = new Utilidades();

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            TextoBusquedaChanged(sender, e);
        }

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Passes the form as sender and null as the event args, so overrides of
                // btnBuscarTextoClick must not dereference e.
                btnBuscarTextoClick(this, null);
            }
        }

        private void FrmConsulta_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form before the focused control; each
        /// check is independent, e.g. Ctrl+N runs only Nuevo_Click.
        /// </summary>
        private void FrmConsulta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.N)
            {
                Nuevo_Click(sender, e);

            }
            if (e.Control && e.KeyCode == Keys.M)
            {
                Modificar_Click(sender, e);
            }

            if (e.Control && e.KeyCode == Keys.B)
            {
                Borrar_Click(sender, e);
            }
            if (e.Control && e.KeyCode == Keys.I)
            {
                Imprimir_Click(sender, e);
            }
        }
        private void FrmConsulta_Load(object sender, EventArgs e)
        {
            // Permissions are loaded before data so that a CargarDatos override can already rely
            // on the permission flags.
            CargarPermisos();
            CargarDatos("");
            // Repeated here because a derived form may set Text after the base constructor has
            // already copied it.
            lblTittle.Text = this.Text;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public FrmConsulta()
        {
            InitializeComponent();

            // Both translation sets are static, so loading lang.json in every constructor changes
            // the texts of all search bars and grids.
            AdvancedDataGridViewSearchToolBar.SetTranslations(AdvancedDataGridViewSearchToolBar.LoadTranslationsFromFile("lang.json"));
            AdvancedDataGridView.SetTranslations(AdvancedDataGridView.LoadTranslationsFromFile("lang.json"));

            lblTittle.Text = this.Text;
            // During construction the form has not been shown with ShowDialog, so Modal reads
            // false here and the label is made visible.
            lblTittle.Visible = !Modal;
        }

        private void FrmConsulta_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        public virtual void adgvSearchToolBar_Search(object sender, AdvancedDataGridViewSearchToolBarSearchEventArgs e)
        {

        }

        public virtual void bindingSource1_ListChanged(object sender, ListChangedEventArgs e)
        {

        }


        public void SetNotification(NotificationType notificationType, string message, bool sound = false, int timeInSeconds = 5, bool sticky = false, bool error = false)
        {
            vRowError = error;

            // Clearing first keeps only the newest notification; the panel itself is passed so the
            // child can work with its host.
            panelNotifications.Controls.Clear();
            panelNotifications.Controls.Add(new ChildNotification(panelNotifications, notificationType, message, sound, timeInSeconds, sticky));
            panelNotifications.Visible = true;
        }

        public void HideNotificationPanel(bool error = false)
        {
            vRowError = error;

            // Empties and hides the panel; vRowError takes the argument, false by default.
            panelNotifications.Controls.Clear();
            panelNotifications.Visible = false;
        }
    }
}
