/*
 * Stores and reads a user's saved advanced-filter configurations in the sys_AdvancedFilterConfig
 * table. Post writes one row and compresses its two field lists to binary with ZipTools. GetConfig
 * reads the rows back and turns each binary column into a FieldNameDef list through GetFromByte.
 * Exists and Delete both match on account plus name. Commands are built with _Database but
 * executed on DatabaseProvider.SystemDatabase.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using DRAROVIO.DB;
using DRAROVIO.Models;
using DRAROVIO.Common;
using DRAROVIO.Core;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 高级查询条件配置表
    /// </summary>
    public class dalAdvancedFilter : dalBase
    {

        /// <summary>
        /// The login user goes to dalBase; this class sets no table name, key or database of its
        /// own.
        /// </summary>
        public dalAdvancedFilter(Loginer user) : base(user) { }


        /// <summary>
        /// 获取公共查询配置
        /// </summary>
        /// <returns></returns>
        public List<MyConfigData> GetConfig(string userID)
        {

            // Rows come back newest first by CreateDate, and the returned list keeps that order.
            string sql = "SELECT * FROM sys_AdvancedFilterConfig WHERE Account=@Account ORDER BY CreateDate DESC";
            CommandHelper helper = _Database.CreateCommand(sql);
            helper.AddParam("@Account", DbType.String, userID, ParameterDirection.Input);
            DataTable dt = DatabaseProvider.SystemDatabase.GetTable(helper.Command, "sys_AdvancedFilterConfig");


            List<MyConfigData> rt = new List<MyConfigData>();
            foreach (DataRow row in dt.Rows)
            {
                MyConfigData data = new MyConfigData();
                // The (byte[]) casts need both field columns to hold binary data; a DBNull value
                // makes the cast throw InvalidCastException.
                data.AllFields = GetFromByte((byte[])row["AllFields"]);
                data.AllSelectedFields = GetFromByte((byte[])row["AllSelectedFields"]);
                data.BusinessName = ConvertEx.ToString(row["BusinessName"]);
                data.CreateDate = ConvertEx.ToDateTimeEx(row["CreateDate"]);
                // isid is read from the row, but it is not among the columns that Post writes.
                data.isid = ConvertEx.ToInt(row["isid"]);
                data.Name = ConvertEx.ToString(row["Name"]);
                data.SQL = ConvertEx.ToString(row["SQL"]);
                rt.Add(data);
            }

            return rt;
        }
        /// <summary>
        /// 根据用户和名称删除记录
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="configName"></param>
        /// <returns></returns>
        public bool Delete(string userID, string configName)
        {
            string sql = "DELETE sys_AdvancedFilterConfig WHERE Account=@Account AND Name=@Name";
            CommandHelper helper = _Database.CreateCommand(sql);
            helper.AddParam("@Account", DbType.String, userID, ParameterDirection.Input);
            helper.AddParam("@Name", DbType.String, configName, ParameterDirection.Input);
            // Returns true only when exactly one row is deleted. No match gives false, and two
            // matching rows for the same account and name also give false.
            return DatabaseProvider.SystemDatabase.ExecuteCommand(helper.Command) == 1;
        }
        /// <summary>
        /// 从二进制获取字段数组
        /// </summary>
        /// <param name="bs"></param>
        /// <returns></returns>
        private List<FieldNameDef> GetFromByte(byte[] bs)
        {

            // The decompressed list is non-generic. The foreach casts each element to
            // FieldNameDef, so an element of any other type throws InvalidCastException. Element
            // order is kept in the returned list.
            IList lt = ZipTools.DecompressionArrayList(bs);

            List<FieldNameDef> rt = new List<FieldNameDef>();

            foreach (FieldNameDef item in lt)
            {
                rt.Add(item);
            }
            return rt;

        }
        /// <summary>
        /// 保存查询条件配置
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool Post(MyConfigData data)
        {

            // Post only issues an INSERT, so it never replaces an existing row with the same
            // account and name; Exists is the method that tests for such a row. Account is taken
            // from data.UserID, not from the login user.
            string sql = "INSERT INTO sys_AdvancedFilterConfig(Account,Name,BusinessName,CreateDate,[SQL],AllFields,AllSelectedFields)" +
                        "VALUES(@Account,@Name,@BusinessName,@CreateDate,@SQL,@AllFields,@AllSelectedFields)";

            CommandHelper helper = _Database.CreateCommand(sql);
            helper.AddParam("@Account", DbType.String, data.UserID, ParameterDirection.Input);
            helper.AddParam("@Name", DbType.String, data.Name, ParameterDirection.Input);
            helper.AddParam("@BusinessName", DbType.String, data.BusinessName, ParameterDirection.Input);
            helper.AddParam("@CreateDate", DbType.DateTime, data.CreateDate, ParameterDirection.Input);
            helper.AddParam("@SQL", DbType.String, data.SQL, ParameterDirection.Input);

            // Both lists are packed with CompressionArrayList, the counterpart of the
            // DecompressionArrayList call in GetFromByte, so saved rows can be read back by
            // GetConfig.
            helper.AddParam("@AllFields", DbType.Binary, ZipTools.CompressionArrayList(data.AllFields), ParameterDirection.Input);

            helper.AddParam("@AllSelectedFields", DbType.Binary, ZipTools.CompressionArrayList(data.AllSelectedFields), ParameterDirection.Input);

            return DatabaseProvider.SystemDatabase.ExecuteCommand(helper.Command) == 1;
        }

        /// <summary>
        /// COUNT(1) is converted with ConvertEx.ToInt, and any count above zero gives true. With
        /// two rows for the same pair this returns true, while Delete on that pair returns false.
        /// </summary>
        public bool Exists(string userID, string configName)
        {
            string sql = "SELECT COUNT(1) FROM sys_AdvancedFilterConfig WHERE Account=@Account AND Name=@Name";
            CommandHelper helper = _Database.CreateCommand(sql);
            helper.AddParam("@Account", DbType.String, userID, ParameterDirection.Input);
            helper.AddParam("@Name", DbType.String, configName, ParameterDirection.Input);
            return ConvertEx.ToInt(DatabaseProvider.SystemDatabase.ExecuteScalar(helper.Command)) > 0;
        }
    }
}
