/*
 * Sets up the Transfer document class: the main table and its key come from tb_Transfer, and the
 * main key is set in OnlyDocumentNo mode.
 */
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Common;
using DRAROVIO.Factory;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;

namespace DRAROVIO.DataAccess
{
    public partial class dalTransfer : dalBaseBusiness
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginer">当前登陆人信息对象</param>
        public dalTransfer(Loginer loginer)
            : base(loginer)
        {
            _SummaryKeyName = tb_Transfer.__KeyName;
            _SummaryTableName = tb_Transfer.__TableName;
            _UpdateSummaryKeyMode = UpdateKeyMode.OnlyDocumentNo;
        }
        #endregion
    }
}
