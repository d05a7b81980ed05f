/*
 * Stores DevExpress GridView layouts as XML files in Config\GridLayout under the application's
 * startup folder and lets callers list, save, restore, delete and choose a default among them.
 * Each grid is keyed by its form's full type name, the view's name and a config name, and each
 * layout is the file "<key>.<layout name>.xml". The default layout name per key is kept in
 * DefaultName.ini in the same folder. The constructor reads that default into the current layout
 * name, which the argument-free SaveLayout and RestoreLayout then use. GridLayoutFile describes
 * one listed file for display.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DRAROVIO.Core;

namespace DRAROVIO.Library
{
    /// <summary>
    /// 统一管理网格布局的类
    /// </summary>
    internal class GridLayoutConfig
    {
        /// <summary>
        /// 默认布局名称
        /// </summary>
        public const string DEF_LAYOUT_NAME = "预设样式";

        private GridView _View;
        private string _ConfigName = "";
        /// <summary>
        /// The constructor overwrites this value with the stored default, which is "" when the ini
        /// has no entry for this grid.
        /// </summary>
        private string _CurrentLayoutName = DEF_LAYOUT_NAME;

        /// <summary>
        /// 当前布局名
        /// </summary>
        public string CurrentLayoutName
        {
            get { return _CurrentLayoutName; }
        }

        /// <summary>
        /// GridView
        /// </summary>
        public GridView GridView
        {
            get { return this._View; }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="view"></param>
        /// <param name="configName"></param>
        public GridLayoutConfig(GridView view, string configName)
        {
            _View = view;
            _ConfigName = configName;
            // The grid control must already sit on a form here, because GetConfigName calls
            // FindForm and uses the form's type.
            _CurrentLayoutName = GetDefaultLayoutName();
        } 


        #region 一些属性

        /// <summary>
        /// 网格是否按照DevEpExpress的默认方式设置
        /// </summary>
        public bool CustomGridStyle { get; set; }

        #endregion


        #region 文件处理相关的方法

        /// <summary>
        /// 获取布局文件夹（exe目录下的Config\GridLayout，不存在时创建）
        /// </summary>
        /// <returns></returns>
        private string GetLayoutDirectory()
        {
            // The path ends with a backslash, so callers append file names directly without a
            // separator.
            string dir =Application.StartupPath + "\\Config\\GridLayout\\";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            return dir;
        }

        /// <summary>
        /// 获取存储了配置文件的名称
        /// </summary>
        /// <returns></returns>
        public string GetConfigName()
        {
            // For example, form type A.MainForm, view gridView1 and config Orders give the key
            // "A.MainForm.gridView1.Orders".
            return ((Control)this._View.GridControl).FindForm().GetType().FullName + "." + this._View.Name + "." + this._ConfigName;
        }

        /// <summary>
        /// 获取布局文件名的列表
        /// </summary>
        /// <returns></returns>
        public List<GridLayoutFile> GetLayoutNameList()
        {
            List<GridLayoutFile> list = new List<GridLayoutFile>();
            string defName = GetDefaultLayoutName();
            string d = GetLayoutDirectory();
            string f = GetConfigName();

            // The pattern matches the key, a dot, any layout name and .xml, so every saved layout
            // of this grid is listed.
            foreach (string s in Directory.GetFiles(d,f + ".*.xml"))
            {
                GridLayoutFile file = new GridLayoutFile();
                file.FileName = s;
                file.FullName = Path.GetFileNameWithoutExtension(s);
                int p = file.FullName.LastIndexOf('.');
                // The layout name is the text after the last dot, so "...Orders.Wide" gives
                // "Wide", and a layout name that contains a dot lists only its last part.
                file.Name = file.FullName.Substring(p + 1, file.FullName.Length - p - 1);
                file.CreateTime = System.IO.File.GetCreationTime(s);
                // This is an ordinal, case-sensitive match against the name stored in the ini.
                file.IsDefault = (file.Name == defName);
                list.Add(file);
            }
            return list;
        }

        /// <summary>
        /// 获取配置文件的路径
        /// </summary>
        /// <param name="layoutName"></param>
        /// <returns></returns>
        private string GetConfigFilePath(string layoutName)
        {
            // A null or empty name falls back to the preset, so RestoreLayout("") reads the preset
            // file.
            if (string.IsNullOrEmpty(layoutName))
            {
                layoutName = DEF_LAYOUT_NAME;
            }
            return GetLayoutDirectory()+ GetConfigName()+ "."+layoutName+ ".xml";
        }



        #endregion 文件处理相关的方法

        #region 布局恢复的方法

        /// <summary>
        /// 保存当前布局样式
        /// </summary>
        public void SaveLayout()
        {
            // An empty name means no default was recorded. Saving then takes the preset name and
            // records it in the ini, so later instances restore it.
            if (this._CurrentLayoutName == "")
            {
                _CurrentLayoutName = DEF_LAYOUT_NAME;
                this.SetDefault(DEF_LAYOUT_NAME);
            }
            this.SaveLayout(this._CurrentLayoutName);
        }

        /// <summary>
        /// 保存当前布局样式
        /// </summary>
        public void SaveLayout(string layoutName)
        {
            string xmlFile = this.GetConfigFilePath(layoutName);
            // Any old file is removed first, with its read-only flag cleared, before the view
            // writes a new one.
            DeleteConfigFile(xmlFile);
            this._View.SaveLayoutToXml(xmlFile);
        }

        /// <summary>
        /// 将第一次的布局样式保存为默认
        /// </summary>
        public void CreateDefaultLayout()
        {
            string xmlFile = this.GetConfigFilePath(DEF_LAYOUT_NAME);
            // The file is written only when no preset file exists, so the preset keeps the layout
            // the view had at the first call.
            if (!System.IO.File.Exists(xmlFile))
            {
                SaveLayout(DEF_LAYOUT_NAME);
                this.SetDefault(DEF_LAYOUT_NAME);
                _CurrentLayoutName = DEF_LAYOUT_NAME; 
            }
        }

        /// <summary>
        /// 恢复布局样式
        /// </summary>
        public void RestoreLayout()
        {
            this.RestoreLayout(this._CurrentLayoutName);
        }

        /// <summary>
        /// 恢复布局样式
        /// </summary>
        public void RestoreLayout(string layoutName)
        {
            // The current name changes even when no file exists, so a later SaveLayout() writes
            // under this name.
            this._CurrentLayoutName = layoutName;
            string xmlFile = this.GetConfigFilePath(layoutName);
            if (System.IO.File.Exists(xmlFile))
            {
                this._View.RestoreLayoutFromXml(xmlFile);
            }
        }

        /// <summary>
        /// 恢复默认布局样式
        /// </summary>
        public void ResetLayout()
        {
            // Only the preset file and the default entry are cleared. The view's layout and
            // _CurrentLayoutName stay as they are until the next construction reads "".
            string xmlFile = this.GetConfigFilePath(DEF_LAYOUT_NAME);
            DeleteConfigFile(xmlFile);
            this.SetDefault("");
        }

        /// <summary>
        /// 删除某个布局
        /// </summary>
        /// <param name="layoutName"></param>
        public void RemoveLayout(string layoutName)
        {
            string xmlFile = GetConfigFilePath(layoutName);
            DeleteConfigFile(xmlFile);
        }

        /// <summary>
        /// 设置某个布局为默认布局
        /// </summary>
        public void SetDefault(string layoutName)
        {
            string configName = this.GetConfigName();
            string dir = GetLayoutDirectory();

            // All grids share one ini file, with section DefaultLayout and one key per grid.
            IniFile f = new IniFile(dir + "DefaultName.ini");
            f.IniWriteValue("DefaultLayout", configName, layoutName);
        }

        /// <summary>
        /// 获取默认布局名
        /// </summary>
        /// <returns></returns>
        public string GetDefaultLayoutName()
        {
            string configName = this.GetConfigName();
            string dir = GetLayoutDirectory();

            IniFile f = new IniFile(dir + "DefaultName.ini");
            return f.IniReadValue("DefaultLayout", configName, "");
        }

        private void DeleteConfigFile(string xmlFile)
        {
            if (System.IO.File.Exists(xmlFile))
            {
                SetFileAttributeNormal(xmlFile);
                System.IO.File.Delete(xmlFile);
            }
        }

        private void SetFileAttributeNormal(string aFilePath)
        {
            // The attributes enum is tested through its string form. A combined value such as
            // "ReadOnly, Archive" still contains "ReadOnly".
            if (System.IO.File.GetAttributes(aFilePath).ToString().IndexOf("ReadOnly") != -1)
            {
                // Setting Normal clears every other attribute as well, not only ReadOnly.
                System.IO.File.SetAttributes(aFilePath, System.IO.FileAttributes.Normal);
            }
        }


        #endregion 布局恢复的方法

    }

    /// <summary>
    /// 存储布局文件的信息
    /// </summary>
    internal class GridLayoutFile
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GridLayoutFile()
        {
            this.Name = "";
            this.FullName = "";
            this.FileName = "";
            this.IsDefault = false;
        }

        /// <summary>
        /// 是否为默认
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// 布局名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 完整名
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 显示
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The text shows the layout name, its creation time as yyyy/MM/dd HH:mm, and the (默认)
            // marker when it is the default.
            return this.Name + " - 创建时间:" + this.CreateTime.ToString("yyyy/MM/dd HH:mm")+(this.IsDefault?"(默认)":"");
        }
    }
}
