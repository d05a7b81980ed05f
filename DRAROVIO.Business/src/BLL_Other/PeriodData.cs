/*
 * Holds one accounting period (code, start date, end date, current flag) and a shared current
 * period that is loaded on demand. Current calls GetCurrentPeriod on first read. GetCurrentPeriod
 * queries dalPeriod for the logged-in user, maps the first returned row onto a new PeriodData and
 * stores it in the shared static field, so a direct call also refreshes Current. PeriodAdd and
 * PeriodEnd pass straight through to the same data-access class. Every call builds that class from
 * Loginer.CurrentUser, so a user must be logged in first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DRAROVIO.DataAccess.DAL_System;
using DRAROVIO.Common;

namespace DRAROVIO.Business.BLL_Other
{
    /// <summary>
    /// 期间数据
    /// </summary>
    public class PeriodData
    {
        private string _Period = "";
        private DateTime _StartDate = new DateTime();
        private DateTime _EndDate = new DateTime();
        private bool _IsCurrentPeriod = false;
        /// <summary>
        /// Shared by all callers and null until GetCurrentPeriod or the Current setter assigns it.
        /// </summary>
        private static PeriodData _CurrentPeriod = null; //当前期间数据

        public PeriodData()
        {
        }

        /// <summary>会计期间</summary>
        public string Period
        {
            get { return _Period; }
            set { _Period = value; }
        }
        /// <summary>开始日期</summary>
        public DateTime StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }
        /// <summary>结束日期</summary>
        public DateTime EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }
        /// <summary>是否当前期间</summary>
        public bool IsCurrentPeriod
        {
            get { return _IsCurrentPeriod; }
            set { _IsCurrentPeriod = value; }
        }
        public static PeriodData Current
        {
            get
            {
                // Only the first read goes to the database; assigning null through the setter
                // makes the next read reload.
                if (_CurrentPeriod == null) _CurrentPeriod = PeriodData.GetCurrentPeriod();
                return _CurrentPeriod;
            }
            set
            {
                _CurrentPeriod = value;
            }
        }
        /// <summary>
        /// 期间加，有进位
        /// </summary>
        /// <param name="period"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        public static string PeriodAdd(string period, int month)
        {
            DRAROVIO.DataAccess.DAL_System.dalPeriod dalPeriodData = new dalPeriod(DRAROVIO.Core.Loginer.CurrentUser);
            return dalPeriodData.PeriodAdd(period, month);
        }

        public static DataTable PeriodEnd(string period, PeriodEndType type)
        {
            DRAROVIO.DataAccess.DAL_System.dalPeriod dalPeriodData = new dalPeriod(DRAROVIO.Core.Loginer.CurrentUser);
            // The data layer receives the enum's integer value: 1 to close the period, 2 to reopen
            // it.
            DataTable rst = dalPeriodData.PeriodEnd(period, (int)type);
            return rst;
        }
        /// <summary>当前期间数据</summary>
        public static PeriodData GetCurrentPeriod()
        {
            DRAROVIO.DataAccess.DAL_System.dalPeriod dalPeriodData = new dalPeriod(DRAROVIO.Core.Loginer.CurrentUser);
            DataTable dt = dalPeriodData.GetCurrentPeriod();
            if (dt.Rows.Count > 0)
            {
                _CurrentPeriod = (PeriodData)DataConverter.DataRowToObject(dt.Rows[0], typeof(PeriodData));
                // The flag is set explicitly from the column, and only the exact string "Y" makes
                // it true.
                _CurrentPeriod.IsCurrentPeriod = dt.Rows[0]["IsCurrentPeriod"].ToString() == "Y";
            }
            else _CurrentPeriod = new PeriodData();

            return _CurrentPeriod;
        }
    }
}
