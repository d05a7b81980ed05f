/*
 * Declares two data-dictionary access classes, one for system-wide settings and one for settings
 * per user. Each binds the base class to its table, key and model type, and points _Database at
 * the system database. Both turn off _ReplaceString, whose effect lies in the base class. Neither
 * one overrides the SQL generator.
 */
#region Using Libraries


using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Models;
#endregion

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 系统设置
    /// </summary>
    [DefaultORM_UpdateMode(typeof(sys_SystemSettings), true)]
    public class dal_SystemSettings : dalBaseDataDict
    {
        public dal_SystemSettings(Loginer loginer)
            : base(loginer)
        {
            _KeyName = sys_SystemSettings.__KeyName;
            _TableName = sys_SystemSettings.__TableName;
            _ModelType = typeof(sys_SystemSettings);
            _ReplaceString = false;
            // This is assigned after the base constructor, so settings are always read and saved
            // in the system database.
            _Database = DatabaseProvider.SystemDatabase;
        }
    }

    [DefaultORM_UpdateMode(typeof(sys_SystemSettingsByUser), true)]
    public class dal_SystemSettingsByUser : dalBaseDataDict
    {
        public dal_SystemSettingsByUser(Loginer loginer)
            : base(loginer)
        {
            _KeyName = sys_SystemSettingsByUser.__KeyName;
            _TableName = sys_SystemSettingsByUser.__TableName;
            _ModelType = typeof(sys_SystemSettingsByUser);
            _ReplaceString = false;
            // Per-user settings use the same system database as the system-wide settings.
            _Database = DatabaseProvider.SystemDatabase;
        }
    }
}
