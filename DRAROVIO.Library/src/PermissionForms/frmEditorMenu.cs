/*
 * Edits one menu record and its action permissions in a modal dialog. Execute builds the form,
 * InitEditor fills the fields from the focused tree node, and the Load handler then binds the
 * module list and filters the parent-menu list. On OK, ValidateInput checks the input,
 * ActionCreateCustomNameData syncs the custom action captions, FillRow writes the fields into a
 * new or existing row of the shared menu table, and Changed reports this back to Execute's caller.
 * The static Action helpers lay out and read one check box per action value, treating a menu's
 * Actions field as a bitmask.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Library.UserControls;
using DRAROVIO.Models;

namespace DRAROVIO.Library.PermissionForms
{
    /// <summary>
    /// 菜单编辑器
    /// </summary>
    public partial class frmEditorMenu : frmEditorBase
    {
        private UpdateType _UpdateType;
        private DataTable _MenuPicker;
        private DataTable _MenuData;
        private TreeListNode _FocusedNode;
        private RoleActionsView _RoleActionsView;
        /// <summary>
        /// Set only by a successful OK; Execute returns it so the caller knows the menu table was
        /// edited.
        /// </summary>
        private bool Changed;

        /// <summary>
        /// 构造函数
        /// </summary>
        private frmEditorMenu()
        {
            InitializeComponent();
        }

        private void frmMenuEditor_Load(object sender, EventArgs e)
        {
            _MenuPicker = new bllPermission().GetMenuPicker();

            txtModuleID.Properties.DisplayMember = sys_ModuleFileList.ModuleName;
            txtModuleID.Properties.ValueMember = sys_ModuleFileList.ModuleID;
            txtModuleID.Properties.DataSource = new bllPermission().GetModuleData();
            OnModuleIDChanged();
        }
        /// <summary>
        /// 执行打开编辑器
        /// </summary>
        /// <param name="roleActionsView"></param>
        /// <param name="updateType"></param>
        /// <param name="focusedNode"></param>
        /// <returns></returns>
        public static bool Execute(RoleActionsView roleActionsView,
                                   UpdateType updateType,
                                   TreeListNode focusedNode)
        {
            // The constructor is private, so this is the way the form gets created; the
            // initializer sets the fields InitEditor reads before it is called.
            frmEditorMenu frmEditorMenu = new frmEditorMenu
            {
                _MenuData = roleActionsView.MenuData,
                _RoleActionsView = roleActionsView,
                _FocusedNode = focusedNode
            };


            frmEditorMenu.InitEditor(updateType, focusedNode);
            // Load fires inside ShowDialog, so frmMenuEditor_Load runs after InitEditor has
            // already set the editor values.
            frmEditorMenu.ShowDialog();

            return frmEditorMenu.Changed;
        }

        /// <summary>
        /// 初始化编辑器
        /// </summary>
        /// <param name="updateType"></param>
        /// <param name="focusedNode"></param>
        public void InitEditor(UpdateType updateType, TreeListNode focusedNode)
        {
            this._UpdateType = updateType;

            // rv stays null when no node is focused; the Modify path in BindingEditors reads rv
            // without a null check.
            DataRowView rv = focusedNode == null ? null : (DataRowView)focusedNode.TreeList.GetDataRecordByNode(focusedNode);

            // Creates one unchecked check box per nonzero action value before any menu's actions
            // are applied.
            ActionInitPanel(this.pcActions, this._RoleActionsView.ActionsData);
            if (rv != null)
            {
                ActionShowMenuFuns(this.pcActions, rv.Row, _RoleActionsView.ActionCustomNameData);
                // ActionShowMenuFuns disables unchecked boxes; re-enabling all of them lets the
                // user grant actions the menu does not have yet.
                foreach (Control c in this.pcActions.Controls) c.Enabled = true;
            }

            if (updateType == UpdateType.Add)
            {
                // Index 1 is the "ModuleMenu" entry; index 0 is the blank item.
                this.txtMenuType.SelectedIndex = 1; // Default MenuType
                if (focusedNode != null)
                {
                    // Presets module and parent from the focused node, so a new menu is added
                    // under that node.
                    this.txtModuleID.EditValue = rv.Row[tb_MyMenu.ModuleID];
                    this.txtParentMenuName.EditValue = rv.Row[tb_MyMenu.MenuName];
                }
            }
            else
            {
                this.BindingEditors(rv);

                // When not adding, module and parent are locked and only the other fields can
                // change.
                this.txtParentMenuName.Enabled = false;
                this.txtModuleID.Enabled = false;
            }

            // Only Add and Modify leave the fields, actions and OK editable; any other update type
            // shows the record read-only with Cancel as the way out.
            bool b = (updateType == UpdateType.Add || updateType == UpdateType.Modify);
            this.panelControl1.Enabled = b;
            this.pcActions.Enabled = b;
            this.btnOK.Enabled = b;
            this.btnCancel.Enabled = true;
        }

        /// <summary>
        /// 资料绑定编辑器
        /// </summary>
        /// <param name="rv"></param>
        private void BindingEditors(DataRowView rv)
        {
            this.txtFormNamespace.Text = ConvertEx.ToString(rv.Row[tb_MyMenu.FormNamespace]);
            this.txtMenuCaption.Text = ConvertEx.ToString(rv.Row[tb_MyMenu.MenuCaption]);
            this.txtMenuName.Text = ConvertEx.ToString(rv.Row[tb_MyMenu.MenuName]);
            // Maps the stored type name back to a combo entry, e.g. "Report" selects index 4.
            this.txtMenuType.SelectedIndex = this.GetIndex(ConvertEx.ToString(rv.Row[tb_MyMenu.MenuType]));
            this.txtModuleID.EditValue = ConvertEx.ToString(rv.Row[tb_MyMenu.ModuleID]);
            this.txtParameters.Text = ConvertEx.ToString(rv.Row[tb_MyMenu.Parameters]);
            this.txtParentMenuName.EditValue = ConvertEx.ToString(rv.Row[tb_MyMenu.ParentMenuName]);
        }

        /// <summary>
        /// 根据菜单类型返回当前ComboBox的索引
        /// </summary>
        /// <param name="menuType"></param>
        /// <returns></returns>
        private int GetIndex(string menuType)
        {
            // Empty or whitespace-only types map to the blank entry at index 0.
            if (menuType.Trim() == "")
            {
                return 0;
            }
            for (int i = 0; i < this.txtMenuType.Properties.Items.Count; i++)
            {
                // Substring match, so the first item containing menuType wins; a type found in no
                // item also falls back to 0.
                if (this.txtMenuType.Properties.Items[i].ToString().IndexOf(menuType) >= 0)
                {
                    return i;
                }
            }
            return 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!this.ValidateInput())
            {
                return;
            }

            DataRow current = null;

            if (this._UpdateType == UpdateType.Add)
            {
                // The new row is added to the table before FillRow fills it.
                current = this._MenuData.NewRow();
                _MenuData.Rows.Add(current);
            }

            if (this._UpdateType == UpdateType.Modify)
            {
                // Modify writes back into the row that sits behind the focused tree node.
                current = ((DataRowView)this._FocusedNode.TreeList.GetDataRecordByNode(this._FocusedNode)).Row;
            }

            // Uses the menu name from the text box, so custom captions are stored under the name
            // being saved.
            ActionCreateCustomNameData(this.pcActions, this.txtMenuName.Text, this._RoleActionsView.ActionCustomNameData);

            // current stays null for update types other than Add and Modify, in which case no row
            // is written.
            if (current != null)
            {
                this.FillRow(current);
            }

            this.Changed = true;

            this.Close();
        }

        private void FillRow(DataRow current)
        {
            // Stamps the row with the logged-in user's dataset.
            current[tb_MyMenu.DataSetID] = Loginer.CurrentUser.DBID;
            current[tb_MyMenu.FormNamespace] = this.txtFormNamespace.Text;
            current[tb_MyMenu.MenuCaption] = this.txtMenuCaption.Text;
            current[tb_MyMenu.MenuName] = this.txtMenuName.Text;
            int dashIndex = this.txtMenuType.Text.IndexOf("-");
            // Keeps only the text before " - ": for "DataForm - 数据窗体菜单" the dash is at 9,
            // Substring(0, 8) gives "DataForm". With no dash (the blank item) the trimmed text is
            // stored.
            current[tb_MyMenu.MenuType] = dashIndex > 0 ? this.txtMenuType.Text.Substring(0, dashIndex - 1).Trim() : this.txtMenuType.Text.Trim();
            current[tb_MyMenu.ModuleID] = this.txtModuleID.EditValue;
            current[tb_MyMenu.Parameters] = this.txtParameters.Text;
            current[tb_MyMenu.ParentMenuName] = this.txtParentMenuName.EditValue;
            // Stores the sum of the checked action values as the menu's Actions.
            current[tb_MyMenu.Actions] = ActionGetValue(this.pcActions);
        }

        private bool ValidateInput()
        {
            // Only an exactly empty text is rejected here.
            if (this.txtMenuName.Text == "")
            {
                Msg.Warning("菜单名称不能为空！");
                this.txtMenuName.Focus();
                return false;
            }
            if (this.txtMenuCaption.Text == "")
            {
                Msg.Warning("菜单的标题不能为空！");
                this.txtMenuCaption.Focus();
                return false;
            }
            // The update type is passed to the duplicate check done by RoleActionsView.
            if (RoleActionsView.IsExistsInCache(this._MenuData, this.txtMenuName.Text, tb_MyMenu.MenuName, this._UpdateType))
            {
                Msg.Warning("菜单名称已经存在！");
                this.txtMenuName.Focus();
                return false;
            }
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtModuleID_EditValueChanged(object sender, EventArgs e)
        {
            OnModuleIDChanged();
        }

        private void OnModuleIDChanged()
        {
            // Does nothing until both the menu table and a module are available.
            if (this._MenuData != null && this.txtModuleID.EditValue != null)
            {
                // Works on a copy so the placeholder row below never enters the shared menu table.
                DataTable menuData = this._MenuData.Copy();

                // Placeholder with an empty MenuName, offered as the top-level choice; picking it
                // sets the parent to "".
                DataRow row = menuData.NewRow();
                row[tb_MyMenu.MenuName] = "";
                row[tb_MyMenu.MenuCaption] = "<顶级菜单>";
                menuData.Rows.InsertAt(row, 0);

                // For module 3 the filter is "ModuleID=3 or MenuName=''", keeping that module's
                // menus plus the placeholder.
                menuData.DefaultView.RowFilter = "ModuleID=" + txtModuleID.EditValue.ToString() + " or MenuName=''";
                this.txtParentMenuName.Properties.DisplayMember = tb_MyMenu.MenuCaption;
                this.txtParentMenuName.Properties.ValueMember = tb_MyMenu.MenuName;
                this.txtParentMenuName.Properties.DataSource = menuData.DefaultView;

            }

        }

        #region Help Methods

        /// <summary>
        /// 初始化面板中的所有CheckEdit控件
        /// </summary>
        /// <param name="pcActions"></param>
        /// <param name="actionData"></param>
        public static void ActionInitPanel(PanelControl pcActions, DataTable actionData)
        {
            // After 14 boxes (indexRow exceeds 13) layout starts a new column at the top.
            const int maxRow = 13;
            int top = 3;
            int left = 2;
            int indexRow = 0;
            pcActions.BeginInit();
            foreach (DataRow row in actionData.Rows)
            {
                int val = ConvertEx.ToInt(row[tb_MyActions.ActionValue]);

                // Actions with value 0 get no check box.
                if (val != 0)
                {
                    ucCheckEdit ucCheckEdit = new ucCheckEdit();
                    ucCheckEdit.Name = "ucCheckEdit_" + val.ToString();
                    ucCheckEdit.IsChecked = false;
                    ucCheckEdit.Location = new System.Drawing.Point(left, top);
                    ucCheckEdit.MaximumSize = new System.Drawing.Size(2333, 21);
                    ucCheckEdit.MinimumSize = new System.Drawing.Size(29, 21);
                    ucCheckEdit.Size = new System.Drawing.Size(88, 21);
                    ucCheckEdit.TabIndex = 0;
                    ucCheckEdit.CheckText = ConvertEx.ToString(row[tb_MyActions.ActionName]);
                    // The action row is kept in Tag; the other helpers read ActionValue and
                    // ActionName from it.
                    ucCheckEdit.Tag = row;
                    pcActions.Controls.Add(ucCheckEdit);

                    // Rows are 23 pixels apart, so a column runs from top 3 to 302.
                    top += 23;
                    indexRow++;
                    if (indexRow > maxRow)
                    {
                        // The next column moves right by the box width less 8, e.g. 88 - 8 = 80
                        // pixels.
                        left += ucCheckEdit.Width - 8;
                        top = 3;
                        indexRow = 0;
                    }
                }
            }
            pcActions.EndInit();
        }

        /// <summary>
        /// 根据Menu资料和CustomName资料，显示菜单功能
        /// </summary>
        /// <param name="pcActions"></param>
        /// <param name="rowMenuData"></param>
        /// <param name="actionCustomNameData"></param>
        public static void ActionShowMenuFuns(PanelControl pcActions, DataRow rowMenuData, DataTable actionCustomNameData)
        {
            int val = ConvertEx.ToInt(rowMenuData[tb_MyMenu.Actions]);
            string menuName = ConvertEx.ToString(rowMenuData[tb_MyMenu.MenuName]);
            int tagValue;
            DataRow row;
            foreach (Control c in pcActions.Controls)
            {
                if (c is ucCheckEdit)
                {
                    row = c.Tag as DataRow;
                    // A box is checked and enabled only when all bits of its value are set in the
                    // menu's Actions: with Actions 5, value 4 gives 4 & 5 = 4 (checked) and value
                    // 2 gives 0 (unchecked).
                    tagValue = ConvertEx.ToInt(row[tb_MyActions.ActionValue]);

                    (c as ucCheckEdit).IsChecked = ((tagValue & val) == tagValue);
                    (c as ucCheckEdit).Enabled = ((tagValue & val) == tagValue);

                    // Quotes in the menu name are doubled for the DataTable filter syntax.
                    string strFilter = "MenuName='" + menuName.Replace("'", "''") + "' and TagValue=" + tagValue.ToString();
                    DataRow[] customRow = actionCustomNameData.Select(strFilter);
                    // A custom caption for this menu and action replaces the default action name;
                    // otherwise the default is restored.
                    if (customRow.Length > 0)
                    {
                        (c as ucCheckEdit).CheckText = ConvertEx.ToString(customRow[0][tb_MyFormTagName.TagName]);
                    }
                    else
                    {
                        (c as ucCheckEdit).CheckText = ConvertEx.ToString(row[tb_MyActions.ActionName]);
                    }
                }
            }
        }

        /// <summary>
        /// 检查Action Panel里的所有ucCheckEdit控件，获取权限功能键值
        /// </summary>
        /// <param name="pcActions"></param>
        /// <returns></returns>
        public static int ActionGetValue(PanelControl pcActions)
        {
            int actionValues = 0;
            int tagValue = 0;
            foreach (Control c in pcActions.Controls)
            {
                if (c is ucCheckEdit && (c as ucCheckEdit).IsChecked)
                {
                    tagValue = ConvertEx.ToInt((c.Tag as DataRow)[tb_MyActions.ActionValue]);
                    // Values are added, not ORed, so the result equals the bitmask only when the
                    // checked values share no bits; with none checked it is 0.
                    actionValues += tagValue;
                }
            }
            return actionValues;
        }

        /// <summary>
        /// 检查Action Panel里的所有ucCheckEdit控件
        /// <para>若CheckText与资料库的ActionName不同更新到自定义名称资料</para>
        /// <para>若CheckText与资料库的ActionName相同则删除对应的自定义名称资料</para>
        /// </summary>
        /// <param name="pcActions"></param>
        /// <param name="menuName"></param>
        /// <param name="actionCustomNameData"></param>
        public static void ActionCreateCustomNameData(PanelControl pcActions, string menuName,
                                                      DataTable actionCustomNameData)
        {
            int actionValues = 0;
            int tagValue = 0;
            ucCheckEdit c;
            DataRow row;
            string strFilter;
            foreach (Control cx in pcActions.Controls)
            {
                if (cx is ucCheckEdit)
                {
                    c = cx as ucCheckEdit;
                    row = c.Tag as DataRow;
                    tagValue = ConvertEx.ToInt(row[tb_MyActions.ActionValue]);
                    if (c.IsChecked)
                    {
                        actionValues += tagValue;
                    }

                    // Custom captions are keyed by dataset, menu name and action value; a null
                    // menu name is treated as empty.
                    strFilter = "DataSetID='" + Loginer.CurrentUser.DBID + "' AND MenuName='" + (menuName ?? "").Replace("'", "''") + "' and TagValue=" + tagValue.ToString();
                    DataRow[] customRow = actionCustomNameData.Select(strFilter);
                    if (customRow.Length > 0)
                    {
                        string dbCustomName = ConvertEx.ToString(customRow[0][tb_MyFormTagName.TagName]);
                        // Case-insensitive compare, so a change in letter case alone does not
                        // update the stored caption.
                        if (c.IsChecked && dbCustomName.ToUpper() != c.CheckText.ToUpper())
                        {
                            customRow[0][tb_MyFormTagName.TagName] = c.CheckText;
                        }

                        if (!c.IsChecked)
                        {
                            // Unchecking an action removes its custom caption; Delete marks
                            // existing rows for deletion and drops rows added but not yet
                            // accepted.
                            customRow[0].Delete();
                        }
                    }
                    else
                    {
                        // A new caption row is added only when the text differs from the default
                        // action name, whether or not the box is checked.
                        if (ConvertEx.ToString(row[tb_MyActions.ActionName]).ToUpper() != c.CheckText.ToUpper())
                        {
                            DataRow newRow = actionCustomNameData.NewRow();

                            newRow[tb_MyFormTagName.DataSetID] = Loginer.CurrentUser.DBID;
                            newRow[tb_MyFormTagName.MenuName] = menuName;
                            newRow[tb_MyFormTagName.TagValue] = tagValue;
                            newRow[tb_MyFormTagName.TagName] = c.CheckText;

                            actionCustomNameData.Rows.Add(newRow);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
