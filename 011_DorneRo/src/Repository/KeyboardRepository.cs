/*
 * Opens the Windows touch keyboard, TabTip.exe, from the fixed Common Files ink folder.
 * ShowVirtualKeyboard starts it only when the file exists and shows an error dialog on failure.
 * ShowTabTip starts it when no TabTip process is running; otherwise it kills every TabTip process
 * and starts a new one, logging failures through LogHelper. All members are static and share no
 * state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using Entities;
using CustomLibrary.Controls.Dialogs;
using DorneRo.Properties;

namespace DorneRo.Repository
{
    public class KeyboardRepository
    {
        /// <summary>
        /// Does nothing when the executable is absent; any exception while starting it is shown to
        /// the user with its message.
        /// </summary>
        public static void ShowVirtualKeyboard()
        {
            try
            {
                // Ruta por defecto del teclado virtual de Windows 10
                string defaultKeyboardPath64 = @"C:\Program Files\Common Files\microsoft shared\ink\tabtip.exe";
                string defaultKeyboardPath32 = @"C:\Program Files\Common Files\microsoft shared\ink\tabtip.exe";

                string keyboardPath = Environment.Is64BitOperatingSystem ? defaultKeyboardPath64 : defaultKeyboardPath32;

                if (File.Exists(keyboardPath))
                {
                    Process.Start(keyboardPath);
                }
            }
            catch (Exception ex)
            {
                new MessageDialogV2("Error al abrir el teclado virtual", ex.Message ?? "", CustomLibrary.Controls.Dialogs.DialogType.Error, ex, Resources.ic_error_96, true).ShowDialog();
            }
        }

        public static void ShowTabTip()
        {
            // Verifica si TabTip está corriendo
            if (!IsTabTipRunning())
            {
                StartTabTip();
            }
            else
            {
                Console.WriteLine("TabTip ya está en ejecución.");
                RestartTabTip();
            }
            // After either branch the call waits for a line of console input before returning.
            Console.ReadLine();
        }

        private static bool IsTabTipRunning()
        {
            // StartTabTip launches TabTip.exe on either bitness, so that is the process looked for.
            return Process.GetProcessesByName("TabTip").Length > 0;
        }

        private static void StartTabTip()
        {
            try
            {
                Process.Start(Path.Combine(@"C:\Program Files\Common Files\microsoft shared\ink", "TabTip.exe"));
                Console.WriteLine("TabTip iniciado correctamente.");
            }
            catch (Exception ex)
            {
                _ = new LogHelper("Error al iniciar TabTip", ex, LogHelper.LogType.Error);
            }
        }

        /// <summary>
        /// Every running TabTip process is killed before a new one starts. Because both steps share
        /// one try, a failure while killing any process skips the restart and is only logged.
        /// </summary>
        private static void RestartTabTip()
        {
            try
            {
                var processes = Process.GetProcessesByName("TabTip");

                foreach (var process in processes)
                {
                    process.Kill(); // Termina el proceso
                }

                StartTabTip(); // Inicia TabTip de nuevo
                Console.WriteLine("TabTip reiniciado correctamente.");
            }
            catch (Exception ex)
            {

                _ = new LogHelper("Error al iniciar TabTip", ex, LogHelper.LogType.Error);
            }


        }
    }
}
