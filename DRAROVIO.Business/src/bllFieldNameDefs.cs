/*
 * Manages field display-name definitions: besides the data-dictionary base it exposes schema
 * lookups (database list, table names, table fields) and a table sync, all passed straight to a
 * field-name bridge built in the constructor for ADO-direct mode only. Search also stores its
 * result as the summary table.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.Common;
    using DRAROVIO.Core;
    using DRAROVIO.DataAccess;
    using DRAROVIO.Interfaces;
    using DRAROVIO.Models;
    using System;
    using System.Data;

    public class bllFieldNameDefs : bllBaseDataDict
    {
        private IBridge_FieldNameDefs _MyBridge;

        public bllFieldNameDefs()
        {
            this._KeyFieldName = sys_FieldNameDefs.__KeyName;
            this._SummaryTableName = sys_FieldNameDefs.__TableName;
            this._DataDictBridge = BridgeFactory.CreateDataDictBridge(typeof(sys_FieldNameDefs));
            this._MyBridge = this.CreateBridge();
        }

        /// <summary>
        /// Any bridge type other than ADO-direct throws CustomException, which fails construction.
        /// </summary>
        private IBridge_FieldNameDefs CreateBridge()
        {
            if (BridgeFactory.IsADODirect)
            {
                return new dalFieldNameDefs(Loginer.CurrentUser);
            }
            throw new CustomException("没有指定桥接类型(Bridge Type)，创建数据层桥接实例失败！");
        }

        public DataTable GetDataBaseList()
        {
            return this._MyBridge.GetDataBaseList();
        }

        public DataTable GetFields(string databaseName, string tableName)
        {
            return this._MyBridge.GetFields(databaseName, tableName);
        }

        /// <summary>
        /// Takes a dataset database as well as a database and table name, unlike GetFields, which
        /// takes only the latter two.
        /// </summary>
        public DataTable GetTableFields(string DatasetDB, string DBName, string tableName)
        {
            return this._MyBridge.GetTableFields(DatasetDB, DBName, tableName);
        }

        public DataTable GetTableNames(string DBName)
        {
            return this._MyBridge.GetTableNames(DBName);
        }

        public DataTable Search(string TableName, string FieldName, string DisplayName)
        {
            DataTable table = this._MyBridge.Search(TableName, FieldName, DisplayName);
            // Keeps the search result as the current summary data.
            this._SummaryTable = table;
            return table;
        }

        public DataTable SyncTable(string DB, string tableName)
        {
            return this._MyBridge.SyncTable(DB, tableName);
        }
    }
}
