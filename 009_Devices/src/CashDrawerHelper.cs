using System;
using System.Runtime.InteropServices;

namespace Devices
{
    public class CashDrawerHelper
    {
        /// <summary>
        /// Abre el cajón de dienero de la imprsora dada
        /// </summary>
        /// <param name="printerName">Nombre de la impresora</param>
        public static void OpenCashDrawer(string printerName)
        {
            // The match is case-insensitive on the printer name. Any name containing "STAR" takes
            // the string path, and every other printer takes the byte path.
            if (printerName.ToUpper().Contains("STAR"))
            {
                SendStringToPrinter(printerName);
            }
            else
            {
                SendBytesToPrinter(printerName);
            }
        }

        /// <summary>
        /// Abre el cajón de dinero usando un string para enviar una 
        /// secuencia a la impresora dada
        /// </summary>
        /// <param name="printerName">Nombre de la impresora</param>
        private static void SendStringToPrinter(string printerName)
        {
            RawPrinterHelper.SendStringToPrinter(printerName, "\x07" + "\r" + "\n");
        }

        /// <summary>
        ///  Abre el cajón de dinero usando un array de bytes para enviar una 
        ///  secuencia  a la impresora dada
        /// </summary>
        /// <param name="printerName">Nombre de la impresora</param>
        public static void SendBytesToPrinter(string printerName)
        {
            // The array length and the 5 used for allocation, copy and send must stay equal.
            byte[] bytes = { 27, 112, 48, 55, 121 };

            IntPtr ptrBytes = new IntPtr(0);
            ptrBytes = Marshal.AllocCoTaskMem(5);
            Marshal.Copy(bytes, 0, ptrBytes, 5);

            RawPrinterHelper.SendBytesToPrinter(printerName, ptrBytes, 5);

            // The unmanaged buffer is freed only after the send returns. If the send throws, the
            // buffer is not released.
            Marshal.FreeCoTaskMem(ptrBytes);
        }
    }
}
