/*
 * Stores and retrieves upgrade packages in sys_UpgraderVersion on the system database.
 * UploadUpgrader inserts one row per upload holding the file bytes, the version and the uploader.
 * GetUpgraderVersion reports the version of the most recently uploaded row for a name, and
 * GetUpgrader fetches the bytes for a given name and version. Unlike the other classes here, it
 * does not derive from dalBaseDataDict and holds no state.
 */
using System;
using DRAROVIO.Common;
using DRAROVIO.Interfaces;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 升级包管理dataAccess
    /// </summary>
    public class dalFileUpload : IBridge_CommonData
    {
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="upgraderName">文件名称</param>
        /// <param name="body">文件内容二进制文件</param>
        /// <param name="version">文件版本</param>
        /// <param name="uploadTime">上传时间</param>
        /// <param name="user">操作员</param>
        public bool UploadUpgrader(string upgraderName, byte[] body, string version, DateTime uploadTime, string user)
        {
            // Each call inserts a new row, so repeated uploads of the same name and version add up
            // rather than replace each other.
            string sql = "INSERT INTO sys_UpgraderVersion(UpgraderName,FileBody ,VersionNo ,UploadTime ,UploadUser) "
                + "VALUES (@UpgraderName,@FileBody ,@VersionNo ,@UploadTime ,@UploadUser)";

            var cmd = DatabaseProvider.SystemDatabase.CreateCommand(sql);
            cmd.AddParam("@UpgraderName", System.Data.DbType.String, upgraderName);
            cmd.AddParam("@FileBody", System.Data.DbType.Binary, body);
            cmd.AddParam("@VersionNo", System.Data.DbType.String, version);
            cmd.AddParam("@UploadTime", System.Data.DbType.DateTime, uploadTime);
            cmd.AddParam("@UploadUser", System.Data.DbType.String, user);

            // Returns true when ExecuteCommand reports at least one affected row.
            return DatabaseProvider.SystemDatabase.ExecuteCommand(cmd.Command) > 0;
        }
        /// <summary>
        /// 获取最新版本的版本号
        /// </summary>
        /// <param name="upgraderName">文件名称</param>
        /// <returns></returns>
        public string GetUpgraderVersion(string upgraderName)
        {
            // The latest row is chosen by UploadTime, not by comparing version strings, so an
            // older version uploaded later wins. With no matching row, ExecuteScalar yields null
            // and ConvertEx.ToString decides the returned string.
            string sql = "SELECT TOP 1 VersionNo FROM sys_UpgraderVersion Where UpgraderName=@UpgraderName ORDER BY UploadTime DESC";

            var cmd = DatabaseProvider.SystemDatabase.CreateCommand(sql);
            cmd.AddParam("@UpgraderName", System.Data.DbType.String, upgraderName);

            object objValue = DatabaseProvider.SystemDatabase.ExecuteScalar(cmd.Command);

            return ConvertEx.ToString(objValue);
        }
        /// <summary>
        /// 获取升级包
        /// </summary>
        /// <param name="upgraderName">名称</param>
        /// <param name="serverVer">版本号</param>
        /// <returns></returns>
        public byte[] GetUpgrader(string upgraderName, string serverVer)
        {
            // If the same name and version exist more than once, TOP 1 without ORDER BY returns
            // any one of those rows.
            string sql = "SELECT TOP 1 FileBody FROM sys_UpgraderVersion WHERE  UpgraderName=@UpgraderName AND VersionNo=@VersionNo";

            var cmd = DatabaseProvider.SystemDatabase.CreateCommand(sql);
            cmd.AddParam("@UpgraderName", System.Data.DbType.String, upgraderName);
            cmd.AddParam("@VersionNo", System.Data.DbType.String, serverVer);

            object objResult = DatabaseProvider.SystemDatabase.ExecuteScalar(cmd.Command);

            // The as cast gives null when no row matches or the value is not a byte array, for
            // example DBNull.
            return objResult as byte[];
        }
    }
}
