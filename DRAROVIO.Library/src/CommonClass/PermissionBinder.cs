/*
 * Static helpers that set up DevExpress editors: lookup editors get display columns and are bound
 * to the cached user table, and check editors store "Y" or "N" as their value.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DRAROVIO.Models;
using DRAROVIO.Business;
using System.Data;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 与iPower中数据相关联的控件绑定助手类
    /// </summary>
    public class PermissionBinder
    {
        /// <summary>
        /// Names and FileNames are paired by index; FileNames must be at least as long as Names,
        /// otherwise the index error is caught and shown as a warning, leaving only the columns
        /// added so far.
        /// </summary>
        public static void InitializeControl(LookUpEdit lue, string[] Names, string[] FileNames)
        {
            try
            {
                lue.Properties.Columns.Clear();
                lue.Properties.NullText = "";
                lue.Properties.DropDownRows = 25;
                if (lue.Properties.Columns.Count == 0)
                {
                    for (int i = 0; i < Names.Length; i++)
                    {
                        LookUpColumnInfo ci = new LookUpColumnInfo();
                        ci.Caption = Names[i];
                        ci.FieldName = FileNames[i];
                        lue.Properties.Columns.Add(ci);
                    }
                }
            }
            catch (Exception ex)
            {
                DRAROVIO.Common.Msg.Warning(ex.Message);
            }
        }

        /// <summary>
        /// 初始化下拉列表选择框，可以增加多个读取显示的字段和列名
        /// </summary>
        /// <param name="lue">要初始化的编辑框</param>
        /// <param name="Names">列名</param>
        /// <param name="FileNames">字段名</param>
        private static void InitializeControl(RepositoryItemLookUpEdit lue, string[] Names, string[] FileNames)
        {
            try
            {
                lue.Columns.Clear();
                lue.NullText = "";
                if (lue.Columns.Count == 0)
                {
                    for (int i = 0; i < Names.Length; i++)
                    {
                        LookUpColumnInfo ci = new LookUpColumnInfo();
                        ci.Caption = Names[i];
                        ci.FieldName = FileNames[i];
                        lue.Columns.Add(ci);
                    }
                }
            }
            catch (Exception ex)
            {
                DRAROVIO.Common.Msg.Warning(ex.Message);
            }
        }
        /// <summary>
        /// 绑定账户名称
        /// </summary>
        public static void BoundUser(LookUpEdit lue)
        {
            // InitializeControl then sets DropDownRows to 25, so the 15 set here does not last.
            lue.Properties.NullText = "";
            lue.Properties.DropDownRows = 15;
            //初始化编辑框，添加字段和列名
            InitializeControl(lue, new string[] {"帐号", "姓名"},
                new string[] { "Account", "UserName" });
            // Column widths 60 + 140 add up to the 200-pixel popup width set next.
            lue.Properties.Columns[0].Width = 60;
            lue.Properties.Columns[1].Width = 140;
            lue.Properties.PopupWidth = 200;
            //绑定数据源
            DataBinder.BindingLookupEditDataSource(lue, DataDictCache.Cache.User, "UserName", "Account");
        }

        /// <summary>
        /// For grid cells, only the name column is shown, with the field names taken from
        /// tb_MyUser.
        /// </summary>
        public static void BoundUser(RepositoryItemLookUpEdit lue)
        {
            lue.Columns.Clear();
            InitializeControl(lue, new string[] { "姓名" },
                new string[] { tb_MyUser.UserName });
            // Set here because the repository overload of InitializeControl does not set the row
            // count.
            lue.DropDownRows = 25;
            DataTable dtUser = DataDictCache.Cache.User;

            DataBinder.BindingLookupEditDataSource(lue, dtUser, tb_MyUser.UserName, tb_MyUser.Account);
        }
        /// <param name="chk">复选框</param>
        public static void BoundCheckEdit(CheckEdit chk)
        {
            // The bound value is "Y" when checked and "N" when unchecked, and a null value is
            // shown as unchecked.
            chk.Properties.AutoHeight = false;
            chk.Properties.NullStyle = StyleIndeterminate.Unchecked;
            chk.Properties.ValueChecked = "Y";
            chk.Properties.ValueUnchecked = "N";
        }
        public static void BoundCheckEdit(RepositoryItemCheckEdit lueCheck)
        {
            // Same Y/N settings as the CheckEdit overload, for check boxes used in grid cells.
            lueCheck.AutoHeight = false;
            lueCheck.NullStyle = StyleIndeterminate.Unchecked;
            lueCheck.ValueChecked = "Y";
            lueCheck.ValueUnchecked = "N";
        }
    }
}
