/*
 * Holds system parameters as a case-insensitive map from code to text, loaded once from the system
 * database. Global values are read first and the current user's rows overwrite them, so a user
 * setting wins. The instance is built on first use of Current and dropped by Reset, which is
 * registered with DataCacheMgr; the next read then reloads for whoever is logged in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.Models;

namespace DRAROVIO.Business
{
    /// <summary>
    /// 模块的加载方式：扫描程序目录的DLL，或按数据库中的模块列表（sys_ModuleFileList）
    /// </summary>
    public enum ModuleLoadType
    {
        Directory,
        Database
    }

    /// <summary>
    /// 系统参数（sys_SystemSettings，ParamCode/ParamValue），当前用户的设置（sys_SystemSettingsByUser）优先
    /// </summary>
    public class SystemSettings
    {
        private static SystemSettings _Current;

        public static SystemSettings Current
        {
            get
            {
                if (_Current == null)
                {
                    _Current = new SystemSettings();
                    DataCacheMgr.Instance.Register(Reset);
                }
                return _Current;
            }
        }

        /// <summary>
        /// 下次读取时重新取得（登出、刷新缓存时）
        /// </summary>
        private static void Reset()
        {
            _Current = null;
        }

        private readonly Dictionary<string, string> _Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private SystemSettings()
        {
            var db = DatabaseProvider.SystemDatabase;
            foreach (DataRow row in db.GetTable("SELECT ParamCode,ParamValue FROM " + sys_SystemSettings.__TableName).Rows)
                _Values[ConvertEx.ToString(row[sys_SystemSettings.ParamCode])] = ConvertEx.ToString(row[sys_SystemSettings.ParamValue]);
            // With no one logged in, only global values load; because the instance is cached, a
            // later login is seen only after Reset.
            if (Loginer.CurrentUser == null) return;
            var cmd = db.CreateCommand("SELECT ParamCode,ParamValue FROM " + sys_SystemSettingsByUser.__TableName + " WHERE UserID=@UserID");
            cmd.AddParam("@UserID", DbType.String, Loginer.CurrentUser.Account, ParameterDirection.Input);
            foreach (DataRow row in db.GetTable(cmd.Command).Rows)
                _Values[ConvertEx.ToString(row[sys_SystemSettingsByUser.ParamCode])] = ConvertEx.ToString(row[sys_SystemSettingsByUser.ParamValue]);
        }

        public string GetValue(string paramCode)
        {
            string value;
            // A missing code gives an empty string, never null, so the typed properties fall back
            // to their defaults.
            return _Values.TryGetValue(paramCode, out value) ? value : "";
        }

        internal void SetValue(string paramCode, string value)
        {
            // This changes memory only; CommonData.PostUserSettings writes the database first and
            // then calls this.
            _Values[paramCode] = value;
        }

        /// <summary>
        /// 参数ModuleLoadType为"Database"时按数据库加载模块，否则扫描目录
        /// </summary>
        public ModuleLoadType ModuleLoadType
        {
            // Any value other than "Database" (in any case), including a missing one, selects
            // Directory.
            get { return string.Equals(GetValue("ModuleLoadType"), "Database", StringComparison.OrdinalIgnoreCase) ? ModuleLoadType.Database : ModuleLoadType.Directory; }
        }

        /// <summary>
        /// 排缸计划是否显示设计信息（参数PlaneShowDesign='Y'）
        /// </summary>
        public bool PlaneShowDesign
        {
            get { return ConvertEx.ToBoolean(GetValue("PlaneShowDesign")); }
        }

        public string SkinName
        {
            get { return GetValue("SkinName"); }
        }
    }
}
