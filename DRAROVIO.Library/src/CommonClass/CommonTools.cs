/*
 * Static helpers for forms built on DevExpress editors and DataTables. They convert between short
 * and full InfoID strings, copy row values by column name, and join a key column into one string.
 * Others clear or validate editors, write values through a control's first data binding, bind
 * editors to table columns by a name prefix, and turn editing on or off across a control tree. The
 * binding and access helpers walk child controls recursively, and validation marks a failing
 * editor with error text that is cleared on its next value change.
 */
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;
using DRAROVIO.Common;
using DRAROVIO.Core;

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
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DRAROVIO.Library.CommonClass
{
    public class CommonTools
    {
        /// <param name="SimpleInfoID">简单数字表达的InfoID</param>
        /// <returns>显示/打印的InfoID</returns>
        public static string InfoID_GetFullInfoID(string SimpleInfoID)
        {
            // Strings longer than six characters come back unchanged; shorter ones are zero-padded
            // on the left to six and prefixed with "A", so "123" gives "A000123" and "123456"
            // gives "A123456". A null argument throws when Length is read.
            if (SimpleInfoID.Length > 6)
            {
                return SimpleInfoID;
            }
            else
            {
                return "A" + SimpleInfoID.PadLeft(6, '0');
            }
        }

        public static string InfoID_GetSimpleInfoID(string InfoID)
        {
            // The pattern takes the first number starting with a nonzero digit, with optional dot
            // and decimals, so letters and leading zeros are skipped: "A000123" gives "123",
            // "A0012.50" gives "12.50", and a string with no nonzero digit gives null.
            Regex regex = new Regex("[1-9]\\d*(\\.\\d*)?");

            MatchCollection Mc = regex.Matches(InfoID);

            if (Mc.Count > 0)
            {
                return Mc[0].Value;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 替换两行的数值
        /// </summary>
        public static void ReplaceDataRowChanges(DataRow sourceRow, DataRow destRow)
        {
            {
                // Only columns that exist by name in the destination are copied; destination
                // columns missing from the source keep their values, and the source row is not
                // changed.
                for (int i = 0; i <= sourceRow.Table.Columns.Count - 1; i++)
                {
                    string colName = sourceRow.Table.Columns[i].ColumnName;
                    if (destRow.Table.Columns.IndexOf(colName) >= 0)
                    {
                        destRow[colName] = sourceRow[colName];
                    }
                }
            }
        }

        public static string GetKeys(DataTable dt, string keyField, char seprator)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow dr in dt.Rows)
            {
                // The separator goes before every value but the first, so keys 1, 2 and 3 with ','
                // give "1,2,3"; an empty table gives an empty string.
                sb.Append((sb.Length == 0 ? "" : seprator.ToString() )+ dr[keyField].ToString());
            }

            return sb.ToString();
        }

        public static void ClearContainerEditorText(Control container)
        {
            // Only direct children are cleared; editors inside nested panels keep their values.
            for (int i = 0; i < container.Controls.Count; i++)
            {
                if (container.Controls[i] is BaseEdit)
                {
                    (container.Controls[i] as BaseEdit).EditValue = null;
                }
                else if (container.Controls[i] is TextBoxBase)
                {
                    (container.Controls[i] as TextBoxBase).Clear();
                }
            }
        }

        /// <summary>
        /// Rule for numeric values in IsNotEmpBaseEdit; 不判断 skips the numeric test.
        /// </summary>
        public enum IntRuler
        {
            不判断 = 0,
            大于0,
            小于0,
            不能等于0,
        };

        /// <summary>
        /// Hidden editors always pass. An int or decimal value is first tested against Ruler;
        /// failing sets ErrorText, even when empty, and returns false. A value that passes, or is
        /// not numeric, must then be non-empty as text, with the error shown only when ErrorText is
        /// given. Example: decimal 0 with the default 大于0 fails, since 0 &gt; 0 is false; -5 with
        /// 不能等于0 passes and goes on to the text check.
        /// </summary>
        public static bool IsNotEmpBaseEdit(BaseEdit edit, string ErrorText = "", IntRuler Ruler = IntRuler.大于0)
        {
            if (edit.Visible == false)
            {
                return true;
            }
            if (edit.EditValue is int || edit.EditValue is decimal)
            {
                if (Ruler != IntRuler.不判断)
                {
                    bool IsNotEmp = false;

                    switch (Ruler)
                    {
                        case IntRuler.大于0:
                            IsNotEmp = ConvertEx.ToDecimal(edit.EditValue) > 0;
                            break;
                        case IntRuler.不能等于0:
                            IsNotEmp = ConvertEx.ToDecimal(edit.EditValue) != 0;
                            break;
                        case IntRuler.小于0:
                            IsNotEmp = ConvertEx.ToDecimal(edit.EditValue) < 0;
                            break;
                    }

                    if (!IsNotEmp)
                    {
                        edit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
                        edit.ErrorText = ErrorText;
                        // Removing the handler before adding it keeps a single subscription
                        // however often validation runs; the handler clears the error on the next
                        // edit.
                        edit.EditValueChanged -= new EventHandler(edit_EditValueChanged);
                        edit.EditValueChanged += new EventHandler(edit_EditValueChanged);
                        return IsNotEmp;
                    }
                }
            }

            if (string.IsNullOrEmpty(ConvertEx.ToString(edit.EditValue)))
            {
                if (ErrorText != "")
                {
                    edit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
                    edit.ErrorText = ErrorText;
                    edit.EditValueChanged -= new EventHandler(edit_EditValueChanged);
                    edit.EditValueChanged += new EventHandler(edit_EditValueChanged);
                }
                return false;
            }
            return true;
        }

        private static void edit_EditValueChanged(object sender, EventArgs e)
        {
            (sender as BaseEdit).ErrorText = string.Empty;
        }

        /// <summary>
        /// With a binding, the value is written to its source first: for a DataTable into row 0 of
        /// the bound column, otherwise through DataConverter.SetValueOfObject. When setEditorValue
        /// is true the editor's EditValue is set too. Any exception from either step is caught and
        /// ignored, so the call returns normally.
        /// </summary>
        public static void SetEditorBindingValue(Control bindingControl, object value, bool setEditorValue)
        {
            try
            {
                //编辑的东东 双方向绑定
                if (bindingControl.DataBindings.Count > 0)
                {
                    object dataSource = bindingControl.DataBindings[0].DataSource;
                    string dataMember = bindingControl.DataBindings[0].BindingMemberInfo.BindingField;

                    if (dataSource is DataTable)
                    {
                        (dataSource as DataTable).Rows[0][dataMember] = value;
                    }
                    else
                    {
                        DRAROVIO.Common.DataConverter.SetValueOfObject(dataSource, dataMember, value);
                    }
                }

                if (setEditorValue)
                {
                    if (bindingControl is BaseEdit)
                    {
                        (bindingControl as BaseEdit).EditValue = value;
                    }
                    else
                    {
                        DRAROVIO.Common.DataConverter.SetValueOfObject(bindingControl, "EditValue", value);
                    }
                }
            }
            catch
            {
            }
        }
        
        public static void DoBindingEditorPanel(Control editorPanel, DataTable dataSource)
        {
            DoBindingEditorPanel(editorPanel, dataSource, "txt");
        }

        /// <summary>
        /// Editors whose name starts with prefix are bound to the column named by the rest, so with
        /// "txt" an editor named "txtAmount" binds to "Amount". Only panels and group controls are
        /// searched recursively. A name shorter than the prefix makes Substring throw, which, like
        /// any binding error, ends this level's loop with a warning naming the last field set.
        /// </summary>
        public static void DoBindingEditorPanel(Control editorPanel, DataTable dataSource, string prefix)
        {
            string fieldName = "";
            int prefixLength = prefix.Length;
            try
            {
                for (int i = 0; i <= editorPanel.Controls.Count - 1; i++)
                {
                    if (editorPanel.Controls[i] is BaseEdit)
                    {
                        BaseEdit ctrl = editorPanel.Controls[i] as BaseEdit;
                        if (ctrl.Name.Substring(0, prefixLength) == prefix)
                        {
                            fieldName = ctrl.Name.Substring(prefixLength, ctrl.Name.Length - prefixLength);
                            DataBinder.BindingTextEditBase(ctrl, dataSource, fieldName);
                            continue;
                        }
                    }

                    if (editorPanel.Controls[i] is PanelControl || editorPanel.Controls[i] is GroupControl)
                    {
                        DoBindingEditorPanel(editorPanel.Controls[i], dataSource, prefix);
                    }
                }
            }
            catch (Exception e)
            {
                Msg.Warning("字段:" + fieldName + "\r\n" + e.Message);
            }
        }
            
        /// <summary>
        /// Labels, label controls and user controls are skipped along with everything inside them,
        /// and the container passed in is not changed itself, only its descendants. Editors become
        /// read-only when value is false; a grid's first view, which must be a GridView, gets
        /// Editable set to value. Any other child is set by reflection and then searched for its
        /// own children.
        /// </summary>
        public static void SetControlAccessable(Control container, Boolean value)
        {
            if (container is Label)
            {
                return;
            }

            if (container is LabelControl)
            {
                return;
            }

            if (container is UserControl)
            {
                return;
            }

            if (!container.HasChildren)
            {
                return;
            }

            foreach (Control ctrl in container.Controls)
            {
                if (ctrl is BaseEdit)
                {
                    (ctrl as BaseEdit).Properties.ReadOnly = !value;
                }
                else if (ctrl is GridControl)
                {
                    (((ctrl as GridControl).Views[0] as GridView).OptionsBehavior).Editable = value;
                }
                else
                {
                    // The child itself is set, then its own children are searched.
                    SetControlAccessableByProp(ctrl, value);
                    SetControlAccessable(ctrl, value);
                }
            }
        }

        public static void SetControlAccessableByProp(Control control, Boolean value)
        {
            // Public properties are scanned and the first one named ReadOnly or Properties ends
            // the scan, so a control with both is set only through whichever comes first; a
            // control with neither is left unchanged.
            PropertyInfo[] propertyInfos = control.GetType().GetProperties();

            foreach (var pi in propertyInfos)
            {
                if (pi.Name == "ReadOnly")
                {
                    pi.SetValue(control, !value, null);
                    return;
                }
                else if (pi.Name == "Properties")
                {
                    object instance = pi.GetValue(control, null);
                    // For button and date editors the first button is enabled only while editing
                    // is allowed; any repository item is then made read-only when value is false.
                    if (instance is RepositoryItemButtonEdit && (instance as RepositoryItemButtonEdit).Buttons.Count > 0)
                    {
                        (instance as RepositoryItemButtonEdit).Buttons[0].Enabled = value;
                    }
                    else if (instance is RepositoryItemDateEdit && (instance as RepositoryItemDateEdit).Buttons.Count > 0)
                    {
                        (instance as RepositoryItemDateEdit).Buttons[0].Enabled = value;
                    }

                    if (instance is RepositoryItem)
                    {
                        (instance as RepositoryItem).ReadOnly = !value;
                    }
                    return;
                }
            }
        }
    }
}
