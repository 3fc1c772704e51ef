/*
 * Holds log switches for console, file, mail and message box, plus a file path and mail addresses.
 * It is not read by LogHelper, which uses its own static fields.
 */
namespace Entities
{
    public class Log
    {
        public Log()
        {
        }

        public bool UseConsole { get; set; }
        public bool UseFile { get; set; }
        public bool UseMail { get; set; }
        public bool UseMessageBox { get; set; }
        public string FilePath { get; set; }
        public string FromMail { get; set; }
        public string FromPassword { get; set; }
        public string ToMail { get; set; }
    }
}
