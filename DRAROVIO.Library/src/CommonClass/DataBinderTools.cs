/*
 * Sets up DevExpress editors on forms and grids so that they pick values from cached reference
 * tables. Each static method follows the same steps: it defines the popup columns with
 * InitializeControl, sets widths and row counts, then hands a DataTable to
 * DataBinder.BindingLookupEditDataSource with a display field and a stored value field. Most of
 * these tables come from DataDictCache.Cache. Many methods come in pairs: one for a standalone
 * LookUpEdit, whose settings live under Properties, and one for a RepositoryItemLookUpEdit used in
 * grid cells. The tree lookups, check boxes and enum combos configure their editors directly.
 */
using System;
using System.Data;
using DRAROVIO.Business;
using DevExpress.XtraEditors;
using DRAROVIO.Common;
using DevExpress.XtraEditors.Controls;
using DRAROVIO.Models;
using DRAROVIO.CodeGeneratorCore;
using DevExpress.XtraTreeList.Columns;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 给界面组件(绑定、增强)的工具类
    /// </summary>
    public class DataBinderTools : DataBinderToolBase
    {
        /// <summary>
        /// 绑定科目分类TreeListLookUpEdit编辑器
        /// </summary>
        /// <param name="lue">编辑器</param>
        /// <param name="imageList">图标列表</param>
        /// <param name="treeData">分类数据源</param>
        public static void BoundAccountItem(TreeListLookUpEdit lue, System.Windows.Forms.ImageList imageList, DataTable treeData)
        {
            // Builds the single popup column, which shows the account item name. Columns is
            // cleared before this column is added, so calling the method again on the same editor
            // does not pile up columns.
            TreeListColumn col = new TreeListColumn();
            col.Caption = "科目名称";
            col.FieldName = tb_AccountItems.ItemName;
            col.Name = "col_Popup_ItemName";
            col.Visible = true;
            col.VisibleIndex = 0;
            col.Width = 130;

            // An empty NullText makes an editor with no value show blank text. The editor displays
            // the ItemName of the selected row but stores its ItemID as the edit value.
            lue.Properties.NullText = "";
            lue.Properties.DisplayMember = tb_AccountItems.ItemName;
            lue.Properties.ValueMember = tb_AccountItems.ItemID;

            // The popup TreeList is configured directly. State images come from the passed list
            // and the summary footer is hidden. The hierarchy is formed by matching each row's
            // ParentID to another row's ItemID.
            DevExpress.XtraTreeList.TreeList treeList = lue.Properties.TreeList;
            treeList.StateImageList = imageList;
            treeList.Columns.Clear();
            treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { col });
            treeList.OptionsView.ShowSummaryFooter = false;
            treeList.KeyFieldName = tb_AccountItems.ItemID;
            treeList.ParentFieldName = tb_AccountItems.ParentID;
            // Rows whose ParentID is the empty string become top-level nodes. For example, a row
            // with ItemID "1" and ParentID "", plus a row with ItemID "101" and ParentID "1", give
            // node 101 under node 1.
            treeList.RootValue = "";
            // The tree binds a copy of treeData, so later changes to the caller's table do not
            // reach the popup, and the popup never works on the caller's table.
            treeList.DataSource = treeData.Copy();

            // Styling and image indexes are applied after DataSource is set, and ExpandAll runs
            // last. This way it acts on the nodes built from the bound data; before binding there
            // are no nodes to expand.
            DevStyle.SetTreeListSelectStyle(treeList);
            DevTreeListView.SetImageIndex(treeList, null, 1, 0);
            treeList.ExpandAll();
        }

        /// <summary>
        /// 绑定组织机构TreeListLookUpEdit编辑器
        /// </summary>
        /// <param name="lue">编辑器</param>
        /// <param name="imageList">图标列表</param>
        public static void BoundOrganization(TreeListLookUpEdit lue, System.Windows.Forms.ImageList imageList)
        {
            // Same layout as BoundAccountItem, but for groups: one GroupName column, GroupName
            // displayed and GroupCode stored.
            TreeListColumn col = new TreeListColumn();
            col.Caption = "组织机构";
            col.FieldName = tb_MyGroup.GroupName;
            col.Name = "col_Popup_GroupName";
            col.Visible = true;
            col.VisibleIndex = 0;
            col.Width = 130;

            lue.Properties.NullText = "";
            lue.Properties.DisplayMember = tb_MyGroup.GroupName;
            lue.Properties.ValueMember = tb_MyGroup.GroupCode;

            DevExpress.XtraTreeList.TreeList treeList = lue.Properties.TreeList;
            treeList.StateImageList = imageList;
            treeList.Columns.Clear();
            treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { col });
            // The data comes from the shared UserGroup cache table rather than a parameter. It is
            // copied when bound below, so the popup never holds the cached table itself.
            DataTable treeData = DataDictCache.Cache.UserGroup;

            // Each row's ParentGroupCode points at another row's GroupCode, and rows with an empty
            // ParentGroupCode are roots.
            treeList.KeyFieldName = tb_MyGroup.GroupCode;
            treeList.ParentFieldName = tb_MyGroup.ParentGroupCode;
            treeList.RootValue = "";
            treeList.DataSource = treeData.Copy();

            DevStyle.SetTreeListSelectStyle(treeList);
            DevTreeListView.SetImageIndex(treeList, null, 1, 0);
            treeList.ExpandAll();
        }

        #region 绑定LookUpEdit编辑器数据

        /// <summary>
        /// 绑定组织机构LookUpEdit编辑器数据
        /// </summary>
        /// <param name="lue">组件</param>
        [CG_LookupDataBound("绑定组织机构",CG_EditorType.LookUpEdit)]
        public static void BoundOrganization(LookUpEdit lue, bool AddNull)
        {
            // DropDownRows is set to 15 here, before InitializeControl. SetDropDownRows is still
            // called at the end, after the data is bound.
            lue.Properties.DropDownRows = 15;
            // InitializeControl takes captions and field names as parallel arrays, with caption i
            // belonging to field i. The next lines index Columns[0] and Columns[1], so two columns
            // must exist at that point or the indexing throws.
            InitializeControl(lue, new string[] { "编号", "组织机构名称" }, new string[] { tb_MyGroup.GroupCode, tb_MyGroup.GroupName });
            lue.Properties.Columns[0].Width = 80;
            lue.Properties.Columns[1].Width = 350;
            // The popup width equals the sum of the column widths: 80 + 350 = 430.
            lue.Properties.PopupWidth = 430;

            // Copying first matters when AddNull is true. The empty first row goes into the copy
            // only, so the shared UserGroup cache keeps its original rows for every other editor
            // bound from it.
            DataTable dataSource = DataDictCache.Cache.UserGroup.Copy();
            if (AddNull) DataTableTools.AddFirstEmptyRow(dataSource);
            DataBinder.BindingLookupEditDataSource(lue, dataSource, tb_MyGroup.GroupName, tb_MyGroup.GroupCode);
            SetDropDownRows(lue);

        }

        /// <summary>
        /// 绑定组织机构RepositoryItemLookUpEdit编辑器数据
        /// </summary>
        /// <param name="lue">组件</param>
        [CG_LookupDataBound("绑定组织机构", CG_EditorType.RepositoryItemLookUpEdit)]
        public static void BoundOrganization(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue)
        {
            // Grid-cell version of the organization lookup, where the repository item holds its
            // settings directly instead of under Properties. It has no empty-row option, so the
            // list holds only the copied group rows.
            lue.DropDownRows = 15;
            InitializeControl(lue, new string[] { "编号", "组织机构名称" }, new string[] { tb_MyGroup.GroupCode, tb_MyGroup.GroupName });
            lue.Columns[0].Width = 80;
            lue.Columns[1].Width = 350;
            lue.PopupWidth = 430;

            DataTable dataSource = DataDictCache.Cache.UserGroup.Copy();
            DataBinder.BindingLookupEditDataSource(lue, dataSource, tb_MyGroup.GroupName, tb_MyGroup.GroupCode);
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定用户资料LookUpEdit编辑器
        /// </summary>
        /// <param name="lue">组件</param>
        [CG_LookupDataBound("绑定用户资料", CG_EditorType.LookUpEdit)]
        public static void BoundUser(LookUpEdit lue)
        {
            // Widths of 60 + 140 give the 200-pixel popup. The list shows Account and UserName,
            // and picking a row stores its Account.
            lue.Properties.NullText = "";
            lue.Properties.DropDownRows = 15;
            InitializeControl(lue, new string[] { "帐号", "姓名" }, new string[] { "Account", "UserName" });
            lue.Properties.Columns[0].Width = 60;
            lue.Properties.Columns[1].Width = 140;
            lue.Properties.PopupWidth = 200;
            // Unlike the two-argument overload, this binds the cached User table itself rather
            // than a copy, so the editor and the cache share one table.
            DataBinder.BindingLookupEditDataSource(lue, DataDictCache.Cache.User, "UserName", "Account");
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定用户资料LookUpEdit编辑器
        /// </summary>
        /// <param name="lue">组件</param>
        [CG_LookupDataBound("绑定用户资料(第一条记录添加空行)", CG_EditorType.LookUpEdit)]
        public static void BoundUser(LookUpEdit lue, bool firstRowEmpty)
        {
            lue.Properties.NullText = "";
            lue.Properties.DropDownRows = 15;
            InitializeControl(lue, new string[] { "帐号", "姓名" }, new string[] { "Account", "UserName" });
            lue.Properties.Columns[0].Width = 60;
            lue.Properties.Columns[1].Width = 140;
            lue.Properties.PopupWidth = 200;

            // Both branches bind a copy of the cached User table. Only the true branch adds an
            // empty first row, which lets the user choose no one.
            if (firstRowEmpty)
            {
                DataTable dataSource = DataDictCache.Cache.User.Copy();
                DataTableTools.AddFirstEmptyRow(dataSource);
                DataBinder.BindingLookupEditDataSource(lue, dataSource, "UserName", "Account");
            }
            else
                DataBinder.BindingLookupEditDataSource(lue, DataDictCache.Cache.User.Copy(), "UserName", "Account");
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定公共数据字典的分类资料LookUpEdit编辑器
        /// </summary>
        /// <param name="lue">组件</param>
        [CG_LookupDataBound("绑定公共数据字典的分类资料", CG_EditorType.LookUpEdit)]
        public static void BoundCommonDataDictType(LookUpEdit lue, bool firstRowEmpty)
        {
            // Lists data dictionary categories. TypeName fills the 60-pixel first column and the
            // display text; DataType fills the second column and is the stored value.
            lue.Properties.NullText = "";
            InitializeControl(lue, new string[] { "名称", "编号" }, new string[] { "TypeName", "DataType" });
            lue.Properties.Columns[0].Width = 60;
            lue.Properties.Columns[1].Width = 140;
            lue.Properties.PopupWidth = 200;

            // As in BoundUser, the empty row is added only to a copy, so the CommonDataDictType
            // cache stays unchanged.
            if (firstRowEmpty)
            {
                DataTable dataSource = DataDictCache.Cache.CommonDataDictType.Copy();
                DataTableTools.AddFirstEmptyRow(dataSource);
                DataBinder.BindingLookupEditDataSource(lue, dataSource, "TypeName", "DataType");
            }
            else
                DataBinder.BindingLookupEditDataSource(lue, DataDictCache.Cache.CommonDataDictType.Copy(), "TypeName", "DataType");
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定自定义单据资料LookUpEdit编辑器
        /// </summary>
        /// <param name="lue">组件</param>
        public static void BoundFormTable(LookUpEdit lue)
        {
            // Columns are cleared before InitializeControl, so rebinding the same editor starts
            // from an empty column list. The two widths, 150 + 200, give the 350-pixel popup.
            lue.Properties.DropDownItemHeight = 20;
            lue.Properties.Columns.Clear();
            InitializeControl(lue, new string[] { "名称", "编号" }, new string[] { sys_BusinessTables.FormCaption, sys_BusinessTables.Table1 });
            lue.Properties.Columns[0].Width = 150;
            lue.Properties.Columns[1].Width = 200;
            lue.Properties.PopupWidth = 350;

            // Binds the BusinessTables cache table itself, without copying. FormCaption is
            // displayed and the Table1 field is the stored value.
            DataTable dataSource = DataDictCache.Cache.BusinessTables;
            DataBinder.BindingLookupEditDataSource(lue, dataSource, sys_BusinessTables.FormCaption, sys_BusinessTables.Table1);
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定数据集资料LookUpEdit编辑器
        /// </summary>
        /// <param name="lue">组件</param>
        public static void BoundDBDataSet(LookUpEdit lue)
        {
            // Same layout as BoundFormTable, but over the DataSet cache: DataSetName is displayed,
            // DBName is stored, and the popup is 150 + 200 = 350 pixels wide.
            lue.Properties.DropDownItemHeight = 20;
            lue.Properties.Columns.Clear();
            InitializeControl(lue, new string[] { "名称", "编号" }, new string[] { tb_DataSet.DataSetName, tb_DataSet.DBName });
            lue.Properties.Columns[0].Width = 150;
            lue.Properties.Columns[1].Width = 200;
            lue.Properties.PopupWidth = 350;

            // No copy is made here either, so the editor works on the cached DataSet table
            // directly.
            DataTable dataSource = DataDictCache.Cache.DataSet;
            DataBinder.BindingLookupEditDataSource(lue, dataSource, tb_DataSet.DataSetName, tb_DataSet.DBName);
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定自定义单据资料RepositoryItemLookUpEdit编辑器
        /// </summary>
        /// <param name="lue">组件</param>
        public static void BoundFormTable(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue)
        {
            // Grid-cell counterpart of BoundFormTable. It clears and rebuilds the columns but sets
            // no column or popup widths itself.
            lue.DropDownItemHeight = 20;
            lue.Columns.Clear();
            InitializeControl(lue, new string[] { "名称", "编号" }, new string[] { sys_BusinessTables.FormCaption, sys_BusinessTables.Table1 });

            DataTable dataSource = DataDictCache.Cache.BusinessTables;
            DataBinder.BindingLookupEditDataSource(lue, dataSource, sys_BusinessTables.FormCaption, sys_BusinessTables.Table1);
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定数据集资料RepositoryItemLookUpEdit编辑器
        /// </summary>
        /// <param name="lue">组件</param>
        public static void BoundDBDataSet(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue)
        {
            // Grid-cell counterpart of BoundDBDataSet, likewise without explicit widths.
            lue.DropDownItemHeight = 20;
            lue.Columns.Clear();
            InitializeControl(lue, new string[] { "名称", "编号" }, new string[] { tb_DataSet.DataSetName, tb_DataSet.DBName });

            DataTable dataSource = DataDictCache.Cache.DataSet;
            DataBinder.BindingLookupEditDataSource(lue, dataSource, tb_DataSet.DataSetName, tb_DataSet.DBName);
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定公共数据字典的分类资料RepositoryItemLookUpEdit编辑器
        /// </summary>
        /// <param name="lue">组件</param>
        [CG_LookupDataBound("绑定公共数据字典的分类资料", CG_EditorType.RepositoryItemLookUpEdit)]
        public static void BoundCommonDataDictType(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue)
        {
            // Grid version of the category lookup with the same 60 + 140 = 200 layout, bound to a
            // copy of the cache with no empty row.
            lue.NullText = "";
            InitializeControl(lue, new string[] { "名称", "编号" }, new string[] { "TypeName", "DataType" });
            lue.Columns[0].Width = 60;
            lue.Columns[1].Width = 140;
            lue.PopupWidth = 200;

            DataBinder.BindingLookupEditDataSource(lue, DataDictCache.Cache.CommonDataDictType.Copy(), "TypeName", "DataType");
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定用户资料RepositoryItemLookUpEdit编辑器
        /// </summary>
        /// <param name="lue">组件</param>
        [CG_LookupDataBound("绑定用户资料", CG_EditorType.RepositoryItemLookUpEdit)]
        public static void BoundUser(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue)
        {
            // Single-column user list: UserName is both the visible column and the display text,
            // and Account is the stored value, so the account code never appears in the popup.
            lue.Columns.Clear();
            InitializeControl(lue, new string[] { "姓名" }, new string[] { tb_MyUser.UserName });
            lue.DropDownRows = 25;
            // Binds the cached User table directly, sharing it with any other editor bound the
            // same way.
            DataTable dataSource = DataDictCache.Cache.User;
            DataBinder.BindingLookupEditDataSource(lue, dataSource, tb_MyUser.UserName, tb_MyUser.Account);
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 设置勾选组件
        /// </summary>
        /// <param name="chk">勾选组件</param>
        [CG_LookupDataBound("设置勾选组件(CheckEdit)", CG_EditorType.LookUpEdit)]
        public static void BoundCheckEdit(CheckEdit chk)
        {
            // The edit value is the string "Y" when ticked and "N" when not, so the bound field
            // must hold those strings. A null value is drawn as unchecked rather than in the grey
            // indeterminate state.
            chk.Properties.AutoHeight = false;
            chk.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            chk.Properties.ValueChecked = "Y";
            chk.Properties.ValueUnchecked = "N";
        }

        /// <summary>
        /// Grid check box for numeric flags: ticking stores the integer 1 and unticking stores 0,
        /// and null shows as unchecked. The values are ints, not the "Y"/"N" strings of
        /// BoundCheckEdit, so the field must hold numbers.
        /// </summary>
        public static void BoundCheckEx(DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chk)
        {
            chk.AutoHeight = false;
            chk.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            chk.ValueChecked = 1;
            chk.ValueUnchecked = 0;
        }

        /// <summary>
        /// 设置勾选组件
        /// </summary>
        /// <param name="lueCheck">组件</param>
        [CG_LookupDataBound("设置勾选组件(RepositoryItem)", CG_EditorType.RepositoryItemLookUpEdit)]
        public static void BoundCheckEdit(DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit lueCheck)
        {
            // Grid-cell form of BoundCheckEdit, with the same "Y"/"N" values and null drawn as
            // unchecked.
            lueCheck.AutoHeight = false;
            lueCheck.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            lueCheck.ValueChecked = "Y";
            lueCheck.ValueUnchecked = "N";
        }

        /// <summary>
        /// 绑定销售员LookUpEdit编辑器
        /// </summary>
        /// <param name="lue">组件</param>
        [CG_LookupDataBound("绑定销售员", CG_EditorType.LookUpEdit)]
        public static void BoundSales(LookUpEdit lue)
        {
            // Same single-column user list as the grid BoundUser, but bound to a copy of the User
            // cache.
            lue.Properties.Columns.Clear();
            InitializeControl(lue, new string[] { "姓名" }, new string[] { tb_MyUser.UserName });
            lue.Properties.DropDownRows = 25;
            DataTable dataSource = DataDictCache.Cache.User.Copy();
            DataBinder.BindingLookupEditDataSource(lue, dataSource, tb_MyUser.UserName, tb_MyUser.Account);
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定销售员LookUpEdit编辑器 带参数
        /// </summary>
        /// <param name="lue">组件</param>
        [CG_LookupDataBound("绑定销售员 - 带参数", CG_EditorType.LookUpEdit)]
        public static void BoundSales(LookUpEdit lue, bool AddNull)
        {
            // With AddNull true, the copy gets an empty first row ahead of the users. With false,
            // the result matches the one-argument BoundSales.
            lue.Properties.Columns.Clear();
            InitializeControl(lue, new string[] { "姓名" }, new string[] { tb_MyUser.UserName });
            lue.Properties.DropDownRows = 25;
            DataTable dataSource = DataDictCache.Cache.User.Copy();
            if (AddNull) DataTableTools.AddFirstEmptyRow(dataSource);
            DataBinder.BindingLookupEditDataSource(lue, dataSource, tb_MyUser.UserName, tb_MyUser.Account);
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定销售员RepositoryItemLookUpEdit编辑器
        /// </summary>
        /// <param name="lue">组件</param>
        [CG_LookupDataBound("绑定销售员", CG_EditorType.RepositoryItemLookUpEdit)]
        public static void BoundSales(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue)
        {
            // Grid form of BoundSales. It binds the cached User table itself and has no empty-row
            // option.
            lue.Columns.Clear();
            InitializeControl(lue, new string[] { "姓名" }, new string[] { tb_MyUser.UserName });
            lue.DropDownRows = 25;
            DataTable dataSource = DataDictCache.Cache.User;
            DataBinder.BindingLookupEditDataSource(lue, dataSource, tb_MyUser.UserName, tb_MyUser.Account);
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定班次编辑器
        /// </summary>
        /// <param name="lue">LookUpEdit</param>
        public static void BoundWorkType(LookUpEdit lue)
        {
            // Work shift list where TypeName is both the display member and the value member. The
            // stored value is therefore the shift name text, not an ID.
            lue.Properties.Columns.Clear();
            InitializeControl(lue, new string[] { "班次" }, new string[] { "TypeName" });
            lue.Properties.DropDownRows = 25;
            DataTable dataSource = DataDictCache.Cache.vw_WorkType.Copy();
            DataBinder.BindingLookupEditDataSource(lue, dataSource, "TypeName", "TypeName");
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定班次编辑器
        /// </summary>
        /// <param name="lue">RepositoryItemLookUpEdit</param>
        public static void BoundWorkType(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue)
        {
            // Grid form of BoundWorkType, with the same name-as-value binding over a copy of
            // vw_WorkType.
            lue.Columns.Clear();
            InitializeControl(lue, new string[] { "班次" }, new string[] { "TypeName" });
            lue.DropDownRows = 25;
            DataTable dataSource = DataDictCache.Cache.vw_WorkType.Copy();
            DataBinder.BindingLookupEditDataSource(lue, dataSource, "TypeName", "TypeName");
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定单据状态编辑器
        /// </summary>
        /// <param name="lue">RepositoryItemLookUpEdit</param>
        public static void BoundSOStatus(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue)
        {
            // Status list from a copy of vw_SOStatus. The column and display text use TypeName,
            // but the stored value is TypeID, so the grid field must hold the ID.
            lue.Columns.Clear();
            InitializeControl(lue, new string[] { "状态" }, new string[] { "TypeName" });
            lue.DropDownRows = 25;
            DataTable dataSource = DataDictCache.Cache.vw_SOStatus.Copy();
            DataBinder.BindingLookupEditDataSource(lue, dataSource, "TypeName", "TypeID");
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 绑定采购类型编辑器
        /// </summary>
        /// <param name="lue">RepositoryItemLookUpEdit</param>
        public static void BoundPOStatus(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue)
        {
            // Same pattern as BoundSOStatus, over a copy of vw_POType: TypeName is shown and
            // TypeID is stored.
            lue.Columns.Clear();
            InitializeControl(lue, new string[] { "类型" }, new string[] { "TypeName" });
            lue.DropDownRows = 25;
            DataTable dataSource = DataDictCache.Cache.vw_POType.Copy();
            DataBinder.BindingLookupEditDataSource(lue, dataSource, "TypeName", "TypeID");
            SetDropDownRows(lue);
        }

        /// <summary>
        /// 根据枚举绑定ItemComboBox编辑器
        /// </summary>
        /// <param name="combo">编辑器</param>
        /// <param name="enumType">枚举类型</param>
        public static void BoundEnum(DevExpress.XtraEditors.Repository.RepositoryItemComboBox combo, Type enumType)
        {
            // Enum.GetNames yields the member names as strings, so the combo items and its edit
            // value are names, not the enum's numeric values. Clearing first means earlier items
            // are replaced rather than appended to.
            string[] arr = System.Enum.GetNames(enumType);
            combo.Items.Clear();
            combo.Items.AddRange(arr);
        }

        /// <summary>
        /// 根据枚举绑定ItemComboBox编辑器
        /// </summary>
        /// <param name="combo">编辑器</param>
        /// <param name="enumType">枚举类型</param>
        /// <param name="AddEmptyItem">是否添加空行</param>
        public static void BoundEnum(DevExpress.XtraEditors.Repository.RepositoryItemComboBox combo, Type enumType, bool AddEmptyItem)
        {
            string[] arr = System.Enum.GetNames(enumType);
            combo.Items.Clear();
            combo.Items.AddRange(arr);

            // The blank item is inserted at index 0 after the names are added. For an enum with
            // members A and B, the list becomes "", "A", "B".
            if (AddEmptyItem)
            {
                combo.Items.Insert(0, "");
            }
        }

        /// <summary>
        /// 根据枚举绑定Combo编辑器
        /// </summary>
        /// <param name="combo">编辑器</param>
        /// <param name="enumType">枚举类型</param>
        public static void BoundEnum(DevExpress.XtraEditors.ComboBoxEdit combo, Type enumType)
        {
            // Same as the repository overload, except the items sit under the editor's Properties.
            string[] arr = System.Enum.GetNames(enumType);
            combo.Properties.Items.Clear();
            combo.Properties.Items.AddRange(arr);
        }

        /// <summary>
        /// 根据枚举绑定ItemComboBox编辑器
        /// </summary>
        /// <param name="combo">编辑器</param>
        /// <param name="enumType">枚举类型</param>
        /// <param name="AddEmptyItem">是否添加空行</param>
        public static void BoundEnum(DevExpress.XtraEditors.ComboBoxEdit combo, Type enumType, bool AddEmptyItem)
        {
            string[] arr = System.Enum.GetNames(enumType);
            combo.Properties.Items.Clear();
            combo.Properties.Items.AddRange(arr);

            if (AddEmptyItem)
            {
                // The blank entry goes first, ahead of the enum names.
                combo.Properties.Items.Insert(0, "");
            }
        }
        /// <summary>
        /// 绑定单据字头名称编辑器
        /// </summary>
        /// <param name="lue">编辑器</param>
        /// <param name="AddNull">是否添加空行</param>
        public static void BoundBusinessTables(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue, bool AddNull)
        {
            // Shows DocCode and FormCaption in columns of 40 + 100 = 140 pixels. FormCaption is
            // displayed and DocCode is stored.
            lue.Columns.Clear();
            InitializeControl(lue, new string[] { "编号", "单据名称" }, new string[] { "DocCode", "FormCaption" });
            lue.Columns[0].Width = 40;
            lue.Columns[1].Width = 100;
            lue.PopupWidth = 140;

            // Copying before the optional empty row keeps the BusinessTables cache free of the
            // blank row.
            DataTable dataSource = DataDictCache.Cache.BusinessTables.Copy();
            if (AddNull) DataTableTools.AddFirstEmptyRow(dataSource);
            DataBinder.BindingLookupEditDataSource(lue, dataSource, "FormCaption", "DocCode");
        }
        /// <summary>
        /// 绑定单据字头名称编辑器
        /// </summary>
        /// <param name="lue">编辑器</param>
        /// <param name="dataSource">绑定的数据源</param>
        public static void BoundBusinessTables(DevExpress.XtraEditors.LookUpEdit lue, DataTable dataSource)
        {
            // Binds the table the caller passes, without copying, so that table must contain
            // FormName and DocCode columns. FormName is shown and DocCode is stored.
            lue.Properties.Columns.Clear();
            InitializeControl(lue, new string[] { "单据名称" }, new string[] { "FormName" });
            lue.Properties.Columns[0].Width = 140;
            lue.Properties.PopupWidth = 140;
            DataBinder.BindingLookupEditDataSource(lue, dataSource, "FormName", "DocCode");
        }
        /// <summary>
        /// 绑定单据字头名称编辑器
        /// </summary>
        /// <param name="lue">编辑器</param>
        /// <param name="AddNull">是否添加空行</param>
        public static void BoundBusinessTables(DevExpress.XtraEditors.LookUpEdit lue, bool AddNull)
        {
            // Standalone form of the repository overload, with the same 40 + 100 = 140 layout,
            // fields, display member and value member; only the first column's caption differs.
            lue.Properties.Columns.Clear();
            InitializeControl(lue, new string[] { "单据字头", "单据名称" }, new string[] { "DocCode", "FormCaption" });
            lue.Properties.Columns[0].Width = 40;
            lue.Properties.Columns[1].Width = 100;
            lue.Properties.PopupWidth = 140;

            DataTable dataSource = DataDictCache.Cache.BusinessTables.Copy();
            if (AddNull) DataTableTools.AddFirstEmptyRow(dataSource);
            DataBinder.BindingLookupEditDataSource(lue, dataSource, "FormCaption", "DocCode");
        }
        #endregion
    }
}
