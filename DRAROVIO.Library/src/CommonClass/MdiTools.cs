/*
 * Holds the application's main form and opens MDI child forms by type. Every overload ends in the
 * four-argument OpenChildForm. That method restores and activates an existing child of exactly the
 * same type instead of creating a second one. Otherwise it creates the form through its
 * parameterless constructor, records the menu name in AccessibleDescription, and shows it under
 * the MDI parent.
 */
using System;
using System.Windows.Forms;
using DRAROVIO.Core;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// MDI窗体的工具：主窗体及打开子窗体
    /// </summary>
    public static class MdiTools
    {
        /// <summary>
        /// 主窗体，登录成功后由frmLogin创建
        /// </summary>
        public static Form MainForm { get; set; }

        /// <summary>
        /// 打开子窗体。同一类型的窗体已经打开时激活它，否则创建新窗体。
        /// </summary>
        /// <param name="mdi">主窗体</param>
        /// <param name="formType">窗体的类型</param>
        /// <param name="menuItem">打开窗体的菜单（可为null）</param>
        public static Form OpenChildForm(IMdiForm mdi, Type formType, ToolStripMenuItem menuItem)
        {
            // A null menu item gives a null menu name, and this overload always activates the
            // form.
            return OpenChildForm(mdi, formType, menuItem == null ? null : menuItem.Name, true);
        }

        /// <summary>
        /// 打开子窗体
        /// </summary>
        /// <param name="mdi">主窗体</param>
        /// <param name="formType">窗体的类型</param>
        /// <param name="activate">是否激活窗体</param>
        public static Form OpenChildForm(IMdiForm mdi, Type formType, bool activate)
        {
            return OpenChildForm(mdi, formType, null, activate);
        }

        /// <summary>
        /// 打开子窗体
        /// </summary>
        /// <param name="mdi">主窗体</param>
        /// <param name="formType">窗体的类型</param>
        /// <param name="menuName">打开窗体的菜单名称</param>
        /// <param name="activate">是否激活窗体</param>
        public static Form OpenChildForm(IMdiForm mdi, Type formType, string menuName, bool activate)
        {
            Form mdiForm = mdi as Form;
            if (mdiForm != null)
            {
                foreach (Form child in mdiForm.MdiChildren)
                {
                    // Compares exact runtime types, so an open subclass of formType is not reused.
                    if (child.GetType() == formType)
                    {
                        if (child.WindowState == FormWindowState.Minimized) child.WindowState = FormWindowState.Normal;
                        child.Activate();
                        return child;
                    }
                }
            }

            // formType must derive from Form and have a public parameterless constructor, or this
            // line throws.
            Form form = (Form)Activator.CreateInstance(formType);
            if (!string.IsNullOrEmpty(menuName)) form.AccessibleDescription = menuName;
            // When mdi is not a Form, the new form opens as an ordinary top-level window.
            if (mdiForm != null) form.MdiParent = mdiForm;
            form.Show();
            if (activate) form.Activate();
            return form;
        }
    }
}
