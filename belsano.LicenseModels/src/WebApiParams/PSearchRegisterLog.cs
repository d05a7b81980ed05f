/*
 * Packs the SearchRegisterLog arguments: a two-date range plus license and register number
 * filters.
 */
using System;

namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 查询授权验证日志
    /// </summary>
    public class PSearchRegisterLog
    {
        public DateTime dateTime1 { get; set; }
        public DateTime dateTime2 { get; set; }
        public string licNo { get; set; }

        public string regNo { get; set; }
    }
}
