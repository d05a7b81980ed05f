/*
 * Forms the base of a module's main window. pnlContainer is handed out through ModulePanel as the
 * module's visible surface. Each menu item is registered with a button in _MapControls.
 * SetSecurity enables or disables the registered menu items by permission, and
 * SetButtonVisiableByMapping then copies that Enabled state onto the button's visibility, so it
 * must run after SetSecurity. LoadCustomFunction uses the same map to place shortcut buttons for
 * the user's saved favourites in the module container, and each shortcut fires its menu item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Models;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 模块主窗体的基类。模块的界面（pnlContainer）由模块管理器放到主窗体的模块容器中，
    /// 隐藏的菜单（MainMenuStrip）合并到主窗体的菜单，界面上的按钮与菜单项一一对应。
    /// </summary>
    public class frmBaseModule : frmBase, IModuleBase
    {
        /// <summary>
        /// Owns ilReports, so both are released together in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 模块编号
        /// </summary>
        protected int _ModuleID;

        /// <summary>
        /// 模块名称
        /// </summary>
        protected string _ModuleName;

        protected PanelControl pnlContainer;
        protected LabelControl lbVersion;
        protected ImageList ilReports;

        /// <summary>
        /// 菜单项与按钮的对应关系
        /// </summary>
        private Dictionary<ToolStripMenuItem, Control> _MapControls = new Dictionary<ToolStripMenuItem, Control>();

        public frmBaseModule()
        {
            this.components = new Container();
            this.pnlContainer = new PanelControl();
            this.lbVersion = new LabelControl();
            this.ilReports = new ImageList(this.components);
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();

            this.ilReports.ColorDepth = ColorDepth.Depth32Bit;
            this.ilReports.ImageSize = new System.Drawing.Size(16, 16);

            this.lbVersion.Dock = DockStyle.Bottom;
            this.lbVersion.Name = "lbVersion";
            // GetType() gives the runtime type, so a module subclass in another assembly shows
            // that assembly's version.
            this.lbVersion.Text = "Version " + this.GetType().Assembly.GetName().Version;

            this.pnlContainer.Controls.Add(this.lbVersion);
            this.pnlContainer.Dock = DockStyle.Fill;
            this.pnlContainer.Name = "pnlContainer";

            this.Controls.Add(this.pnlContainer);
            this.Name = "frmBaseModule";
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 模块的界面
        /// </summary>
        internal Control ModulePanel
        {
            get { return pnlContainer; }
        }

        /// <summary>
        /// 登记菜单项对应的按钮
        /// </summary>
        protected void AddToMapControl(ToolStripMenuItem menu, Control button)
        {
            _MapControls[menu] = button;
        }

        /// <summary>
        /// 按钮跟随对应菜单项的权限显示/隐藏
        /// </summary>
        protected void SetButtonVisiableByMapping()
        {
            foreach (KeyValuePair<ToolStripMenuItem, Control> map in _MapControls)
                map.Value.Visible = map.Key.Enabled;
        }

        #region IModuleBase 成员

        /// <summary>
        /// 设置模块的菜单权限：有MenuItemTag的菜单项按当前用户的权限可用/不可用
        /// </summary>
        /// <param name="securityInfo">主窗体的菜单</param>
        public virtual void SetSecurity(object securityInfo)
        {
            foreach (ToolStripMenuItem menu in _MapControls.Keys)
            {
                // Only registered menu items whose Tag is a MenuItemTag are changed; other items
                // keep their Enabled value.
                if (menu.Tag is MenuItemTag)
                    menu.Enabled = SystemSecurity.SystemAuthentication.Authorized(menu.Name);
            }
        }

        /// <summary>
        /// 打开本模块的窗体
        /// </summary>
        public Form OpenForm(string formFullName, string associatedMenuName, object param)
        {
            // The type is looked up only in the assembly of this module's runtime type; an unknown
            // name returns null without opening anything.
            Type formType = this.GetType().Assembly.GetType(formFullName);
            if (formType == null) return null;
            return MdiTools.OpenChildForm(this.MdiParent as IMdiForm, formType, associatedMenuName, true);
        }

        public Control GetModuleMainFormButtonByBtnName(string btnName)
        {
            if (string.IsNullOrEmpty(btnName)) return null;
            // Searches all nested controls and returns the first control with that name, or null;
            // an empty name returns null at once.
            Control[] found = pnlContainer.Controls.Find(btnName, true);
            return found.Length > 0 ? found[0] : null;
        }

        public Control GetModuleMainFormButtonByMenuName(string menuName)
        {
            foreach (KeyValuePair<ToolStripMenuItem, Control> map in _MapControls)
            {
                // Linear search by menu Name; the first registered item with that name wins.
                if (map.Key.Name == menuName) return map.Value;
            }
            return null;
        }

        /// <summary>
        /// 重新排列模块界面的按钮
        /// </summary>
        public void UpdateButtonLocation()
        {
            pnlContainer.PerformLayout();
        }

        /// <summary>
        /// 加载模块的自定义功能：当前用户设为常用的本模块窗体（sys_UserCustomAction），
        /// 在模块容器的“常用功能”页中显示为快捷按钮，按钮执行对应的菜单
        /// </summary>
        public virtual void LoadCustomFunction()
        {
            frmModuleContainer container = null;
            if (this.MdiParent != null)
            {
                // When several module containers are open, the last one listed among the MDI
                // children is used; with none, no shortcuts are added.
                foreach (Form child in this.MdiParent.MdiChildren)
                    if (child is frmModuleContainer) container = child as frmModuleContainer;
            }
            if (container == null) return;

            DataTable actions = new bllUserCustomAction().GetCurrentCustomAction();
            foreach (DataRow row in actions.Rows)
            {
                // Rows whose form type is not in this module's assembly are skipped, so each
                // module only adds its own favourites.
                if (this.GetType().Assembly.GetType(ConvertEx.ToString(row[sys_UserCustomAction.FormFullName])) == null) continue;

                ToolStripMenuItem menu = null;
                foreach (ToolStripMenuItem item in _MapControls.Keys)
                    if (item.Name == ConvertEx.ToString(row[sys_UserCustomAction.MenuName])) menu = item;
                // Skips favourites whose menu item is not registered here or was disabled by
                // SetSecurity, so the user sees no shortcut they may not use.
                if (menu == null || !menu.Enabled) continue;

                // Falls back on the button mapped to the menu when the saved button name is empty
                // or not found.
                Control button = GetModuleMainFormButtonByBtnName(ConvertEx.ToString(row[sys_UserCustomAction.ButtonName])) ?? _MapControls[menu];
                SimpleButton shortcut = new SimpleButton();
                shortcut.Name = "shortcut_" + menu.Name;
                shortcut.Text = button.Text;
                if (button is SimpleButton) shortcut.Image = (button as SimpleButton).Image;
                shortcut.Size = new System.Drawing.Size(ConvertEx.ToInt(row[sys_UserCustomAction.SizeW]), ConvertEx.ToInt(row[sys_UserCustomAction.SizeH]));
                // menu is declared inside the loop, so each shortcut's handler holds its own menu
                // item and runs the same action as the menu.
                shortcut.Click += delegate { menu.PerformClick(); };
                container.ShortcutPanel.Controls.Add(shortcut);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Set to null after disposal, so a second Dispose call skips it.
                components.Dispose();
                components = null;
            }
            base.Dispose(disposing);
        }
    }
}
