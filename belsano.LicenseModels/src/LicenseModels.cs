using Newtonsoft.Json;
using System;
using belsano.LicenseModels.WebApiParams;

namespace belsano.LicenseModels
{
    /// <summary>
    /// 授权状态
    /// </summary>
    [Serializable]
    public enum LicStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        正常使用 = 0,
        /// <summary>
        /// 暂停
        /// </summary>
        暂停使用 = 1,
        /// <summary>
        /// 已过期或者作废
        /// </summary>
        作废过期 = 2,
    }
    /// <summary>
    /// 注册类型
    /// </summary>
    [Serializable]
    public enum LicRegisterType { 
        /// <summary>
        /// 无限用户
        /// </summary>
        无限用户=0, 
        /// <summary>
        /// 单个用户
        /// </summary>
        单个用户=1 
    }
 
}
