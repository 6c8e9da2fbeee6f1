using System;
using System.Collections.Generic;

namespace vhCalendar
{
    /// <summary>
    /// The date clicked in Single selection
    /// </summary>
    public class SelectedDateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The clicked page date, at midnight.
        /// </summary>
        public DateTime NewDate { get; set; }
    }//eoc

    /// <summary>
    /// The dates selected in Multiple or Week selection
    /// </summary>
    public class SelectedDatesChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The calendar's own list, not a copy.
        /// </summary>
        public List<DateTime> NewDates { get; set; }
    }//eoc
}
