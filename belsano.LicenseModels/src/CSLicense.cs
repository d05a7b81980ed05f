/*
 * Holds one license as a serializable record: customer and contact details, status and register
 * type, feature flags, day and run-count limits with their used counters, purchase, expiry and
 * registration dates, hardware code, renewal amount and a server time. It travels as the payload
 * of ModelRegisteResult and as the argument or result of the admin and client data-service calls.
 * Its methods work from that state: IsExpired compares ServerTime with ExpireDate, UpdateLimit
 * advances the used-day and used-run counters, and CheckLimit counts the days left from the local
 * clock. ServerTime should be set before IsExpired or an online UpdateLimit, since it starts at
 * DateTime.MinValue.
 */
using System;


namespace belsano.LicenseModels
{
    /// <summary>
    /// 授权文件对象
    /// </summary>
    [Serializable]
    public class CSLicense
    {
        /// <summary>
        /// 授权码
        /// </summary>
        public string LicenseID { get; set; } = "";
        /// <summary>
        /// 注册码
        /// </summary>
        public string RegisterNo { get; set; } = "";

        /// <summary>
        /// Defaults to LicCommon.DEF_PUBLISHER, so a new license carries the default publisher
        /// until one is set.
        /// </summary>
        private string _Publisher = LicCommon.DEF_PUBLISHER;
        /// <summary>
        /// 软件授权生成者（机构或公司）
        /// </summary>
        public string Publisher { get => _Publisher; set => _Publisher = value; }
        /// <summary>
        /// 使用软件的用户名称（职能部门或公司）
        /// </summary>
        public string UserName { get; set; } = "";
        /// <summary>
        /// 简称
        /// </summary>
        public string ShortName { get; set; } = "";
        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactPerson { get; set; } = "";
        /// <summary>
        /// 座机电话
        /// </summary>
        public string Tel { get; set; } = "";
        /// <summary>
        /// 手机电话
        /// </summary>
        public string Mobile { get; set; } = "";
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; } = "";
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; } = "";
        private LicStatus _Status;
        /// <summary>
        /// 授权状态
        /// </summary>
        public LicStatus Status { get => _Status; set => _Status = value; }
        private LicRegisterType _RegisterType;
        /// <summary>
        /// 授权类型
        /// </summary>
        public LicRegisterType RegisterType { get => _RegisterType; set => _RegisterType = value; }
        /// <summary>
        /// Defaults to true, which makes UpdateLimit take its date from ServerTime rather than the
        /// local clock.
        /// </summary>
        private bool _IsValidateLicenseOnline = true;
        /// <summary>
        /// 是否每次启动需要联网验证注册码
        /// </summary>
        public bool IsValidateLicenseOnline { get => _IsValidateLicenseOnline; set => _IsValidateLicenseOnline = value; }

        private bool _IsFunctionLimit;
        /// <summary>
        /// 是否功能限制
        /// </summary>
        public bool IsFunctionLimit { get => _IsFunctionLimit; set => _IsFunctionLimit = value; }
        /// <summary>
        /// 是否试用版
        /// </summary>
        private bool _IsDemoVersion;
        public bool IsDemoVersion { get => _IsDemoVersion; set => _IsDemoVersion = value; }

        #region 天数限制
        private bool _IsDayLimit;
        /// <summary>
        /// 是否天数有限制
        /// </summary>
        public bool IsDayLimit { get => _IsDayLimit; set => _IsDayLimit = value; }
        private int _LimitDays;
        /// <summary>
        /// 限制天数
        /// </summary>
        public int LimitDays { get => _LimitDays; set => _LimitDays = value; }
        private int _LimitDaysUsed = 0;
        /// <summary>
        /// 已经使用天数
        /// </summary>
        public int LimitDaysUsed { get => _LimitDaysUsed; set => _LimitDaysUsed = value; }
        /// <summary>
        /// Starts at DateTime.MinValue rather than null; UpdateLimit treats both the same way, so
        /// the first call on any real date counts a day.
        /// </summary>
        private DateTime? _LastAccessTime = DateTime.MinValue;
        /// <summary>
        /// 上一次执行日期（验证时间，注意是天）
        /// </summary>
        public DateTime? LastAccessTime { get => _LastAccessTime; set => _LastAccessTime = value; }

        #endregion
        #region 次数限制
        private bool _IsTimesLimit;
        /// <summary>
        /// 是否执行次数有限制
        /// </summary>
        public bool IsTimesLimit { get => _IsTimesLimit; set => _IsTimesLimit = value; }
        private int _LimitTimes;
        /// <summary>
        /// 限制执行次数
        /// </summary>
        public int LimitTimes { get => _LimitTimes; set => _LimitTimes = value; }
        private int _LimitTimesUsed;
        /// <summary>
        /// 已经使用执行次数
        /// </summary>
        public int LimitTimesUsed { get => _LimitTimesUsed; set => _LimitTimesUsed = value; }
        #endregion

        private DateTime? _BuyDate;
        /// <summary>
        /// 购买日期
        /// </summary>
        public DateTime? BuyDate { get => _BuyDate; set => _BuyDate = value; }
        private DateTime? _ExpireDate;
        /// <summary>
        /// 购买到期日
        /// </summary>
        public DateTime? ExpireDate { get => _ExpireDate; set => _ExpireDate = value; }
        private DateTime? _RegisterTime;


        /// <summary>
        /// 首次注册日期
        /// </summary>
        public DateTime? RegisterTime { get => _RegisterTime; set => _RegisterTime = value; }
        private DateTime? _CreateDate;
        /// <summary>
        /// 授权创建日期（一般为注册码生成日期）
        /// </summary>
        public DateTime? CreateDate { get => _CreateDate; set => _CreateDate = value; }

        private string _CreateUser;
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateUser { get => _CreateUser; set => _CreateUser = value; }

        private string _ClientHID = "";
        /// <summary>
        /// 硬件码
        /// </summary>
        public string ClientHID { get => _ClientHID; set => _ClientHID = value; }

        private decimal _Amount;
        /// <summary>
        /// 续费金额
        /// </summary>
        public decimal Amount
        {
            get
            {
                return _Amount;
            }

            set
            {
                _Amount = value;
            }
        }
        /// <summary>
        /// Starts at DateTime.MinValue; while it is unset, IsExpired is false for any later
        /// ExpireDate.
        /// </summary>
        private DateTime _ServerTime = DateTime.MinValue;

        /// <summary>
        /// 服务器当前时间
        /// </summary>
        public DateTime ServerTime
        {
            get
            {
                return _ServerTime;
            }

            set
            {
                _ServerTime = value;
            }
        }

        /// <summary>
        /// 是否到期
        /// </summary>
        /// <returns></returns>
        public bool IsExpired()
        {
            DateTime today = ServerTime;
            // This is a lifted comparison on DateTime?, so a null ExpireDate gives false and a
            // license with no expiry date never reads as expired.
            return today > ExpireDate;
        }
        /// <summary>
        /// 是否已经停用
        /// </summary>
        /// <returns></returns>
        public bool IsStopUse()
        {
            // Only the paused status counts here; 作废过期 returns false.
            return Status == LicStatus.暂停使用;
        }
        /// <summary>
        /// 更新限制
        /// </summary>
        public void UpdateLimit()
        {
            if (IsDayLimit)
            {
                DateTime dNow = IsValidateLicenseOnline ? ServerTime : DateTime.Today;
                // Only the date part is compared, so several calls on the same day count as one
                // used day.
                DateTime _day = LastAccessTime == null ? DateTime.MinValue : LastAccessTime.Value.Date;
                DateTime _now = dNow.Date;
                // Counts distinct calendar days of use, not elapsed days: a last access on the
                // 10th followed by a call on the 15th adds 1, not 5.
                if (_day != _now)
                {
                    // Stores the full dNow with its time, but only its date matters at the next
                    // comparison.
                    LastAccessTime = dNow;
                    LimitDaysUsed++;
                }
            }
            if (IsTimesLimit)
            {
                // Unlike the day counter, this rises on every call, so two calls in one start
                // count as two runs.
                LimitTimesUsed++;
            }
        }
        /// <summary>
        /// 检查是否可用
        /// </summary>
        /// <returns>距到期日的剩余天数，负数表示已过期</returns>
        public int CheckLimit()
        {
            // Uses the local clock, not ServerTime as IsExpired does.
            DateTime today = DateTime.Now;
            // ExpireDate.Value throws InvalidOperationException when ExpireDate is null.
            var span = ExpireDate.Value - today;
            // The cast truncates toward zero: 2.9 days left gives 2, and 0.5 days past expiry
            // gives 0, so the result turns negative only a full day after ExpireDate's time.
            int days = (int)span.TotalDays;
            return days;
        }
    }
}
