using Entities;
using System;
using System.IO.Ports;

namespace DorneRo.Repository
{
    /// <summary>
    /// Writes to the cash drawer wired to a serial port (the cashbox's port number, COM1, COM2...);
    /// any byte sent on that port kicks the drawer open. A port that cannot be opened is logged,
    /// like a printer that refuses the drawer command, and the sale goes on.
    /// </summary>
    public class SerialPortHelper
    {
        private readonly string portName;

        public SerialPortHelper(int portNumber)
        {
            portName = "COM" + portNumber;
        }

        public void Write(string text)
        {
            try
            {
                using (var port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One) { WriteTimeout = 1000 })
                {
                    port.Open();
                    port.Write(text);
                }
            }
            catch (Exception ex)
            {
                new LogHelper(ex);
            }
        }
    }
}
