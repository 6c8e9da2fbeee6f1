/*
 * Computes the calendar's date rules from CultureInfo.CurrentCulture, which is read on each call.
 * StartOfWeek rolls a date back to the culture's first weekday, GetMonthPage starts its 42 days
 * there, GetWeekNumber numbers a page row, and Select builds a new selection from a click.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace vhCalendar
{
    /// <summary>
    /// Date rules of the calendar, in the current culture: month pages, week numbers, selection
    /// </summary>
    public static class DateHelper
    {
        /********************************************************************/
        public static DateTime StartOfWeek(DateTime date)
        {
            DayOfWeek first = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            // Adding 7 keeps the offset non-negative before % 7: Tuesday (2) with Sunday first
            // goes back 2 days, and Sunday (0) with Monday first goes back (0 - 1 + 7) % 7 = 6.
            return date.Date.AddDays(-(((int)date.DayOfWeek - (int)first + 7) % 7));
        }

        /********************************************************************/
        public static DateTime[] GetMonthPage(DateTime month)
        {
            DateTime start = StartOfWeek(new DateTime(month.Year, month.Month, 1));
            // At most six leading days plus 31 fit in 42, so every day of the month is on the
            // page.
            DateTime[] page = new DateTime[42];

            for (int i = 0; i < page.Length; i++)
            {
                page[i] = start.AddDays(i);
            }

            return page;
        }

        /********************************************************************/
        public static int GetWeekNumber(DateTime rowStart)
        {
            // the row's last day, so that the row holding 1 January is not the old year's last week
            DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
            return info.Calendar.GetWeekOfYear(rowStart.AddDays(6), info.CalendarWeekRule, info.FirstDayOfWeek);
        }

        /********************************************************************/
        public static List<DateTime> Select(List<DateTime> selection, DateTime date, SelectionType mode)
        {
            // Always a new list, and the list passed in is only read.
            List<DateTime> result = new List<DateTime>();

            if (mode == SelectionType.Single)
            {
                result.Add(date);
            }

            else if (mode == SelectionType.Multiple)
            {
                result.AddRange(selection);

                // Remove drops the first equal date and returns false if none is found, so a
                // second click on a day removes it.
                if (!result.Remove(date))
                {
                    result.Add(date);
                }
            }

            else
            {
                // Any mode other than Single and Multiple selects the clicked date's whole week
                // and drops the earlier selection.
                for (int i = 0; i < 7; i++)
                {
                    result.Add(StartOfWeek(date).AddDays(i));
                }
            }

            return result;
        }
    }//eoc
}
