/*
 * Wraps one DateTime, which is set from the local clock at construction unless a caller replaces
 * it. It formats that value with default date, time and combined patterns, and the formatting uses
 * the current culture.
 */
using System;

namespace Entities.POS
{
    public class ServerDateTime
    {
        public ServerDateTime()
        {
            DateAndTime = DateTime.Now;
        }

        public DateTime DateAndTime { get; set; }

        public string GetDate(string format = "yyyy-MM-dd")
        {
            return DateAndTime.ToString(format);
        }

        public string GetTime(string format = "HH:mm:ss")
        {
            return DateAndTime.ToString(format);
        }

        public string GetDateAndTme(string format = "yyyy-MM-dd HH:mm:ss")
        {
            return DateAndTime.ToString(format);
        }
    }
}
