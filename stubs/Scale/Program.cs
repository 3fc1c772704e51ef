// Stand-in for the checkout scale that DorneRo.Repository.ScannerScale reads over a serial port.
// stubs/devices.sh runs it behind a pseudo serial port (socat links the port to /dev/ttyUSB1 and
// this program's standard input and output to the other end). To the weight request "W\r" it
// answers one line, "<pounds> LB\r", with the weight now in the weight file (what lies on the
// platter: write a number of pounds into it; no file or no number is an empty platter, 0.00).
// Other requests get no answer. Each request and its answer go to the journal.
// Usage: Scale.exe weight-file journal
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Scale
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string weightFile = args[0], journal = args[1];
            Stream port = Console.OpenStandardInput(), reply = Console.OpenStandardOutput();
            var request = new StringBuilder();
            int b;
            while ((b = port.ReadByte()) != -1)
            {
                if (b != '\r')
                {
                    request.Append((char)b);
                    continue;
                }
                string answer = "";
                if (request.ToString() == "W")
                {
                    answer = $"{Weight(weightFile).ToString("0.00", CultureInfo.InvariantCulture)} LB";
                    byte[] bytes = Encoding.ASCII.GetBytes(answer + "\r");
                    reply.Write(bytes, 0, bytes.Length);
                    reply.Flush();
                }
                File.AppendAllText(journal, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\trequest={request}\tanswer={answer}\n");
                request.Clear();
            }
        }

        private static decimal Weight(string weightFile) =>
            File.Exists(weightFile) && decimal.TryParse(File.ReadAllText(weightFile).Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal pounds) ? pounds : 0m;
    }
}
