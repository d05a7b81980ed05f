/*
 * Sets up DevExpress editors for data binding. Check editors store the strings "Y" and "N", and
 * lookup editors have their dropdown columns rebuilt from parallel caption and field-name arrays.
 * Dropdown height is sized from the row count of a bound DataTable. The transfer-document-type
 * binders show the order these steps take: rebuild the columns, take the cached DataTable, bind it
 * with TypeName and TypeID through DataBinder, then size the dropdown. Most steps exist once for a
 * standalone LookUpEdit and once for a grid repository item.
 */
using DevExpress.XtraEditors.Repository;
using DRAROVIO.CodeGeneratorCore;
using DRAROVIO.Common;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Data;
using System;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// Every member is static, and the helpers are protected so that derived binder classes can
    /// reuse them.
    /// </summary>
    public class DataBinderToolBase
    {
        #region 勾选控件绑定
        /// <summary>
        /// 设置勾选控件的值
        /// </summary>
        [CG_LookupDataBound("设置勾选组件(CheckEdit)", CG_EditorType.CheckEdit)]
        public static void BoundCheckEdit(CheckEdit chk)
        {
            chk.Properties.AutoHeight = false;
            // A null field value shows as unchecked instead of the indeterminate state.
            chk.Properties.NullStyle = StyleIndeterminate.Unchecked;
            // The bound column receives the string "Y" when checked and "N" when unchecked, not a
            // boolean.
            chk.Properties.ValueChecked = "Y";
            chk.Properties.ValueUnchecked = "N";
        }
        /// <summary>
        /// 设置勾选控件的值
        /// </summary>
        [CG_LookupDataBound("设置勾选组件(RepositoryItem)", CG_EditorType.RepositoryItem)]
        public static void BoundCheckEdit(RepositoryItemCheckEdit lueCheck)
        {
            lueCheck.AutoHeight = false;
            lueCheck.NullStyle = StyleIndeterminate.Unchecked;
            lueCheck.ValueChecked = "Y";
            lueCheck.ValueUnchecked = "N";
        }
        #endregion

        #region 初始化控件
        /// <summary>
        /// 初始化下拉编辑框控件
        /// </summary>
        protected static void InitializeControl(LookUpEdit lue, string[] Names, string[] FileNames)
        {
            try
            {

                lue.Properties.Columns.Clear();
                lue.Properties.NullText = "";
                // For a DataTable source, SetDropDownRows later replaces this starting value of
                // 25.
                lue.Properties.DropDownRows = 25;
                if (lue.Properties.Columns.Count == 0)
                {
                    // Names and FileNames are parallel, so Names[i] becomes the caption for
                    // FileNames[i]. Extra FileNames are ignored. A shorter FileNames throws once
                    // it runs out, and the columns added before that point stay.
                    for (int i = 0; i < Names.Length; i++)
                    {
                        LookUpColumnInfo col = new LookUpColumnInfo();
                        col.Caption = Names[i];
                        col.FieldName = FileNames[i];
                        lue.Properties.Columns.Add(col);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are shown as a warning and not rethrown, so the caller carries on with
                // whatever columns were added.
                Msg.Warning(e.Message);
            }
        }
        /// <summary>
        /// 初始化下拉选组件控件
        /// </summary>
        protected static void InitializeControl(RepositoryItemLookUpEdit lue, string[] Names, string[] FileNames)
        {
            try
            {

                lue.Columns.Clear();
                lue.NullText = "";
                if (lue.Columns.Count == 0)
                {
                    // Same pairing rule as the LookUpEdit overload: captions and field names are
                    // matched by index.
                    for (int i = 0; i < Names.Length; i++)
                    {
                        LookUpColumnInfo col = new LookUpColumnInfo();
                        col.Caption = Names[i];
                        col.FieldName = FileNames[i];
                        lue.Columns.Add(col);
                    }
                }
            }
            catch (Exception e)
            {
                Msg.Warning(e.Message);
            }
        }
        /// <summary>
        /// 初始化搜索选择控件
        /// </summary>
        protected static void InitializeControl(RepositoryItemSearchLookUpEdit lue, string[] Cations, string[] FileName)
        {
            try
            {
                lue.View.Columns.Clear();
                lue.NullText = "";
                if (lue.View.Columns.Count == 0)
                {
                    for (int i = 0; i < Cations.Length; i++)
                    {
                        GridColumn col = lue.View.Columns.Add();
                        col.Caption = Cations[i];
                        col.FieldName = FileName[i];
                        // After Add, the count already includes the new column, so the indices run
                        // 1, 2, 3 and the columns appear in array order.
                        col.VisibleIndex = lue.View.Columns.Count;
                    }
                }
            }
            catch (Exception e)
            {
                Msg.Warning(e.Message);
            }
        }
        #endregion
        #region 设置下拉选框行数
        /// <summary>
        ///  设置下拉行数
        /// </summary>
        protected static void SetDropDownRows(LookUpEdit lue)
        {
            // Only DataTable sources are sized; any other source keeps its current DropDownRows.
            if (lue.Properties.DataSource is DataTable)
            {
                int count = (lue.Properties.DataSource as DataTable).Rows.Count;
                // One row is added on top of the count: 5 rows give 6 visible rows, and 20 or more
                // rows give 21.
                if (count < 20)
                {
                    lue.Properties.DropDownRows = count + 1;
                }
                else
                {
                    lue.Properties.DropDownRows = 21;
                }
            }
        }
        /// <summary>
        /// 设置下拉行数
        /// </summary>
        protected static void SetDropDownRows(RepositoryItemLookUpEdit lue)
        {
            if (lue.DataSource is DataTable)
            {
                int count = (lue.DataSource as DataTable).Rows.Count;
                // Unlike the LookUpEdit overload, this one adds no extra row: 5 rows give 5, an
                // empty table gives 0, and the cap is 20.
                if (count < 20)
                {
                    lue.DropDownRows = count;
                }
                else
                {
                    lue.DropDownRows = 20;
                }
            }
        }
        #endregion

        /// <summary>
        /// 绑定调拨单类型
        /// </summary>
        public static void BoundTransferDocType(RepositoryItemLookUpEdit lue)
        {
            lue.Columns.Clear();
            InitializeControl(lue, new string[] { "调拨类型" }, new string[] { "TypeName" });
            // The rows come from the shared dictionary cache, not from a fresh query.
            DataTable dt = Business.DataDictCache.Cache.vw_TransferDocType;
            DataBinder.BindingLookupEditDataSource(lue, dt, "TypeName", "TypeID");
            // This must run after binding, because the sizing reads the DataSource that the
            // binding sets.
            SetDropDownRows(lue);
        }
        /// <summary>
        /// 绑定调拨单类型
        /// </summary>
        public static void BoundTransferDocType(LookUpEdit lue)
        {
            lue.Properties.Columns.Clear();
            InitializeControl(lue, new string[] { "调拨类型" }, new string[] { "TypeName" });
            DataTable dt = Business.DataDictCache.Cache.vw_TransferDocType;
            DataBinder.BindingLookupEditDataSource(lue, dt, "TypeName", "TypeID");
            // Same sequence as the repository overload, but here the dropdown gets one extra row
            // and a cap of 21.
            SetDropDownRows(lue);
        }
    }
}
