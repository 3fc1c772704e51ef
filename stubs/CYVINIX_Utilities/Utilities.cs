// Stand-in for the maker's in-house helper library CYVINIX_Utilities: only the members
// that BellaDex and MiroVia call, doing the real work.
using System;
using System.Globalization;
using System.IO;

namespace CYVINIX_Utilities
{
    public static class LogUtil
    {
        /// <summary>Appends the text to Logs/{folder}/{file}.txt beside the program.</summary>
        public static void WriteToFile(string text, string folder, string file)
        {
            string directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", folder);
            Directory.CreateDirectory(directory);
            File.AppendAllText(Path.Combine(directory, file + ".txt"), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {text}{Environment.NewLine}");
        }
    }

    public static class DateUtil
    {
        private static readonly string[] formats =
        {
            "dd-MM-yyyy HH:mm:ss", "dd-MM-yyyy", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy",
            "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd"
        };

        /// <summary>Parses the day-first dates the e-CF services return, else any ISO date.</summary>
        public static DateTime StrToDatetime(string value)
        {
            string text = value.Trim();
            if (DateTime.TryParseExact(text, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
                return date;
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }
    }
}
