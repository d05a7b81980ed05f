/*
 * Queries and deletes login and operation log records by delegating every call to a log bridge
 * created once in the constructor; the bridge exists only in ADO-direct mode, so construction
 * throws CustomException otherwise.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.Common;
    using DRAROVIO.Core;
    using DRAROVIO.DataAccess;
    using DRAROVIO.Interfaces;
    using System;
    using System.Data;

    public class bllLog
    {
        private IBridge_Log _Log;

        public bllLog()
        {
            this._Log = this.CreateLogData();
        }

        private IBridge_Log CreateLogData()
        {
            if (BridgeFactory.IsADODirect)
            {
                return new dalLog(Loginer.CurrentUser);
            }
            throw new CustomException("没有指定桥接类型(Bridge Type)，创建数据层桥接实例失败！");
        }

        /// <summary>
        /// Filter values and the LoginD1 to LoginD2 date range go to the bridge as given, and its
        /// table is returned as is.
        /// </summary>
        public DataTable QueryLoginLog(string loginType, string loginUser, string loginIP, string loginMAC, DateTime LoginD1, DateTime LoginD2)
        {
            return this._Log.QueryLoginLog(loginType, loginUser, loginIP, loginMAC, LoginD1, LoginD2);
        }

        public DataTable QueryOperateLog(string Content, DateTime Date1, DateTime Date2, string OperateType, string User)
        {
            return this._Log.QueryOperateLog(Content, Date1, Date2, OperateType, User);
        }

        /// <summary>
        /// Returns the count reported by the bridge for the ids carried in the single isids string.
        /// </summary>
        public int DeleteOperateLog(string isids)
        {
            return this._Log.DeleteOperateLog(isids);
        }

        public int DeleteLoginLog(string isids)
        {
            return this._Log.DeleteLoginLog(isids);
        }
    }
}
