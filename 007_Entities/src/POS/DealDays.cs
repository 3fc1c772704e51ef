using System;

namespace Entities.POS
{
    /// <summary>
    /// One day on which a deal applies, with its day numbers.
    /// </summary>
    public class DealDays
    {
        public int DayNumber { get; set; }

        public int CurrentDayOfWeek { get; set; }

        public DateTime Date { get; set; }
    }
}
