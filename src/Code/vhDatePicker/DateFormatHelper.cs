using System;
using System.Globalization;

namespace vhDatePicker
{
    /// <summary>
    /// The text of a date in a DateFormatType and back, in the current culture
    /// </summary>
    public static class DateFormatHelper
    {
        /********************************************************************/
        public static string Format(DateTime date, DateFormatType format)
        {
            // M_d_yy gives "M d yy", so 5 March 2026 becomes "3 5 26".
            return date.ToString(format.ToString().Replace('_', ' '), CultureInfo.CurrentCulture);
        }

        /********************************************************************/
        public static bool TryParse(string text, DateFormatType format, out DateTime date)
        {
            // The whole text must match the pattern; with DateTimeStyles.None, surrounding spaces
            // make parsing fail.
            return DateTime.TryParseExact(text, format.ToString().Replace('_', ' '), CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
        }
    }//eoc
}
