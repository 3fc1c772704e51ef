// Stand-in for the SMTP server (Gmail in the code) that DorneRo's ShareRepository (invoice as PDF)
// and Entities' LogHelper (error mail) send through. It takes any sign-in (AUTH PLAIN or LOGIN),
// offers no TLS, and stores each message as received, attachments included, as a .eml file in
// its mail folder. Listens on 127.0.0.1. Usage: SmtpReceiver.exe [port=2525] [mail folder=<program folder>/mail]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpReceiver
{
    internal static class Program
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");
        private static string mailFolder;
        private static int received;

        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 2525;
            mailFolder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mail");
            Directory.CreateDirectory(mailFolder);

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"SMTP stand-in on 127.0.0.1:{port}, mail in {mailFolder}");

            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (var stream = client.GetStream())
                {
                    // Latin-1 maps every byte to one char and back, so the message is stored byte for byte.
                    var reader = new StreamReader(stream, Latin1);
                    var writer = new StreamWriter(stream, Latin1) { NewLine = "\r\n", AutoFlush = true };
                    string from = null;
                    var recipients = new List<string>();

                    writer.WriteLine("220 127.0.0.1 SMTP stand-in ready");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] words = line.Split(' ');
                        switch (words[0].ToUpperInvariant())
                        {
                            case "EHLO":
                                writer.WriteLine("250-127.0.0.1");
                                // EHLO lists no STARTTLS, and a STARTTLS command gets the 502
                                // answer below, whereas Gmail offers STARTTLS and requires it
                                // before AUTH.
                                writer.WriteLine("250-AUTH PLAIN LOGIN");
                                writer.WriteLine("250 8BITMIME");
                                break;
                            case "HELO":
                                writer.WriteLine("250 127.0.0.1");
                                break;
                            case "AUTH":
                                Authenticate(words, reader, writer);
                                break;
                            case "MAIL":
                                // The sender is whatever follows the first colon, with no syntax
                                // check. A line without a colon yields the whole line, since
                                // IndexOf returns -1. A real server answers 501 to a malformed
                                // address.
                                from = line.Substring(line.IndexOf(':') + 1).Trim();
                                recipients.Clear();
                                writer.WriteLine("250 OK");
                                break;
                            case "RCPT":
                                if (from == null) { writer.WriteLine("503 MAIL first"); break; }
                                recipients.Add(line.Substring(line.IndexOf(':') + 1).Trim());
                                writer.WriteLine("250 OK");
                                break;
                            case "DATA":
                                if (recipients.Count == 0) { writer.WriteLine("503 RCPT first"); break; }
                                writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                                string file = Store(reader);
                                Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {from} -> {string.Join(", ", recipients)}: {file}");
                                writer.WriteLine("250 OK stored " + Path.GetFileName(file));
                                from = null;
                                recipients.Clear();
                                break;
                            case "RSET":
                                from = null;
                                recipients.Clear();
                                writer.WriteLine("250 OK");
                                break;
                            case "NOOP":
                                writer.WriteLine("250 OK");
                                break;
                            case "QUIT":
                                writer.WriteLine("221 Bye");
                                return;
                            default:
                                writer.WriteLine("502 Command not implemented");
                                break;
                        }
                    }
                }
            }
            catch (IOException)
            {
                // The sender dropped the connection; nothing was stored for an unfinished message.
            }
        }

        // Any user and password are taken; the exchange only follows the mechanism's steps.
        private static void Authenticate(string[] words, StreamReader reader, StreamWriter writer)
        {
            string mechanism = words.Length > 1 ? words[1].ToUpperInvariant() : "";
            if (mechanism == "PLAIN")
            {
                if (words.Length < 3) { writer.WriteLine("334 "); reader.ReadLine(); }
            }
            else if (mechanism == "LOGIN")
            {
                if (words.Length < 3) { writer.WriteLine("334 VXNlcm5hbWU6"); reader.ReadLine(); }
                writer.WriteLine("334 UGFzc3dvcmQ6");
                reader.ReadLine();
            }
            else
            {
                writer.WriteLine("504 Unrecognized authentication type");
                return;
            }
            writer.WriteLine("235 Authentication successful");
        }

        // Reads the message up to the lone dot, undoes the dot-stuffing and writes it whole, so a
        // reader of the folder never sees a half-written message.
        private static string Store(StreamReader reader)
        {
            var message = new StringBuilder();
            string line;
            while ((line = reader.ReadLine()) != null && line != ".")
                message.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
            if (line == null)
                throw new IOException("Connection closed inside DATA");

            string name = $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{Interlocked.Increment(ref received)}.eml";
            string temporary = Path.Combine(mailFolder, name + ".part");
            File.WriteAllText(temporary, message.ToString(), Latin1);
            File.Move(temporary, Path.Combine(mailFolder, name));
            return Path.Combine(mailFolder, name);
        }
    }
}
