/*
 * Shows a "please wait" overlay on its own thread. ProgressDialog is a borderless, maximized form
 * whose AppWorkspace-coloured background is made see-through by TransparencyKey, leaving only the
 * panel with a marquee spinner and a message. ProgressDialogFunTest starts a thread that creates
 * the dialog and runs ShowDialog there, so the overlay pumps its own messages while the caller
 * keeps working; Close marshals CloseLoadingForm back onto that thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Dialogs
{
    public partial class ProgressDialog : Form
    {
        public ProgressDialog(string message = "Por favor espere...")
        {

            InitializeComponent();
            ShowInTaskbar = false;
            messageLabel.Text = message;

        }

        public ProgressDialog(Form parent, string message = "Por favor espere...")
        {
            InitializeComponent();
            ShowInTaskbar = false;
            messageLabel.Text = message;
        }

        public void CloseLoadingForm()
        {
            // Setting OK before Close makes ShowDialog on the loading thread return OK.
            DialogResult = DialogResult.OK;
            Close();
        }

    }


    public class ProgressDialogFunTest
        {
        ProgressDialog loadingForm;
        System.Threading.Thread loadthread;

        public void Show()
        {
            try
            {

                loadthread = new System.Threading.Thread(new System.Threading.ThreadStart(LoadingProcessEx));
                loadthread.Start();
                // Gives the new thread time to create the dialog and assign loadingForm; Close
                // does nothing while loadingForm is still null.
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception e)
            {
                new Entities.LogHelper(e, Entities.LogHelper.LogType.Console);
            }


        }

        public void Show(Form parent)
        {
            loadthread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(LoadingProcessEx));
            loadthread.Start(parent);
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// The overlay belongs to the thread that shows it, so it is closed on that thread.
        /// </summary>
        public void Close()
        {
            loadingForm?.Invoke(new Action(loadingForm.CloseLoadingForm));
        }

        void LoadingProcessEx()
        {
            loadingForm = new ProgressDialog("Por favor espere...");
            loadingForm.ShowDialog();
        }
        void LoadingProcessEx(object parent)
        {
            Form parentForm = parent as Form;
            loadingForm = new ProgressDialog(parentForm, "Por favor espere...");
            loadingForm.ShowDialog();
        }


    }
}
