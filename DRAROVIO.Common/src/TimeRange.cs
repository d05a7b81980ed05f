/*
 * Computes a start and an inclusive end for a day, week (Monday to Sunday), month or year, and
 * stores them in datetime1 and datetime2 for the caller to read after each call. One date cursor,
 * always at midnight, is shared by all granularities. The Now methods reset it to today, and the
 * Pre/Next methods shift it by one period and recompute. Because the cursor is shared, mixed calls
 * compound: getMonthNext followed by getDayPre gives the day before the shifted date, not
 * yesterday.
 */
using System;

namespace DRAROVIO.Common
{
    /// <summary>
    /// 时间区间 类
    /// </summary>
    public class TimeRange
    {
        public DateTime datetime1 { get; set; }
        public DateTime datetime2 { get; set; }

        /// <summary>
        /// Cursor that every Pre/Next call moves from; it is only reset to today by the Now methods
        /// and the constructor.
        /// </summary>
        DateTime timeCurrent;
        static TimeRange _Instance;
        /// <summary>
        /// Created on first access and reused afterwards, so every user of Instance shares the same
        /// cursor and results.
        /// </summary>
        public static TimeRange Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new TimeRange();
                }
                return _Instance;
            }
        }

        public TimeRange()
        {
            updateTimeNow();
        }

        void updateTimeNow()
        {
            // Formatting to a date-only string and parsing it back drops the time of day, leaving
            // today at 00:00:00.
            timeCurrent = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"));
        }

        #region 天

        public void getDayNow()
        {
            updateTimeNow();
            datetime1 = timeCurrent;
            // Each end is one second before the next period starts, so a day ends at 23:59:59.
            datetime2 = timeCurrent.AddDays(1).AddSeconds(-1);
        }
        public void getDayPre()
        {
            // Steps from the current cursor rather than from today, so repeated calls keep walking
            // back one day each.
            timeCurrent = timeCurrent.AddDays(-1);
            datetime1 = timeCurrent;
            datetime2 = timeCurrent.AddDays(1).AddSeconds(-1);
        }
        public void getDayNext()
        {
            timeCurrent = timeCurrent.AddDays(1);
            datetime1 = timeCurrent;
            datetime2 = timeCurrent.AddDays(1).AddSeconds(-1);
        }

        #endregion

        #region 周

        public void getWeekNow()
        {
            updateTimeNow();
            datetime1 = GetMondayDate(timeCurrent);
            datetime2 = GetSundayDate(timeCurrent);
        }
        public void getWeekPre()
        {
            timeCurrent = timeCurrent.AddDays(-7);
            datetime1 = GetMondayDate(timeCurrent);
            datetime2 = GetSundayDate(timeCurrent);
        }
        public void getWeekNext()
        {
            timeCurrent = timeCurrent.AddDays(7);
            datetime1 = GetMondayDate(timeCurrent);
            datetime2 = GetSundayDate(timeCurrent);
        }

        /// <summary>
        ///  取得本周的星期一日期
        /// </summary>
        /// <param name="someDate"></param>
        /// <returns></returns>
        private DateTime GetMondayDate(DateTime someDate)
        {
            // DayOfWeek numbers Sunday as 0, so Sunday becomes 6 to count it as the last day of
            // the week. For a Wednesday (3), i is 2 and two days are subtracted.
            int i = (int)someDate.DayOfWeek - 1;
            if (i == -1)
            {
                i = 6;
            }
            TimeSpan ts = new TimeSpan(i, 0, 0, 0);
            return someDate.Subtract(ts);
        }

        /// <summary>
        /// 取得本周的星期天日期
        /// </summary>
        /// <param name="someDate"></param>
        /// <returns></returns>
        private DateTime GetSundayDate(DateTime someDate)
        {
            int i = (int)someDate.DayOfWeek - 0;
            if (i != 0)
            {
                // For a Wednesday, i becomes 4 days forward; a Sunday stays at 0.
                i = 7 - i;
            }
            TimeSpan ts = new TimeSpan(i, 0, 0, 0);

            DateTime dt = someDate.Add(ts);
            // Moving to the next midnight and back one second gives Sunday 23:59:59.
            dt = dt.AddDays(1);
            return dt.AddSeconds(-1);
        }

        #endregion


        #region 月

        public void getMonthNow()
        {
            updateTimeNow();
            datetime1 = GetMonthBeginDate(timeCurrent);
            datetime2 = GetMonthEndDate(timeCurrent);
        }
        public void getMonthPre()
        {
            // AddMonths clamps the day, for example 31 to 30, but only Year and Month are read
            // below, so the range is unaffected.
            timeCurrent = timeCurrent.AddMonths(-1);
            datetime1 = GetMonthBeginDate(timeCurrent);
            datetime2 = GetMonthEndDate(timeCurrent);
        }
        public void getMonthNext()
        {
            timeCurrent = timeCurrent.AddMonths(1);
            datetime1 = GetMonthBeginDate(timeCurrent);
            datetime2 = GetMonthEndDate(timeCurrent);
        }

        /// <summary>
        ///  取得某月的第一天
        /// </summary>
        /// <param name="someDate"></param>
        /// <returns></returns>
        private static DateTime GetMonthBeginDate(DateTime someDate)
        {
            return new DateTime(someDate.Year, someDate.Month, 1);
        }

        /// <summary>
        /// 取得某月的最后一天
        /// </summary>
        /// <param name="someDate"></param>
        /// <returns></returns>
        private static DateTime GetMonthEndDate(DateTime someDate) //下月-1天
        {
            // Rebuilding from day 1 makes the end independent of the cursor's day; a leap-year
            // February ends on the 29th at 23:59:59.
            DateTime dt = new DateTime(someDate.Year, someDate.Month, 1);
            dt = dt.AddMonths(1).AddSeconds(-1);
            return dt;
        }



        #endregion

        #region 年

        public void getYearNow()
        {
            updateTimeNow();
            datetime1 = GetYearBeginDate(timeCurrent);
            datetime2 = GetYearEndDate(timeCurrent);
        }
        public void getYearPre()
        {
            timeCurrent = timeCurrent.AddYears(-1);
            datetime1 = GetYearBeginDate(timeCurrent);
            datetime2 = GetYearEndDate(timeCurrent);
        }
        public void getYearNext()
        {
            timeCurrent = timeCurrent.AddYears(1);
            datetime1 = GetYearBeginDate(timeCurrent);
            datetime2 = GetYearEndDate(timeCurrent);
        }


        private static DateTime GetYearBeginDate(DateTime someDate)
        {
            return new DateTime(someDate.Year, 1, 1);
        }
        private static DateTime GetYearEndDate(DateTime someDate)
        {
            // One second before the next January 1st gives December 31st at 23:59:59.
            DateTime dt = new DateTime(someDate.Year, 1, 1);
            dt = dt.AddYears(1).AddSeconds(-1);
            return dt;
        }


        #endregion

    }
}
