using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.BusinessCenter;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.Entry;
using DRAROVIO.Tests.Business;
using Xunit;

namespace DRAROVIO.Tests
{
    /// <summary>
    /// What the form tests share to work the program's forms as a user does: their fields, editors,
    /// message boxes, the login of the seeded administrator and the printed PDFs.
    /// </summary>
    internal static class FormDriver
    {
        private class NoSplash : IMsg
        {
            public void UpdateMessage(string msg) { }
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (fi != null) return (T)fi.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Set(Control form, string editor, object value)
        {
            Field<BaseEdit>(form, editor).EditValue = value;
        }

        /// <summary>
        /// Types into cells of a grid's focused row as a user does (see TypeCell), then clicks in
        /// the grid: the last editor is left, which validates it, and closed, which posts it.
        /// </summary>
        public static void TypeCells(GridView view, params object[] fieldTexts)
        {
            for (int i = 0; i < fieldTexts.Length; i += 2) TypeCell(view, (string)fieldTexts[i], fieldTexts[i + 1]);
            view.GridControl.Focus();
            view.CloseEditor();
        }

        /// <summary>
        /// Clicks a cell of the focused row (an editor open before is left and closed) and types the
        /// text into its editor key by key; the editor stays open.
        /// </summary>
        public static void TypeCell(GridView view, string field, object text)
        {
            view.GridControl.Focus();
            view.FocusedColumn = view.Columns.ColumnByFieldName(field);
            view.ShowEditor();
            Assert.True(view.ActiveEditor != null, field + " takes no typing");
            TextBox box = view.ActiveEditor.Controls.OfType<TextBox>().Single();
            Assert.False(box.ReadOnly, field + " takes no typing");
            box.SelectAll();
            foreach (char c in Convert.ToString(text, System.Globalization.CultureInfo.CurrentCulture)) box.SelectedText = c.ToString();
        }

        /// <summary>Types the text key by key over what an editor shows, then leaves it for the next control, as a user does.</summary>
        public static void TypeText(BaseEdit editor, string text)
        {
            TextBox box = editor.Controls.OfType<TextBox>().Single();
            Assert.False(box.ReadOnly || !box.Enabled, editor.Name + " takes no typing");
            box.Focus();
            box.SelectAll();
            foreach (char c in text) box.SelectedText = c.ToString();
            editor.FindForm().SelectNextControl(editor, true, true, true, true);
        }

        /// <summary>A button pressed and released at a point of a window, as the window system sends them.</summary>
        public static void MouseClick(Control control, System.Drawing.Point at, MouseButtons button = MouseButtons.Left)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            // WM_RBUTTONDOWN with MK_RBUTTON or WM_LBUTTONDOWN with MK_LBUTTON; the release is the next message.
            int down = button == MouseButtons.Right ? 0x204 : 0x201, held = button == MouseButtons.Right ? 2 : 1;
            foreach (int msg in new[] { down, down + 1 })
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, msg, (IntPtr)(msg == down ? held : 0), (IntPtr)((at.Y << 16) | at.X)) });
        }

        /// <summary>Runs a form method; returns the texts of the message boxes it raised (each answered Yes/OK).</summary>
        public static List<string> Do(Action action)
        {
            var messages = new List<string>();
            var closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text == null || !f.Visible) continue;
                    messages.Add((string)text.GetValue(f));
                    f.DialogResult = f.Text == "确认" ? DialogResult.Yes : DialogResult.OK;
                }
            };
            closer.Start();
            try { action(); }
            finally { closer.Dispose(); }
            return messages;
        }

        /// <summary>The program's main window, after the administrator's login the first time.</summary>
        public static frmMain Login()
        {
            frmMain main = MdiTools.MainForm as frmMain;
            if (main != null && !main.IsDisposed) return main;
            Session.LoadSystemDatabase();
            SystemSecurity.SystemAuthentication.Current = new LoginSystemAuth();
            Assert.True(frmLogin.DoLogin("admin", "admin", Session.DataSet, new NoSplash()));
            main = (frmMain)MdiTools.MainForm;
            main.Show();
            return main;
        }

        /// <summary>
        /// Clicks the button of the business-centre module's page that opens the form.
        /// </summary>
        public static T OpenByModuleButton<T>(frmMain main, string moduleButton) where T : Form
        {
            frmModuleContainer container = main.MdiChildren.OfType<frmModuleContainer>().Single();
            DevExpress.XtraTab.XtraTabPage page = container.xtraTabControl1.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Tag is frmModuleMain);
            // The module's page is brought to the front, so its buttons can be clicked.
            container.xtraTabControl1.SelectedTabPage = page;
            Field<SimpleButton>(page.Tag, moduleButton).PerformClick();
            return main.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// The report form's 打印 button: the layout is printed (to its PDF) and the
        /// form closed. Under the test runner Application.StartupPath is the runner's folder; the
        /// layouts stand beside the test assembly as they stand beside the program.
        /// </summary>
        public static Action<Form> PrintReport(string layout)
        {
            return f =>
            {
                f.GetType().GetField("fileName", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(f, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", layout + ".frx"));
                ((Button)f.Controls.Find("btnPrint", true)[0]).PerformClick();
                f.Close();
            };
        }

        /// <summary>The PDF's text, a printed line a line (pages parted by form feeds).</summary>
        public static string PdfText(string file)
        {
            var start = new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout -enc UTF-8 \"" + file + "\" -")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8,
            };
            using (var process = System.Diagnostics.Process.Start(start))
            {
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return text;
            }
        }
    }
}
