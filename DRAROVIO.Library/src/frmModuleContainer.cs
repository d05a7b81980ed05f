/*
 * Hosts each module's main screen as a tab in a maximized MDI child form that fills with one tab
 * control. Users cannot close it on their own while the main form is alive. The first read of
 * ShortcutPanel creates a shortcut page and puts it in front. Each time the form is activated it
 * clears the main toolbar's buttons.
 */
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 模块容器：主窗体的第一个子窗体，每个模块的主界面占一个标签页
    /// </summary>
    public class frmModuleContainer : frmBase
    {
        /// <summary>
        /// Public so that module loading code can add its own tab pages to this control.
        /// </summary>
        public XtraTabControl xtraTabControl1;

        public frmModuleContainer()
        {
            this.xtraTabControl1 = new XtraTabControl();
            // Layout is suspended while the tab control is set up and added, then resumed once at
            // the end.
            this.SuspendLayout();
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "frmModuleContainer";
            this.Text = "模块主窗体";
            // Removing the control box takes away the close button; the FormClosing handler stops
            // the other user-driven ways of closing.
            this.ControlBox = false;
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.frmModuleContainer_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 模块容器随主窗体关闭，不能单独关闭
        /// </summary>
        private void frmModuleContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes are cancelled, and only while an MDI parent exists and is
            // not being disposed; a close caused by the parent closing has a different CloseReason
            // and goes through.
            if (e.CloseReason == CloseReason.UserClosing && this.MdiParent != null && !this.MdiParent.Disposing)
                e.Cancel = true;
        }

        private FlowLayoutPanel _ShortcutPanel;

        /// <summary>
        /// “常用功能”页（第一页）中放置快捷按钮的面板，第一次使用时创建
        /// </summary>
        public FlowLayoutPanel ShortcutPanel
        {
            get
            {
                // Lazy creation: later reads return the same panel and add no second page.
                if (_ShortcutPanel == null)
                {
                    _ShortcutPanel = new FlowLayoutPanel();
                    _ShortcutPanel.Dock = DockStyle.Fill;
                    _ShortcutPanel.AutoScroll = true;
                    XtraTabPage page = new XtraTabPage();
                    page.Name = "tabShortcut";
                    page.Text = "常用功能";
                    page.AccessibleDescription = string.Empty;
                    page.Controls.Add(_ShortcutPanel);
                    // Inserting at index 0 keeps this page first even if module pages were added
                    // earlier; it is then selected.
                    this.xtraTabControl1.TabPages.Insert(0, page);
                    this.xtraTabControl1.SelectedTabPage = page;
                }
                return _ShortcutPanel;
            }
        }

        /// <summary>
        /// 模块容器没有自己的工具栏按钮，清除主窗体工具栏上注册的按钮
        /// </summary>
        public void InitButtons()
        {
            // The as-cast yields null when there is no parent or the parent is not frmMain, so the
            // toolbar call below is skipped.
            Entry.frmMain mdi = this.MdiParent as Entry.frmMain;
            if (mdi != null && mdi.MdiToolbar != null)
                mdi.MdiToolbar.RegisteButton(new ArrayList());
            frmBaseChild.SetMainFormButtons(mdi, null);
        }

        /// <summary>
        /// 模块容器到前面时，工具栏上不再留有其他窗体的按钮
        /// </summary>
        protected override void OnActivated(System.EventArgs e)
        {
            // The base runs first so its activation logic finishes before the toolbar is cleared.
            base.OnActivated(e);
            InitButtons();
        }
    }
}
