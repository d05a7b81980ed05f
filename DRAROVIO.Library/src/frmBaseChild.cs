/*
 * Base for MDI child forms. Buttons are created through the main form's toolbar when there is one,
 * or through a local toolbar otherwise. They are kept in _buttons and registered with the main
 * toolbar each time the form is activated. Which buttons a subclass adds depends on FormAuthority,
 * a bit mask read once from the logged-in user's authority table. Activation and closing also
 * enable or disable the main form's shortcut and help buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Library.CommonClass;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 子窗体的工具栏按钮
    /// </summary>
    public class ButtonInfoList : ArrayList
    {
        public void AddButton(IButtonInfo button)
        {
            // Null buttons are skipped, so as long as buttons are only added here, GetButtonByName
            // never meets a null entry.
            if (button != null) this.Add(button);
        }

        /// <summary>
        /// 按名称找按钮，没有时返回null
        /// </summary>
        public IButtonInfo GetButtonByName(string name)
        {
            // When names repeat, the first exact, case-sensitive match wins.
            foreach (IButtonInfo button in this)
                if (button.Name == name) return button;
            return null;
        }
    }

    /// <summary>
    /// MDI子窗体的基类：工具栏按钮（按菜单的权限值创建）、帮助、设为常用
    /// </summary>
    public class frmBaseChild : frmBase, IMdiChildForm
    {
        /// <summary>
        /// 本窗体的工具栏按钮，窗体激活时登记到主窗体的工具栏
        /// </summary>
        protected ButtonInfoList _buttons = new ButtonInfoList();

        private IToolbarRegister _LocalToolbar;
        /// <summary>
        /// -1 means not yet read. FormAuthority fills it on first use and keeps it for the form's
        /// life, so later changes to the user's authorities are not picked up.
        /// </summary>
        private int _FormAuthority = -1;

        /// <summary>
        /// 打开本窗体的菜单（MdiTools.OpenChildForm记在AccessibleDescription中）
        /// </summary>
        public string MenuName
        {
            get { return this.AccessibleDescription; }
        }

        /// <summary>
        /// 主窗体的工具栏；没有主窗体时（窗体单独打开）按钮只在本窗体中创建
        /// </summary>
        protected IToolbarRegister ToolbarRegister
        {
            get
            {
                // A standalone form has no MdiParent, so the application's main form is tried as
                // well.
                Entry.frmMain main = (this.MdiParent ?? MdiTools.MainForm) as Entry.frmMain;
                if (main != null && main.MdiToolbar != null) return main.MdiToolbar;
                // Created once and reused for the form's life.
                return _LocalToolbar ?? (_LocalToolbar = new LocalToolbar());
            }
        }

        /// <summary>
        /// 当前用户在本窗体菜单上的权限值（菜单的功能位），按菜单名称找，没有菜单名称时按窗体的类名找
        /// </summary>
        public int FormAuthority
        {
            get
            {
                if (_FormAuthority < 0) _FormAuthority = GetFormAuthority();
                return _FormAuthority;
            }
        }

        private int GetFormAuthority()
        {
            DataTable authorities = SystemSecurity.SystemAuthentication.UserAuthorities;
            // With no authority table the result is 0, so every check of a nonzero right fails.
            if (authorities == null) return 0;
            foreach (DataRow row in authorities.Rows)
            {
                // A form opened from a menu matches the MenuName column, ignoring case. Otherwise
                // the FormNamespace column, when present, must equal the full type name exactly.
                // The first matching row wins.
                bool match = string.IsNullOrEmpty(this.MenuName)
                    ? authorities.Columns.Contains("FormNamespace") && ConvertEx.ToString(row["FormNamespace"]) == this.GetType().FullName
                    : string.Equals(ConvertEx.ToString(row["MenuName"]), this.MenuName, StringComparison.OrdinalIgnoreCase);
                if (match) return ConvertEx.ToInt(row["Actions"]);
            }
            return 0;
        }

        /// <summary>
        /// 用户是否有该功能的权限（菜单的功能位全部包含authorityValue的各位）
        /// </summary>
        public virtual bool ButtonAuthorized(int authorityValue)
        {
            // All requested bits must be set: with FormAuthority 6 (binary 110), a value of 2
            // passes and 3 fails; a value of 0 always passes.
            return (this.FormAuthority & authorityValue) == authorityValue;
        }

        /// <summary>
        /// 创建本窗体的工具栏按钮
        /// </summary>
        public virtual void InitButtons()
        {
            // Subclasses call this first and then add their buttons, so calling InitButtons again
            // never duplicates them.
            _buttons.Clear();
        }

        /// <summary>
        /// 创建一个按钮并加入按钮表
        /// </summary>
        protected IButtonInfo AddButton(string name, string caption, bool beginGroup, OnButtonClick clickEvent)
        {
            // Every button is large and in the FileAccess group, with a blank 32x32 image and a
            // 57x28 size.
            IButtonInfo button = this.ToolbarRegister.CreateButton(name, caption, ToolBarGroup.FileAccess, new Bitmap(32, 32), new Size(57, 28), beginGroup, true, clickEvent);
            _buttons.AddButton(button);
            return button;
        }

        /// <summary>
        /// 把本窗体的按钮登记到主窗体的工具栏
        /// </summary>
        protected void RegisterButtons()
        {
            this.ToolbarRegister.RegisteButton(_buttons);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // A form without an MdiParent does not register its buttons with any toolbar.
            if (this.MdiParent != null) RegisterButtons();
            SetMainFormButtons(this.MdiParent, this);
        }

        /// <summary>
        /// 主窗体的“设为常用”（从菜单打开的窗体）和“系统帮助”按钮：子窗体激活时可用，
        /// 当前窗体关闭或前面是没有子窗体功能的窗体（child为null）时不可用
        /// </summary>
        internal static void SetMainFormButtons(Form mdiParent, frmBaseChild child)
        {
            Entry.frmMain main = mdiParent as Entry.frmMain;
            if (main == null) return;
            DevExpress.XtraBars.BarItem shortCut = main.GetToolBarButton("ribbon_btnShortCut") as DevExpress.XtraBars.BarItem;
            // The shortcut button needs a menu name because DoCreateShortCut saves the menu.
            if (shortCut != null) shortCut.Enabled = child != null && !string.IsNullOrEmpty(child.MenuName);
            DevExpress.XtraBars.BarItem help = main.GetToolBarButton("ribbon_btnＨelp") as DevExpress.XtraBars.BarItem;
            if (help != null) help.Enabled = child != null;
        }

        /// <summary>
        /// 当前窗体关闭后它的按钮从主窗体的工具栏撤下（下一个激活的窗体登记自己的按钮）；
        /// 关闭的不是当前窗体时工具栏不变
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Checked before base.OnFormClosed, so the toolbar is cleared only when the closing
            // form is the active child whose buttons were registered.
            if (this.MdiParent != null && this.MdiParent.ActiveMdiChild == this)
            {
                this.ToolbarRegister.RegisteButton(new ArrayList());
                SetMainFormButtons(this.MdiParent, null);
            }
            base.OnFormClosed(e);
        }

        protected void ClearContainerEditorText(Control container)
        {
            CommonTools.ClearContainerEditorText(container);
        }

        #region IMdiChildForm

        public virtual void DoHelp()
        {
            HelpDoc.HelpAllFile("《开发框架使用入门指南》.pdf");
        }

        /// <summary>
        /// 把打开本窗体的菜单设为当前用户的常用功能，下次登录时显示在模块容器的常用功能页
        /// </summary>
        public virtual void DoCreateShortCut()
        {
            if (string.IsNullOrEmpty(this.MenuName))
            {
                Msg.Warning("当前窗体不是从菜单打开的，不能设为常用功能！");
                return;
            }
            bllUserCustomAction bll = new bllUserCustomAction();
            // Checks the full type name and menu name together before inserting, so a repeated
            // click only shows a message.
            if (bll.Exist(this.GetType().FullName, this.MenuName))
            {
                Msg.ShowInformation("当前窗体已经是常用功能！");
                return;
            }
            // Nothing is shown when the insert returns false.
            if (bll.InsertData(this.GetType().FullName, this.MenuName, ""))
                Msg.ShowInformation("已设为常用功能，下次登录时显示在常用功能页。");
        }

        #endregion

        /// <summary>
        /// 没有主窗体时的工具栏：只创建按钮
        /// </summary>
        private class LocalToolbar : IToolbarRegister
        {
            /// <summary>
            /// Registering does nothing and separators are null; buttons are built with no bar
            /// manager.
            /// </summary>
            public void RegisteButton(IList buttons) { }

            public IButtonInfo CreateSeperator() { return null; }

            public IButtonInfo CreateButton(string name, string caption, ToolBarGroup group, Bitmap image, Size size, bool beginGroup, bool isLargeButton, OnButtonClick clickEvent)
            {
                // The size argument is not used here.
                return new DevBarButtonInfo(null, name, caption, group, image, beginGroup, isLargeButton, clickEvent);
            }

            public IButtonInfo CreateListButton(string name, string caption, ToolBarGroup group, Bitmap image, Size size, bool beginGroup, bool isLargeButton, OnButtonClick clickEvent, List<IButtonInfo> subItems)
            {
                return new DevBarListButton(null, name, caption, group, beginGroup, isLargeButton, image, clickEvent, subItems);
            }
        }
    }
}
