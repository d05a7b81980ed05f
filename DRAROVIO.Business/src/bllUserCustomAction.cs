/*
 * Manages a user's custom action buttons on forms: lookups and deletes go through a custom-module
 * bridge keyed by account, form full name and menu name, with the Current variants, Delete and
 * Exist using the logged-in user's account. InsertData asks the bridge for a row index and order
 * id before building a new row and saving it through the base Update.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.DataAccess;
    using DRAROVIO.Core;
    using DRAROVIO.Common;
    using DRAROVIO.Models;
    using DRAROVIO.Interfaces;
    using System;
    using System.Data;

    public class bllUserCustomAction : bllBaseDataDict
    {
        private IBridge_CustomModule _MyBridge;

        public bllUserCustomAction()
        {
            this._KeyFieldName = sys_UserCustomAction.__KeyName;
            this._SummaryTableName = sys_UserCustomAction.__TableName;
            this._WriteDataLog = true;
            this._DataDictBridge = BridgeFactory.CreateDataDictBridge(typeof(sys_UserCustomAction));
            this._MyBridge = this.CreateBridge();
        }

        private IBridge_CustomModule CreateBridge()
        {
            if (BridgeFactory.IsADODirect)
            {
                 return new dalUserCustomAction(Loginer.CurrentUser);
            }
            throw new CustomException("没有指定桥接类型(Bridge Type)，创建数据层桥接实例失败！");
        }

        public bool Delete(string FormFullName, string MenuName)
        {
            return this._MyBridge.Delete(Loginer.CurrentUser.Account, FormFullName, MenuName);
        }

        public bool Exist(string FormFullName, string MenuName)
        {
            return this._MyBridge.Exist(Loginer.CurrentUser.Account, FormFullName, MenuName);
        }

        public DataTable GetCurrentCustomAction()
        {
            return GetCustomAction(Loginer.CurrentUser.Account);
        }

        public DataTable GetCurrentRowIndexAOrderID()
        {
            return _MyBridge.GetRowIndexAOrderID(Loginer.CurrentUser.Account);
        }

        public DataTable GetCustomAction(string Account)
        {
            return _MyBridge.GetCustomAction(Account);
        }

        public DataTable GetRowIndexAOrderID(string Account)
        {
            return _MyBridge.GetRowIndexAOrderID(Account);
        }

        public bool InsertData(string FormFullName, string MenuName, string ButtonName)
        {
            DataTable cTable = GetCurrentRowIndexAOrderID();
            // No position from the bridge stops insertion with an exception before any row is
            // built.
            if (cTable == null || cTable.Rows.Count == 0)
            {
                throw new Exception("已不能再添加！！可能数量已经达到最大！");
            }
            // The new row is built on an empty table fetched for sys_UserCustomAction from the
            // system database.
            DataTable table = CommonData.GetEmptyTable(Globals.DEF_SYSTEM_DBID, sys_UserCustomAction.__TableName);
            DataRow row = table.NewRow();
            row[sys_UserCustomAction.RowID] = Globals.NewRowID();
            row[sys_UserCustomAction.Account] = Loginer.CurrentUser.Account;
            row[sys_UserCustomAction.FormFullName] = FormFullName;
            row[sys_UserCustomAction.MenuName] = MenuName;//表单外带菜单项名称，以便快速定位菜单项
            row[sys_UserCustomAction.ButtonName] = ButtonName;
            // Every new button gets the fixed size 80 by 89.
            row[sys_UserCustomAction.SizeW] = 80; //按钮宽度
            row[sys_UserCustomAction.SizeH] = 89; //按钮高度
            // Only the first row of the bridge result supplies the position.
            row[sys_UserCustomAction.RowIndex] = cTable.Rows[0]["RowIndex"];
            row[sys_UserCustomAction.OrderID] = cTable.Rows[0]["OrderID"];
            table.Rows.Add(row);
            // The result is whatever the base Update reports for saving this one-row table.
            return Update(table);
        }
    }
}
