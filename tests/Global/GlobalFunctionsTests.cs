/*
 * Checks cFunctions helpers as plain functions with no setup: Jalali dates converted between
 * "yyyy/MM/dd" text and yyyyMMdd integers, 0 for the invalid dates tried, a Verhoeff check digit,
 * digit grouping, trailing-zero trimming and null tests.
 */
using alrato.Global;
using Xunit;

namespace Enterprise.Tests.Global
{
    public class GlobalFunctionsTests
    {
        [Fact]
        public void JalaliDateRoundTripsAndInvalidDateIsZero()
        {
            Assert.Equal(14020512, "1402/05/12".ConvertsDateToiDate());
            Assert.Equal("1402/05/12", cFunctions.ConvertiDateTosDate("14020512", false));
            // Fourteen digits add the time part: 14020512103045 becomes "1402/05/12 10:30:45".
            Assert.Equal("1402/05/12 10:30:45", cFunctions.ConvertiDateTosDate("14020512103045", false));
            // 1402 is not a leap year: Esfand has 29 days; month 7 has 30.
            Assert.Equal(0, "1402/12/30".ConvertsDateToiDate());
            Assert.Equal(14031230, "1403/12/30".ConvertsDateToiDate());
            // Rejected here: day 31 in month 7, month 13 and non-numeric text.
            Assert.Equal(0, "1402/07/31".ConvertsDateToiDate());
            Assert.Equal(0, "1402/13/01".ConvertsDateToiDate());
            Assert.Equal(0, "abc".ConvertsDateToiDate());
        }

        [Fact]
        public void TaxIdCheckDigitIsVerhoeff()
        {
            Assert.Equal(3, cFunctions.CheckSum("236"));
            Assert.Equal(1, cFunctions.CheckSum("12345"));
        }

        [Fact]
        public void AmountsAreGroupedAndTrimmed()
        {
            Assert.Equal("1,234,567", cFunctions.DigitGrouping(1234567m));
            Assert.Equal(12.5m.ToString(), cFunctions.Cutfloating("12.500").ToString());
            Assert.Equal("7", cFunctions.Cutfloating("7.0000").ToString());
            Assert.True(cFunctions.ValueIsNull(System.DBNull.Value));
            // Whitespace-only text counts as null, while the number 0 does not.
            Assert.True(cFunctions.ValueIsNull(" "));
            Assert.False(cFunctions.ValueIsNull(0));
        }
    }
}
