/*
 * Writes one message to the console, a dated text file and an HTML email, with each sink chosen by
 * constructor overload or LogType. The static fields hold the file and mail configuration, which
 * every instance shares. They must be set before an instance is built, or the file and mail steps
 * return without writing. Each constructor first builds the readonly message, adding the formatted
 * exception detail when an exception is given. It then writes at once, either to all three sinks
 * or through Create for each requested type. Failures inside the file and mail sinks are caught,
 * so constructing a LogHelper does not throw from them.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Collections.Generic;
using System.Diagnostics;

namespace Entities
{
    public class LogHelper
    {
        /// <summary>
        /// Create maps each value to its sinks. FileAndMail, Error, Fatal and DataBaseLog all give
        /// the same output; only the message text tells them apart.
        /// </summary>
        public enum LogType
        {
            Console,
            File,
            Mail,
            FileAndMail,
            /// <summary>
            /// Error, Fatal and DataBaseLog name the kind of failure (an error, an unrecoverable
            /// one, a failed database call); each is written to the file and sent by mail.
            /// </summary>
            Error,
            Fatal,
            DataBaseLog
        }

        // 📁 Archivo local
        public static string LogFilePath;

        // ✉️ Datos de correo
        public static string LogFromMail;
        /// <summary>
        /// Mail is sent only when the sender, the password and the recipient are all non-blank. If
        /// any of them is blank, MailLog returns quietly.
        /// </summary>
        public static string LogFromPassword;
        public static string LogToMail;
        // The SMTP server the log mail goes through.
        public static string SmtpHost;
        /// <summary>
        /// The SMTP host, port and SSL flag are passed to SmtpClient unchecked. A bad value
        /// surfaces as an exception that MailLog catches and prints.
        /// </summary>
        public static int SmtpPort;
        public static bool SmtpEnableSsl;

        /// <summary>
        /// Every sink writes this same text, and it is fixed once the constructor ends.
        /// </summary>
        private readonly string message;

        /// <summary>
        /// Loguea el mensaje en Consola, Archivo y Mail
        /// </summary>
        public LogHelper(string message)
        {
            // This overload always prints to the console. The file and mail steps still depend on
            // the static settings.
            this.message = message;
            this.ConsoleLog();
            this.FileLog();
            this.MailLog();
        }

        public LogHelper(string message, Exception exception)
        {
            this.message = message;
            // A null exception leaves the message unchanged. Otherwise the detail follows after a
            // blank line, for example "Fallo al guardar", a blank line, then the "Tipo de
            // excepción" block.
            if (exception != null)
                this.message += "\n\n" + BuildExceptionDetail(exception);
            this.ConsoleLog();
            this.FileLog();
            this.MailLog();
        }

        public LogHelper(string message, LogType logType)
        {
            this.message = message;
            this.Create(logType);
        }

        public LogHelper(string message, Exception exception, LogType logType)
        {
            this.message = message;
            if (exception != null)
                this.message += "\n\n" + BuildExceptionDetail(exception);
            this.Create(logType);
        }

        /// <summary>
        /// Types are handled in list order, so a duplicate entry writes the output twice and an
        /// empty list writes nothing. A null list throws in the foreach.
        /// </summary>
        public LogHelper(string message, List<LogType> logTypes)
        {
            this.message = message;
            foreach (var logType in logTypes)
                this.Create(logType);
        }

        /// <summary>
        /// Logs the exception detail to the console, the file and mail, like LogHelper(string).
        /// </summary>
        public LogHelper(Exception exception)
        {
            // A null exception gives the message "(excepción nula)" instead of throwing.
            this.message = BuildExceptionDetail(exception);
            this.ConsoleLog();
            this.FileLog();
            this.MailLog();
        }

        // Constructor que toma una Exception directamente
        public LogHelper(Exception exception, LogType logType)
        {
            this.message = BuildExceptionDetail(exception);
            this.Create(logType);
        }

        public LogHelper(Exception exception, List<LogType> logTypes)
        {
            this.message = BuildExceptionDetail(exception);
            foreach (var logType in logTypes)
                this.Create(logType);
        }

        /// <summary>
        /// Any value not listed falls to default and writes nothing.
        /// </summary>
        public void Create(LogType logType)
        {
            switch (logType)
            {
                case LogType.Console:
                    this.ConsoleLog();
                    break;
                case LogType.FileAndMail:
                case LogType.Error:
                case LogType.Fatal:
                case LogType.DataBaseLog:
                    this.FileLog();
                    this.MailLog();
                    break;
                case LogType.File:
                    this.FileLog();
                    break;
                case LogType.Mail:
                    this.MailLog();
                    break;
                default:
                    break;
            }
        }

        public void ConsoleLog()
        {
            // Every console line starts with "Error: ", whatever LogType was asked for.
            Console.WriteLine("Error: " + message);
        }

        public void FileLog()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(LogFilePath))
                    return;

                string folder = Path.Combine(LogFilePath);
                Directory.CreateDirectory(folder);

                // The name carries the local calendar date, so all messages from one day go into a
                // single file.
                string fileName = $"POSLog-{DateTime.Now:yyyy-MM-dd}.txt";
                string fullPath = Path.Combine(folder, fileName);

                // Opens the file in append mode, so earlier entries of the day are kept.
                using (StreamWriter sw = new StreamWriter(fullPath, true))
                {
                    sw.WriteLine($"**** Fecha: {DateTime.Now:yyyy-MM-dd HH:mm:ss} ****");
                    sw.WriteLine(message);
                    sw.WriteLine();
                    sw.Close();
                }
            }
            catch
            {
                // Silenciar error de logging para no romper flujo
            }
        }

        public void MailLog()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(LogFromMail) ||
                    string.IsNullOrWhiteSpace(LogFromPassword) ||
                    string.IsNullOrWhiteSpace(LogToMail))
                {
                    return;
                }

                // HtmlEncode makes characters such as "<" and "&" in stack traces show literally
                // inside the pre block instead of being read as markup.
                string htmlMessage = $"<pre style=\"font-family: Consolas; white-space: pre-wrap;\">{WebUtility.HtmlEncode(message)}</pre>";

                MailMessage mail = new MailMessage(LogFromMail, LogToMail)
                {
                    Subject = "POS - Error inesperado!",
                    Body = htmlMessage,
                    IsBodyHtml = true
                };
                mail.To.Add(LogToMail);

                SmtpClient smtp = new SmtpClient(SmtpHost, SmtpPort)
                {
                    Credentials = new NetworkCredential(LogFromMail, LogFromPassword),
                    EnableSsl = SmtpEnableSsl
                };

                // The using disposes the SmtpClient after one Send, whether it succeeds or fails.
                using (smtp) { smtp.Send(mail); }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al enviar email de log: " + ex.Message);
            }
        }

        // 🧱 Construye un resumen detallado del error
        private static string BuildExceptionDetail(Exception ex)
        {
            // Every public path can reach here with null, so this guard keeps the message
            // non-null.
            if (ex == null) return "(excepción nula)";

            var stackTrace = new StackTrace(ex, true);
            StackFrame frame = null;

            if (stackTrace.FrameCount > 0)
            {
                // Picks the first frame with a real line number. Frames without file info report
                // 0, so when no frame has symbols, frame stays null and the "(desconocido)" and 0
                // defaults below are used.
                foreach (var f in stackTrace.GetFrames())
                {
                    // busca el primer frame con número de línea (archivo + línea)
                    if (f.GetFileLineNumber() > 0)
                    {
                        frame = f;
                        break;
                    }
                }
            }

            string methodName = frame?.GetMethod()?.Name ?? "(desconocido)";
            string filePath = frame?.GetFileName() ?? "(desconocido)";
            int lineNumber = frame?.GetFileLineNumber() ?? 0;
            string fullStack = ex.StackTrace ?? "(sin StackTrace)";

            // The result is a fixed block: type, message, method, file and line, one per line,
            // then a blank line and the full stack trace.
            return $"Tipo de excepción:   {ex.GetType().FullName}\n" +
                   $"Mensaje:             {ex.Message}\n" +
                   $"Método:              {methodName}\n" +
                   $"Archivo:             {filePath}\n" +
                   $"Línea:               {lineNumber}\n\n" +
                   $"StackTrace completo:\n{fullStack}";
        }
    }
}
