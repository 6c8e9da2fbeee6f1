/*
 * Checks DateHelper's month page, week numbers and selection under the invariant culture, which is
 * set before each test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using vhCalendar;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The calendar's date rules in the invariant culture (weeks start on Sunday, CalendarWeekRule.FirstDay)
    /// </summary>
    public class DateHelperTests
    {
        /********************************************************************/
        public DateHelperTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /********************************************************************/
        [Fact]
        public void MonthPageStartsOnTheFirstDayOfWeekOnOrBeforeThe1st()
        {
            DateTime[] december = DateHelper.GetMonthPage(new DateTime(2026, 12, 11));
            Assert.Equal(42, december.Length);
            // 1 December 2026 is a Tuesday, so the page goes back two days to Sunday 29 November,
            // and index 41 is 41 days later, 9 January 2027.
            Assert.Equal(new DateTime(2026, 11, 29), december[0]);
            Assert.Equal(new DateTime(2027, 1, 9), december[41]);

            // 1 November 2026 is itself a Sunday, so the page starts on the 1st with no days of
            // October.
            Assert.Equal(new DateTime(2026, 11, 1), DateHelper.GetMonthPage(new DateTime(2026, 11, 30))[0]);
        }

        /********************************************************************/
        [Fact]
        public void RowHolding1JanuaryIsWeekOneAcrossTheYearEnd()
        {
            Assert.Equal(52, DateHelper.GetWeekNumber(new DateTime(2026, 12, 20)));
            // The row starting Sunday 27 December ends on 2 January 2027, so it is numbered 1,
            // where its start day alone would give 53.
            Assert.Equal(1, DateHelper.GetWeekNumber(new DateTime(2026, 12, 27)));
            Assert.Equal(2, DateHelper.GetWeekNumber(new DateTime(2027, 1, 3)));
        }

        /********************************************************************/
        [Fact]
        public void SelectionFollowsTheMode()
        {
            DateTime day = new DateTime(2026, 12, 11);
            List<DateTime> before = new List<DateTime> { new DateTime(2026, 12, 1) };

            Assert.Equal(new[] { day }, DateHelper.Select(before, day, SelectionType.Single));

            List<DateTime> added = DateHelper.Select(before, day, SelectionType.Multiple);
            Assert.Equal(new[] { before[0], day }, added);
            Assert.Equal(before, DateHelper.Select(added, day, SelectionType.Multiple));

            List<DateTime> week = DateHelper.Select(before, day, SelectionType.Week);
            Assert.Equal(7, week.Count);
            // 11 December 2026 is a Friday, so Week mode drops the earlier selection and gives
            // Sunday 6 to Saturday 12.
            Assert.Equal(new DateTime(2026, 12, 6), week[0]);
            Assert.Equal(new DateTime(2026, 12, 12), week[6]);
        }
    }//eoc
}
