using Entities;
using System;
using System.Globalization;
using System.IO.Ports;
using System.Text.RegularExpressions;

namespace DorneRo.Repository
{
    /// <summary>
    /// The scanner-scale of the checkout. The scanner types its codes into the focused box like a
    /// keyboard, so only the scale is driven here: it sits on the serial port named by the scale
    /// setting, answers the weight request "W" with a line holding the weight in pounds, and
    /// ReadWeight leaves that weight in weight_in_pounds.
    /// </summary>
    public class ScannerScale
    {
        public bool weightReaded;
        public decimal weight_in_pounds;

        private readonly string scaleName;
        private SerialPort port;

        public ScannerScale(string scannerName, string scaleName)
        {
            this.scaleName = scaleName;
        }

        public void Initialize()
        {
            if (string.IsNullOrWhiteSpace(scaleName))
                return;

            try
            {
                port = new SerialPort(scaleName.Trim(), 9600, Parity.None, 8, StopBits.One)
                {
                    ReadTimeout = 1000,
                    WriteTimeout = 1000,
                    NewLine = "\r"
                };
                port.Open();
            }
            catch (Exception ex)
            {
                port = null;
                new LogHelper(ex);
            }
        }

        /// <summary>
        /// Sends the weight request and reads one reply line. True (and weightReaded) only when the
        /// reply holds a number; otherwise the last weight is cleared.
        /// </summary>
        public bool ReadWeight()
        {
            weightReaded = false;
            weight_in_pounds = 0;

            if (port == null || !port.IsOpen)
                return false;

            try
            {
                port.DiscardInBuffer();
                port.Write("W\r");
                string reply = port.ReadLine();

                Match match = Regex.Match(reply, @"\d+(\.\d+)?");
                if (match.Success)
                {
                    weight_in_pounds = decimal.Parse(match.Value, CultureInfo.InvariantCulture);
                    weightReaded = true;
                }
            }
            catch (Exception ex)
            {
                new LogHelper(ex);
            }

            return weightReaded;
        }
    }
}
