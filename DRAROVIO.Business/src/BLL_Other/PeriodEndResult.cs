using System.Windows.Forms;
using DRAROVIO.DataAccess.DAL_System;
using DRAROVIO.Common;

namespace DRAROVIO.Business.BLL_Other
{
    /// <summary>会计期间结果</summary>
    public struct PeriodEndResult
    {
        /// <summary>当期期间</summary>
        public string CurrentPeriod;
        /// <summary>下期期间</summary>
        public string PriorPeriod;
        /// <summary>成功否</summary>
        public bool Result;
    }
    /// <summary>期间违反检查类型</summary>
    public enum PeriodEndType
    {
        /// <summary>期间结账</summary>
        PeriodEnd = 1,
        /// <summary>反期间结账</summary>
        UnPeriodEnd = 2,
    }
}
