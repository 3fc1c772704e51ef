/*
 * Starts the application as a single instance, sets up logging for unhandled exceptions, then runs
 * the login form's message loop. A mutex named after the process is held for the whole run and
 * blocks a second copy. The error handlers are attached before Application.Run, so they cover the
 * login form and any form opened later. Startup failures caught in Main go through the same
 * log-then-dialog path.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using DorneRo.Forms;
using Entities;
using CustomLibrary.Controls.Dialogs;

namespace DorneRo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Evitar ejecución múltiple
            using (var mutex = new Mutex(true, Process.GetCurrentProcess().ProcessName, out bool createdNew))
            {
                try
                {
                    // createdNew is false when another process with the same name already owns the
                    // mutex, so this copy shows a notice and exits.
                    if (!createdNew)
                    {
                        MessageBox.Show("La aplicación ya se está ejecutando.", "ADG POS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Eventos globales de excepción
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    // These settings and the exception mode above must be set before any window is
                    // created, so they come before Application.Run.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // Capturar todas las excepciones no controladas
                    Application.ThreadException += Application_ThreadException;
                    AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

                    // Blocks until the login form closes, and the mutex stays owned for that whole
                    // time.
                    Application.Run(new LoginForm());
                }
                catch (Exception ex)
                {
                    new LogHelper(ex, LogHelper.LogType.Error);
                    MostrarMensajeAmigable();
                }
            }
        }

        // Excepciones en hilos de la interfaz
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            new LogHelper(e.Exception, LogHelper.LogType.Error);
            MostrarMensajeAmigable();
        }

        // Excepciones fuera de la interfaz
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object and need not be an Exception, so in that case it
            // is logged as text.
            if (e.ExceptionObject is Exception ex)
                new LogHelper(ex, LogHelper.LogType.Error);
            else
                new LogHelper($"Excepción no Exception: {e.ExceptionObject}", LogHelper.LogType.Error);

            MostrarMensajeAmigable();
        }

        // Mostrar un mensaje simple al usuario
        private static void MostrarMensajeAmigable()
        {
            // Modal, so the calling thread waits until the user closes the dialog.
            new MessageDialogV1("Error inesperado", "Ha ocurrido un problema inesperado en la aplicación.\nPor favor, contacte con el soporte técnico o intente nuevamente más tarde.", DialogType.Error).ShowDialog();
        }
    }
}
