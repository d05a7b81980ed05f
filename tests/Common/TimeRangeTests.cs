/*
 * Checks that TimeRange's getWeekNow, getMonthNow and getDayNow set datetime1 and datetime2 to the
 * bounds of the current period. Each Pre or Next call steps from the stored datetime1, so repeated
 * calls accumulate.
 */
using System;
using DRAROVIO.Common;
using Xunit;

namespace DRAROVIO.Tests.Common
{
    public class TimeRangeTests
    {
        [Fact]
        public void WeekRunsFromMondayToSundayAndPreKeepsWalking()
        {
            var r = new TimeRange();
            r.getWeekNow();
            Assert.Equal(DayOfWeek.Monday, r.datetime1.DayOfWeek);
            // A week ends one second before the start of the following week.
            Assert.Equal(r.datetime1.AddDays(7).AddSeconds(-1), r.datetime2);
            Assert.True(r.datetime1 <= DateTime.Now && DateTime.Now <= r.datetime2);

            var monday = r.datetime1;
            r.getWeekPre();
            r.getWeekPre();
            Assert.Equal(monday.AddDays(-14), r.datetime1);
        }

        [Fact]
        public void MonthEndsOnItsLastSecondAndDayStepsFromStoredPosition()
        {
            var r = new TimeRange();
            r.getMonthNow();
            Assert.Equal(1, r.datetime1.Day);
            Assert.Equal(r.datetime1.AddMonths(1).AddSeconds(-1), r.datetime2);

            r.getDayNow();
            var today = r.datetime1;
            // Two Next calls leave datetime1 two days past today, so each step starts from the
            // stored range and not from DateTime.Now.
            r.getDayNext();
            r.getDayNext();
            Assert.Equal(today.AddDays(2), r.datetime1);
            Assert.Equal(today.AddDays(3).AddSeconds(-1), r.datetime2);
        }
    }
}
