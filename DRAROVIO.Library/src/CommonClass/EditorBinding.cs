/*
 * Writes a value into whatever the control's first data binding points at, optionally sets the
 * control's EditValue, and then refreshes the control. When the binding source is a DataTable, the
 * value goes into row 0 of the bound field. Any other source, and the EditValue write, go through
 * DataConverter.SetValueOfObject by member name. The two-argument overload leaves EditValue alone.
 */
using System.Windows.Forms;
using System.Data;
using System;
using DRAROVIO.Common;


namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    ///绑定控件编辑值，默认是绑定控件的EditValue，也可在配置是自定义刷新绑定控件的属性值
    /// </summary>
    public class EditorBinding
    {
        /// <summary>
        /// 绑定控件编辑值，默认是绑定控件的EditValue，不刷新绑定控件的属性值
        /// </summary>
        /// <param name="bindingControl">绑定的主控件</param>
        /// <param name="value">绑定的字段</param>
        public static void SetEditorBindingValue(Control bindingControl, object value)
        {
            SetEditorBindingValue(bindingControl, value, false);
        }

        /// <summary>
        /// 绑定控件编辑值，默认是绑定控件的EditValue，也可在配置是自定义刷新绑定控件的属性值
        /// </summary>
        /// <param name="bindingControl">绑定的主控件</param>
        /// <param name="value">绑定的字段</param>
        public static void SetEditorBindingValue(Control bindingControl, object value, bool setEditorValue)
        {
            // Any exception, such as a bound DataTable with no rows, is caught and discarded, so
            // callers get no sign that a write failed.
            try
            {
                object oBindingValue = value;
                // Only DataBindings[0] is used. With no bindings, only the optional EditValue
                // write and the refresh happen.
                if (bindingControl.DataBindings.Count > 0)
                {

                    object oBindingSource = bindingControl.DataBindings[0].DataSource;
                    String sBindingField = bindingControl.DataBindings[0].BindingMemberInfo.BindingField;
                    if (oBindingSource is DataTable)
                    {
                        ((DataTable)oBindingSource).Rows[0][sBindingField] = value;
                    }
                    else
                    {
                        DataConverter.SetValueOfObject(oBindingSource, sBindingField, oBindingValue);
                    }
                }

                if (setEditorValue)
                {
                    DataConverter.SetValueOfObject(bindingControl, "EditValue", value);
                }

                // Refresh repaints the control; it does not re-read the binding.
                bindingControl.Refresh();
            }
            catch
            {
            }
        }
    }
}
