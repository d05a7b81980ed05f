/*
 * Describes where business databases are found: IWriteSQLConfigValue gives the system database
 * connection, and IDataSetData lists the settings for each data set. DataSetData builds that list
 * from a table with one DataSetConfigItem per row, reading columns by fixed names. Missing columns
 * or DBNull read as empty text, and ports that are not numbers read as zero. GetConfig then finds
 * an item by its ID.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DRAROVIO.Core.DataSetLib
{
    /// <summary>
    /// 系统数据库的连接配置（数据库类型名称和连接字符串）
    /// </summary>
    public interface IWriteSQLConfigValue
    {
        string DatabaseType { get; }
        string ConnectionString { get; }
    }

    /// <summary>
    /// 数据集列表
    /// </summary>
    public interface IDataSetData
    {
        List<DataSetConfigItem> DataSets { get; }
        DataSetConfigItem GetConfig(string dataSetID);
    }

    /// <summary>
    /// 一个数据集（业务数据库）的配置，对应tb_DataSet的一行
    /// </summary>
    [Serializable]
    public class DataSetConfigItem
    {
        public string DataSetID { get; set; }
        public string DataSetName { get; set; }
        public string DatabaseType { get; set; }
        public string LocalServerIP { get; set; }
        public int LocalServerPort { get; set; }
        public string RemoteServerIP { get; set; }
        public int RemoteServerPort { get; set; }
        public string DBName { get; set; }
        public string DBUserName { get; set; }
        public string DBUserPassword { get; set; }
    }

    /// <summary>
    /// 由tb_DataSet的数据表建立的数据集列表
    /// </summary>
    public class DataSetData : IDataSetData
    {
        private List<DataSetConfigItem> _DataSets = new List<DataSetConfigItem>();

        public DataSetData(DataTable data)
        {
            foreach (DataRow row in data.Rows)
            {
                // Every row yields an item even when its ID is blank, so the list count always
                // equals the row count.
                _DataSets.Add(new DataSetConfigItem
                {
                    DataSetID = Text(row, "DataSetID"),
                    DataSetName = Text(row, "DataSetName"),
                    DatabaseType = Text(row, "DatabaseType"),
                    LocalServerIP = Text(row, "LocalServerIP"),
                    LocalServerPort = Port(row, "LocalServerPort"),
                    RemoteServerIP = Text(row, "RemoteServerIP"),
                    RemoteServerPort = Port(row, "RemoteServerPort"),
                    DBName = Text(row, "DBName"),
                    DBUserName = Text(row, "DBUserName"),
                    DBUserPassword = Text(row, "DBUserPassword")
                });
            }
        }

        public List<DataSetConfigItem> DataSets
        {
            // The live list is returned, so changes made by callers also change what GetConfig
            // searches.
            get { return _DataSets; }
        }

        public DataSetConfigItem GetConfig(string dataSetID)
        {
            // Find returns the first item whose ID matches exactly and case-sensitively, or null;
            // with duplicate IDs, later rows are never returned.
            return _DataSets.Find(p => p.DataSetID == dataSetID);
        }

        private static string Text(DataRow row, string column)
        {
            // A missing column or DBNull gives ""; other values are trimmed, so " SQL " becomes
            // "SQL".
            if (!row.Table.Columns.Contains(column) || row[column] == DBNull.Value) return "";
            return row[column].ToString().Trim();
        }

        private static int Port(DataRow row, string column)
        {
            int port;
            // TryParse leaves 0 when the text is not an integer, so an empty value or "abc" gives
            // port 0, while "1433" gives 1433.
            int.TryParse(Text(row, column), out port);
            return port;
        }
    }
}
