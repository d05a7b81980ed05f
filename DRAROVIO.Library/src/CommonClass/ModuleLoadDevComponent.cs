/*
 * Finds plug-in module assemblies and puts their UI into the main window. A module is any assembly
 * marked with AssemblyModuleEntry, found either by scanning the program folder or from a module
 * list table. LoadModule must run first: it records the module, loads its assembly and creates its
 * main form. CanAccessModule, LoadGUI and LoadMenu then all work on that one current module.
 * ClearAssemble disposes the main form and drops the references, and LoadModule calls it on any
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DRAROVIO.Common;
using DRAROVIO.Core;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 模块信息：模块文件及程序集中AssemblyModuleEntry定义的模块编号、名称和主窗体
    /// </summary>
    public class ModuleInfo
    {
        public int ModuleID { get; set; }

        public string ModuleName { get; set; }

        /// <summary>
        /// 模块文件的完整路径
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 模块主窗体的完整类名
        /// </summary>
        public string ModuleEntry { get; set; }
    }

    /// <summary>
    /// 加载模块：模块的程序集、主窗体、界面（标签页）和菜单
    /// </summary>
    public class ModuleLoadDevComponent
    {
        private Assembly _ModuleAssembly;
        private IModuleBase _ModuleMainForm;
        private ModuleInfo _Module;

        public Assembly ModuleAssembly
        {
            get { return _ModuleAssembly; }
        }

        public IModuleBase ModuleMainForm
        {
            get { return _ModuleMainForm; }
        }

        private static AssemblyModuleEntry GetModuleEntry(Assembly assembly)
        {
            object[] entries = assembly.GetCustomAttributes(typeof(AssemblyModuleEntry), false);
            // Returns null when the assembly has no AssemblyModuleEntry, which callers treat as
            // "not a module".
            return entries.Length > 0 ? (AssemblyModuleEntry)entries[0] : null;
        }

        /// <summary>
        /// 读取程序目录下与fileFilter（如"DRAROVIO*.DLL"，不区分大小写）匹配的模块文件，
        /// 只有定义了AssemblyModuleEntry的程序集才是模块，按模块编号排序
        /// </summary>
        public IList<ModuleInfo> GetModuleList(string fileFilter)
        {
            List<ModuleInfo> list = new List<ModuleInfo>();
            // Turns the wildcard filter into an anchored regex, so "DRAROVIO*.DLL" becomes
            // ^DRAROVIO.*\.DLL$, matched against the file name only and ignoring case.
            Regex filter = new Regex("^" + Regex.Escape(fileFilter).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
            // Only the top level of the program folder is searched.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                if (!filter.IsMatch(Path.GetFileName(file))) continue;
                try
                {
                    // Every matching file is loaded into the current domain just to read its
                    // attribute, and loaded assemblies stay loaded. Files that are not .NET
                    // assemblies throw BadImageFormatException and are skipped, while any other
                    // load error propagates out of GetModuleList.
                    AssemblyModuleEntry entry = GetModuleEntry(Assembly.LoadFrom(file));
                    if (entry != null)
                        list.Add(new ModuleInfo { ModuleID = entry.ModuleID, ModuleName = entry.ModuleName, FileName = file, ModuleEntry = entry.ModuleEntryNameSpace });
                }
                catch (BadImageFormatException)
                {
                    //不是.NET程序集
                }
            }
            // Sorted by ModuleID ascending, so IDs 3, 1, 2 come back as 1, 2, 3.
            list.Sort((a, b) => a.ModuleID.CompareTo(b.ModuleID));
            return list;
        }

        /// <summary>
        /// 按模块清单（sys_ModuleFileList：ModuleID, ModuleName, FileName, IsVisible, SortID）读取模块
        /// </summary>
        public IList<ModuleInfo> GetModuleList(DataTable moduleFiles)
        {
            List<ModuleInfo> list = new List<ModuleInfo>();
            // Keeps only rows whose IsVisible is 'Y', ordered by SortID; rows deleted from the
            // table are left out by CurrentRows.
            DataView view = new DataView(moduleFiles, "IsVisible='Y'", "SortID", DataViewRowState.CurrentRows);
            foreach (DataRowView row in view)
            {
                // These entries leave ModuleEntry empty, and LoadModule fills it later from the
                // assembly's attribute.
                list.Add(new ModuleInfo
                {
                    ModuleID = ConvertEx.ToInt(row["ModuleID"]),
                    ModuleName = ConvertEx.ToString(row["ModuleName"]),
                    FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConvertEx.ToString(row["FileName"]))
                });
            }
            return list;
        }

        /// <summary>
        /// 加载模块的程序集并创建模块主窗体
        /// </summary>
        public bool LoadModule(ModuleInfo module)
        {
            try
            {
                _Module = module;
                _ModuleAssembly = Assembly.LoadFrom(module.FileName);
                AssemblyModuleEntry entry = GetModuleEntry(_ModuleAssembly);
                // An assembly without AssemblyModuleEntry is not a module, so the method returns
                // false here without throwing.
                if (entry == null) return false;

                // The attribute's values replace whatever the ModuleInfo held, so a list row's
                // ModuleID and ModuleName are overwritten by the assembly's own.
                module.ModuleID = entry.ModuleID;
                module.ModuleName = entry.ModuleName;
                module.ModuleEntry = entry.ModuleEntryNameSpace;

                // Passing true makes a missing entry type throw, and the catch below turns that
                // into a logged false result.
                Type formType = _ModuleAssembly.GetType(entry.ModuleEntryNameSpace, true);
                // The entry type needs a parameterless constructor and must implement IModuleBase,
                // or creation or the cast throws and the load fails.
                _ModuleMainForm = (IModuleBase)Activator.CreateInstance(formType);
                return true;
            }
            catch (Exception ex)
            {
                LogUserOperate.Write(ex);
                ClearAssemble();
                return false;
            }
        }

        /// <summary>
        /// 用户是否可以使用当前模块：用户的菜单中有本模块的菜单
        /// </summary>
        public bool CanAccessModule(DataTable userAuthorities)
        {
            // With no current module or no authority table, access is denied.
            if (userAuthorities == null || _Module == null) return false;
            foreach (DataRow row in userAuthorities.Rows)
            {
                // One authority row carrying this module's ID is enough to grant access.
                if (ConvertEx.ToInt(row["ModuleID"]) == _Module.ModuleID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 清除当前模块
        /// </summary>
        public void ClearAssemble()
        {
            // Only a main form that is a Form gets disposed; the assembly cannot be unloaded, so
            // only the reference is dropped.
            if (_ModuleMainForm is Form) (_ModuleMainForm as Form).Dispose();
            _ModuleMainForm = null;
            _ModuleAssembly = null;
        }

        public string GetCurrentModuleName(Assembly assembly)
        {
            AssemblyModuleEntry entry = assembly == null ? null : GetModuleEntry(assembly);
            // Returns an empty string for a null assembly or one without the attribute.
            return entry == null ? string.Empty : entry.ModuleName;
        }

        /// <summary>
        /// 把模块主窗体的界面放到一个标签页中
        /// </summary>
        public void LoadGUI(XtraTabControl tabControl)
        {
            // Needs a successful LoadModule, and the main form must also be a frmBaseModule so
            // that it can supply ModulePanel.
            Form form = _ModuleMainForm as Form;
            MenuStrip menu = form.MainMenuStrip;
            XtraTabPage page = new XtraTabPage();
            page.Text = _Module.ModuleName;
            // ModuleID 3, for example, gives the page name "tab3".
            page.Name = "tab" + _Module.ModuleID;
            page.Tag = form;
            //frmMain.ActiveModule按主菜单名称查找标签页
            page.AccessibleDescription = _Module.ModuleName + ":" + (menu != null && menu.Items.Count > 0 ? menu.Items[0].Name : string.Empty);

            // Adding the panel to the page takes it out of the form's controls, since a control
            // has one parent; the form stays reachable through page.Tag.
            Control panel = (_ModuleMainForm as frmBaseModule).ModulePanel;
            panel.Dock = DockStyle.Fill;
            page.Controls.Add(panel);
            tabControl.TabPages.Add(page);
        }

        /// <summary>
        /// 把模块的菜单合并到主窗体的菜单中
        /// </summary>
        public void LoadMenu(MenuStrip moduleMenus)
        {
            MenuStrip menu = (_ModuleMainForm as Form).MainMenuStrip;
            // A module form without a main menu adds nothing.
            if (menu == null) return;
            // Items are copied to a list first, because adding a ToolStripItem to another strip
            // removes it from its current one, and that would change menu.Items while it is being
            // enumerated.
            List<ToolStripItem> items = new List<ToolStripItem>();
            foreach (ToolStripItem item in menu.Items) items.Add(item);
            foreach (ToolStripItem item in items) moduleMenus.Items.Add(item);
        }
    }
}
