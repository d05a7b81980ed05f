/*
 * Sets up the ST document class: the main table and its key come from tb_ST, and the main key is
 * set in OnlyDocumentNo mode.
 */
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Common;
using DRAROVIO.Factory;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;

namespace DRAROVIO.DataAccess
{
    public partial class dalST : dalBaseBusiness
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginer">当前登陆人信息对象</param>
        public dalST(Loginer loginer)
            : base(loginer)
        {
            _SummaryKeyName = tb_ST.__KeyName;
            _SummaryTableName = tb_ST.__TableName;
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;
        }
        #endregion
    }
}
