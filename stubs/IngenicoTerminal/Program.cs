// Stand-in for the Ingenico card terminal that QUABERIX.Ingenico4.Client talks to over a serial
// port. stubs/devices.sh runs it behind a pseudo serial port (socat links the port to /dev/ttyUSB0
// and this program's standard input and output to the other end). For each request frame it
// sends ACK 0x06 and then, in one piece, a reply: STX, 0xFC, the length, the tags the client's tag
// table reads, ETX and the LRC. A sale or a refund is approved with the amount of the request, an
// approval code and the next transaction number, paid with the card given; a void finds the
// transaction by its number in the open batch; a close totals the open batch and opens the next.
// Each request and its answer go to the journal, which is also the terminal's memory across runs.
// Usage: IngenicoTerminal.exe journal [card=4111111111111111] [terminal id=00000001] [merchant id=100200300]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace IngenicoTerminal
{
    internal static class Program
    {
        private const byte STX = 0x02, ETX = 0x03, ACK = 0x06, NAK = 0x15;
        private static readonly Dictionary<byte, string> Operations = new Dictionary<byte, string> { { 0x0A, "SALE" }, { 0x0B, "REFUND" }, { 0x02, "VOID" }, { 0x0F, "CLOSE" } };

        private class Transaction { public string Operation, Invoice; public long Cents; public bool Voided; }

        private static string journal, card, terminalId, merchantId;
        private static int lastInvoice, batch = 1;
        private static readonly List<Transaction> openBatch = new List<Transaction>();

        private static void Main(string[] args)
        {
            journal = args[0];
            card = args.Length > 1 ? args[1] : "4111111111111111";
            terminalId = args.Length > 2 ? args[2] : "00000001";
            merchantId = args.Length > 3 ? args[3] : "100200300";
            if (File.Exists(journal))
                foreach (string line in File.ReadAllLines(journal))
                    Remember(line);

            Stream port = Console.OpenStandardInput(), reply = Console.OpenStandardOutput();
            int first;
            // Bytes outside a frame are the program's ACKs and the zeros after the close frame.
            while ((first = port.ReadByte()) != -1)
            {
                if (first != STX)
                    continue;
                var frame = new List<byte> { STX };
                Take(port, frame, 5);                    // FC, length, DC, 01, type
                if (frame[5] != 0x0F)
                    Take(port, frame, Take(port, frame, 4)); // DF FF tag, length, then the value
                Take(port, frame, 2);                    // ETX, LRC
                string hex = BitConverter.ToString(frame.ToArray()).Replace("-", " ");

                if (frame[frame.Count - 2] != ETX || Lrc(frame, 1, frame.Count - 1) != frame[frame.Count - 1] || !Operations.ContainsKey(frame[5]))
                {
                    reply.WriteByte(NAK);
                    reply.Flush();
                    File.AppendAllText(journal, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\tREFUSED\tframe={hex}\n");
                    continue;
                }
                reply.WriteByte(ACK);
                reply.Flush();
                // The time a card takes to be read and the host to answer.
                Thread.Sleep(500);
                byte[] answer = Answer(frame, out string record);
                reply.Write(answer, 0, answer.Length);
                reply.Flush();
                File.AppendAllText(journal, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\t{record}\tframe={hex}\n");
            }
        }

        private static int Take(Stream port, List<byte> frame, int count)
        {
            for (int i = 0; i < count; i++)
            {
                int b = port.ReadByte();
                if (b == -1)
                    throw new EndOfStreamException();
                frame.Add((byte)b);
            }
            return frame[frame.Count - 1];
        }

        private static byte Lrc(IList<byte> bytes, int from, int to)
        {
            byte lrc = 0;
            for (int i = from; i < to; i++)
                lrc ^= bytes[i];
            return lrc;
        }

        private static byte[] Answer(List<byte> frame, out string record)
        {
            string operation = Operations[frame[5]];
            var tags = new List<byte>();
            Tag(tags, "DC", frame[5]);
            Tag(tags, "9A", Bcd(DateTime.Now.ToString("yyMMdd")));
            Tag(tags, "9F21", Bcd(DateTime.Now.ToString("HHmmss")));
            Tag(tags, "DF8005", Encoding.ASCII.GetBytes(terminalId));
            Tag(tags, "DF8006", Encoding.ASCII.GetBytes(merchantId));
            Tag(tags, "DF8007", Encoding.ASCII.GetBytes(batch.ToString()));

            string status = "00", terminalResponse = "00000000", text = "APROBADA", invoice = "", auth = "";
            long cents = 0;
            if (operation == "CLOSE")
            {
                var live = openBatch.Where(t => !t.Voided).ToList();
                var totals = new StringBuilder($"CIERRE DE LOTE {batch}\\r\\nTERMINAL {terminalId}\\r\\n");
                foreach (string kind in new[] { "SALE", "REFUND" })
                    totals.Append($"{(kind == "SALE" ? "VENTAS" : "DEVOLUCIONES")}: {live.Count(t => t.Operation == kind)} {live.Where(t => t.Operation == kind).Sum(t => t.Cents) / 100m:0.00}\\r\\n");
                totals.Append($"ANULACIONES: {openBatch.Count(t => t.Voided)}\\r\\n");
                Tag(tags, "DF8022", Encoding.ASCII.GetBytes(totals.ToString()));
            }
            else
            {
                Transaction original = null;
                if (operation == "VOID")
                {
                    string wanted = Encoding.ASCII.GetString(frame.ToArray(), 10, 6);
                    original = openBatch.FirstOrDefault(t => t.Invoice == wanted && t.Operation != "VOID");
                    if (original == null || original.Voided)
                    {
                        status = "01";
                        terminalResponse = original == null ? "00000004" : "00000005";
                        text = original == null ? "TRANSACCION NO ENCONTRADA" : "TRANSACCION YA ANULADA";
                    }
                    cents = original?.Cents ?? 0;
                }
                else
                    cents = long.Parse(BitConverter.ToString(frame.ToArray(), 10, 6).Replace("-", ""));

                if (status == "00")
                {
                    invoice = original?.Invoice ?? (lastInvoice + 1).ToString("D6");
                    auth = ((long.Parse(invoice) * 104729 + cents * 31 + frame[5]) % 1000000).ToString("D6");
                    Tag(tags, "DE", Bcd(invoice.PadLeft(12, '0')));
                    Tag(tags, "DFFF29", Encoding.ASCII.GetBytes(invoice));
                    Tag(tags, "DFFF2D", Encoding.ASCII.GetBytes(auth));
                    Tag(tags, "9F02", Bcd(cents.ToString("D12")));
                    Tag(tags, "9F39", 0x05);
                    Tag(tags, "42", Bcd(card.Substring(0, 6)));
                    Tag(tags, "DF5A", Encoding.ASCII.GetBytes(card.Substring(0, 6) + new string('*', card.Length - 10) + card.Substring(card.Length - 4)));
                    Tag(tags, "DF8010", Encoding.ASCII.GetBytes(Brand(card)));
                }
            }
            Tag(tags, "DFFF02", Bcd(status));
            Tag(tags, "DFFF2C", Encoding.ASCII.GetBytes(text));
            Tag(tags, "CE", Bcd(terminalResponse));

            record = $"{operation}\tstatus={status}\tinvoice={invoice}\tamount={cents / 100m:0.00}\tauth={auth}\tbatch={batch}";
            Remember(record);

            var reply = new List<byte> { STX, 0xFC };
            reply.AddRange(Length(tags.Count));
            reply.AddRange(tags);
            reply.Add(ETX);
            reply.Add(Lrc(reply, 1, reply.Count));
            return reply.ToArray();
        }

        /// <summary>Takes one journal record into the terminal's memory: numbers, open batch, voids, closes.</summary>
        private static void Remember(string record)
        {
            var fields = Regex.Matches(record, @"(\w+)=([^\t]*)").Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
            string operation = Operations.Values.FirstOrDefault(o => record.Contains("\t" + o + "\t") || record.StartsWith(o + "\t"));
            if (operation == null || fields["status"] != "00")
                return;
            batch = int.Parse(fields["batch"]);
            if (operation == "CLOSE")
            {
                batch++;
                openBatch.Clear();
            }
            else if (operation == "VOID")
                openBatch.First(t => t.Invoice == fields["invoice"]).Voided = true;
            else
            {
                lastInvoice = Math.Max(lastInvoice, int.Parse(fields["invoice"]));
                openBatch.Add(new Transaction { Operation = operation, Invoice = fields["invoice"], Cents = (long)(decimal.Parse(fields["amount"], CultureInfo.InvariantCulture) * 100) });
            }
        }

        private static void Tag(List<byte> tags, string tag, params byte[] value)
        {
            tags.AddRange(Bcd(tag));
            tags.AddRange(Length(value.Length));
            tags.AddRange(value);
        }

        private static byte[] Length(int length) =>
            length < 0x80 ? new[] { (byte)length } : new byte[] { 0x82, (byte)(length >> 8), (byte)length };

        /// <summary>Hex digit pairs as bytes: "241213" gives 24 12 13.</summary>
        private static byte[] Bcd(string digits) =>
            Enumerable.Range(0, digits.Length / 2).Select(i => Convert.ToByte(digits.Substring(i * 2, 2), 16)).ToArray();

        private static string Brand(string number)
        {
            switch (number[0])
            {
                case '3': return "AMEX";
                case '4': return "VISA";
                case '5': return "MASTERCARD";
                case '6': return "DISCOVER";
                default: return "TARJETA";
            }
        }
    }
}
