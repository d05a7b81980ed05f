/*
 * Declares DataConfigType, one key per section of a summary data configuration, and OnReadMessage,
 * a callback that reports the total, the current index and the row being read.
 */
using System.Data;
using System.Windows.Forms;

using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Library.CommonClass;
using DevExpress.XtraBars;
using Application = System.Windows.Forms.Application;

namespace DRAROVIO.Library.CommonForms
{
    /// <summary>
    /// 汇总表各个部分的数据配置
    /// </summary>
    public enum DataConfigType
    {
        汇总表_Part1,
        汇总表_Part2,
        汇总表_Part3,
        库存明细表
    }

    public delegate void OnReadMessage(int total, int index, DataRow message);
}
