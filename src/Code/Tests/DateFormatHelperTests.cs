/*
 * Checks that DateFormatHelper writes a date in the pattern spelled by a DateFormatType name and
 * accepts typed text only when it matches that pattern exactly.
 */
using System;
using System.Globalization;
using vhDatePicker;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The date picker's text rules in the invariant culture
    /// </summary>
    public class DateFormatHelperTests
    {
        /********************************************************************/
        public DateFormatHelperTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test and keeps
            // month names independent of the machine's culture.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /********************************************************************/
        [Fact]
        public void DateIsWrittenInTheFormatOfItsName()
        {
            DateTime date = new DateTime(2026, 3, 5);
            Assert.Equal("March 05 2026", DateFormatHelper.Format(date, DateFormatType.MMMM_dd_yyyy));
            Assert.Equal("Mar 05 2026", DateFormatHelper.Format(date, DateFormatType.MMM_dd_yyyy));
            // Single M and d drop the leading zero, giving 3 and 5, and yy keeps the last two
            // digits, 26.
            Assert.Equal("3 5 26", DateFormatHelper.Format(date, DateFormatType.M_d_yy));
        }

        /********************************************************************/
        [Fact]
        public void TypedTextIsReadBackOnlyInTheFormat()
        {
            DateTime date;
            Assert.True(DateFormatHelper.TryParse("05 Mar 2026", DateFormatType.dd_MMM_yyyy, out date));
            Assert.Equal(new DateTime(2026, 3, 5), date);
            Assert.True(DateFormatHelper.TryParse("March 05 2026", DateFormatType.MMMM_dd_yyyy, out date));
            Assert.Equal(new DateTime(2026, 3, 5), date);

            // Year-first text fails because TryParseExact accepts only the dd MMM yyyy order.
            Assert.False(DateFormatHelper.TryParse("2026 03 05", DateFormatType.dd_MMM_yyyy, out date));
            Assert.False(DateFormatHelper.TryParse("not a date", DateFormatType.dd_MMM_yyyy, out date));
        }
    }//eoc
}
