/*
 * Turns a typed command code into an action. AllCommands builds its command list from an in-memory
 * table through ModelConverter on every read, because _AllCommands is never assigned. Execute
 * takes the first command whose code matches the text and throws if none does. Form commands go to
 * the MDI form's OpenModuleForm. LK runs the lock screen, HELP opens the guide PDF, and any other
 * match returns null.
 */
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;
using DRAROVIO.Common;
using DRAROVIO.Common.Controller;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.Library.CommonForms;

using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Customization;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Tree;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DRAROVIO.Library.CommonClass
{
    public class CommandHandler
    {
        /// <summary>
        /// Built on first access but never stored, so each call builds the table again.
        /// </summary>
        private static List<QuickCommand> _AllCommands;

        private static List<QuickCommand> AllCommands
        {
            get
            {
                if (_AllCommands != null)
                {
                    return _AllCommands;
                }
                else
                {
                    // The table's column names are the QuickCommand property names, so each row
                    // can be read into one QuickCommand.
                    var dataTable = new DataTable("sys_Commands");
                    dataTable.Columns.Add("CommandCode", typeof(string));
                    dataTable.Columns.Add("CommandName", typeof(string));
                    dataTable.Columns.Add("CommandType", typeof(string));
                    dataTable.Columns.Add("FormNamespace", typeof(string));
                    dataTable.Columns.Add("MenuName",typeof(string));


                    // Columns: code, caption, command type, form type name, menu item name. Only
                    // OpenForm, Add and Search open forms.
                    dataTable.Rows.Add("PO", "打开采购订单", "OpenForm","DRAROVIO.DemoPurchaseModule.frmPO","menuItemPO");
                    dataTable.Rows.Add("PO1", "采购订单-新增", "Add","DRAROVIO.DemoPurchaseModule.frmPO","menuItemPO");
                    dataTable.Rows.Add("PO2", "采购订单-搜索", "Search","DRAROVIO.DemoPurchaseModule.frmPO","menuItemPO");
                    dataTable.Rows.Add("SO", "打开销售订单", "OpenForm", "DRAROVIO.DemoSalesModule.frmSO","menuSalesOrder");
                    dataTable.Rows.Add("HELP", "打开帮助文档", "Other", "","");
                    dataTable.Rows.Add("LK","锁定主界面","Other","","");
                    dataTable.AcceptChanges();

                    return new ModelConverter<QuickCommand>().FillModel(dataTable);
                }
            }
        }

        /// <summary>
        /// If codes repeated, Find would return the first in table order. An unknown code throws
        /// with a message that lists the valid codes, so the caller must handle that exception.
        /// </summary>
        public static object Execute(IMdiForm instance, string cmdText)
        {
            // Codes match without regard to case, and a null cmdText would throw inside Match.
            var quickCmd = AllCommands.Find(p => p.Match(cmdText));
            if (quickCmd == null)
            {
                throw new Exception("无效的命令！参考：PO,PO1,PO2,SO,LK,HELP");
            }

            // LK and HELP have type Other, so they fail this test and reach the checks below. For
            // example, "po1" matches PO1, whose type Add makes it a form action, so OpenModuleForm
            // opens DRAROVIO.DemoPurchaseModule.frmPO for it.
            if (quickCmd.IsFormAction)
            {
                // Form commands return whatever OpenModuleForm gives back.
                return (instance as IMdiForm).OpenModuleForm(quickCmd);
            }

            // The instance is passed on as a Form for the lock dialog.
            if (quickCmd.CommandCode == "LK")
            {
                return frmLock.ExecuteLock(instance as Form);
            }

            if (quickCmd.CommandCode == "HELP") { 
                // HELP opens the document and then falls through to return null.
                HelpDoc.HelpAllFile("《开发框架使用入门指南》.pdf");
            }

            return null;
        }
    }

   

    /// <summary>
    /// Holds one row of the command table, with CommandType deciding whether Execute opens a form.
    /// </summary>
    public class QuickCommand
    {
        public string CommandCode { get; set; }

        public string CommandName { get; set; }

        public string CommandType { get; set; }

        public string Action { get; set; }

        public string FormNamespace { get; set; }

        public string MenuName { get; set; }

        /// <summary>
        /// CommandHandler.Execute never calls this, so a command's action depends only on its code
        /// and type.
        /// </summary>
        public virtual object Execute(object sender)
        {
            return null;
        }

        public bool Match(string cmdText)
        {
            // ToLower uses the current culture.
            return this.CommandCode.ToLower() == cmdText.ToLower();
        }

        /// <summary>
        /// OpenForm, Search and Add all count as form actions, so PO, PO1, PO2 and SO are sent to
        /// OpenModuleForm.
        /// </summary>
        public bool IsFormAction
        {
            get
            {
                // Compares against the enum names, so CommandType must be spelled exactly as the
                // enum member.
                return CommandType == QuickCommandType.OpenForm.ToString()
                    || CommandType == QuickCommandType.Search.ToString()
                    || CommandType == QuickCommandType.Add.ToString();
            }
        }
    }
    
}
