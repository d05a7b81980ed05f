using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DRAROVIO.CodeGeneratorCore;
using DRAROVIO.CodeGeneratorCore.GeneratorCore;
using DRAROVIO.DB;

namespace CodeGenExample
{
    /// <summary>
    /// Generates the code of one table with the generator library: the ORM model class
    /// (GenerateORMObjectClass), the data-dictionary dal and bll (GenerateDAL_DataDict,
    /// GenerateBLL_DataDict) and the business procedures (GenerateSQLScript4Business). The
    /// table's columns come from the database in the shape ORMTools.CreateMapList reads.
    /// </summary>
    public class CodeGen
    {
        // The columns of a table as ORMTools.CreateMapList reads them (FieldOrder, FieldName,
        // FieldType, FieldLength, IsIdentity Y/N, PK Y/N). sp_sys_GetTableFieldsByDBName returns
        // only names and edit-log flags, so the catalogue is asked directly.
        private const string SQL_COLUMNS =
            "SELECT C.ORDINAL_POSITION AS FieldOrder, C.COLUMN_NAME AS FieldName, C.DATA_TYPE AS FieldType," +
            " LEAST(COALESCE(C.CHARACTER_MAXIMUM_LENGTH, C.NUMERIC_PRECISION, 0), 2147483647) AS FieldLength," +
            " CASE WHEN C.EXTRA LIKE '%auto_increment%' THEN 'Y' ELSE 'N' END AS IsIdentity," +
            " CASE WHEN C.COLUMN_KEY = 'PRI' THEN 'Y' ELSE 'N' END AS PK" +
            " FROM information_schema.COLUMNS C WHERE C.TABLE_SCHEMA = @DBName AND C.TABLE_NAME = @TableName" +
            " ORDER BY C.ORDINAL_POSITION";

        public static DataTable ReadColumns(IDatabase db, string dbName, string tableName)
        {
            CommandHelper cmd = db.CreateCommand(SQL_COLUMNS);
            cmd.AddParam("@DBName", DbType.String, dbName);
            cmd.AddParam("@TableName", DbType.String, tableName);
            DataTable columns = db.GetTable(cmd.Command, tableName);
            if (columns.Rows.Count == 0) throw new Exception("数据库" + dbName + "中没有表" + tableName);
            return columns;
        }

        private GeneratorOptions _Options = GeneratorOptions.Current;

        /// <summary>
        /// The column map (ORMTools.CreateMapList) and the names: dt_Vat gives the concrete name
        /// Vat, dalVat and bllVat (prefixes and namespaces from config\CodeGenerator.ini).
        /// </summary>
        public CodeGen(string tableName, DataTable columns)
        {
            _Options.ReadConfig();
            string PKs;
            TableName = tableName;
            TableStru = ORMTools.CreateMapList(columns, out PKs);
            PrimaryKey = PKs.Split(';')[0];
            ConcretelyName = tableName.Substring(tableName.IndexOf('_') + 1);
            NamespaceORM = string.IsNullOrEmpty(_Options.NamespaceORM) ? "DRAROVIO.Models" : _Options.NamespaceORM;
            NamespaceDAL = string.IsNullOrEmpty(_Options.NamespaceDAL) ? "DRAROVIO.DataAccess" : _Options.NamespaceDAL;
            NamespaceBLL = string.IsNullOrEmpty(_Options.NamespaceBLL) ? "DRAROVIO.Business" : _Options.NamespaceBLL;

            // Searched by the key and by the first date column.
            bool hasDate = false;
            foreach (DataRow row in TableStru.Rows)
            {
                string name = row[ORMFields.colName].ToString(), type = row[ORMFields.colType].ToString();
                if (name == PrimaryKey)
                    SearchItems.Insert(0, new SearchFunctionItem { FieldName = name, FieldType = type, MatchType = (GeneratorTools.IsNumericType(type) ? ConfigMatchType.精确匹配 : ConfigMatchType.模糊匹配).ToString() });
                else if (!hasDate && GeneratorTools.IsDateTimeType(type))
                {
                    hasDate = true;
                    SearchItems.Add(new SearchFunctionItem { FieldName = name, FieldType = type, MatchType = ConfigMatchType.大于或等于.ToString() });
                }
            }
        }

        public string TableName { get; private set; }
        public string PrimaryKey { get; private set; }
        public string ConcretelyName { get; private set; }
        public DataTable TableStru { get; private set; }
        public string NamespaceORM { get; set; }
        public string NamespaceDAL { get; set; }
        public string NamespaceBLL { get; set; }
        public List<SearchFunctionItem> SearchItems = new List<SearchFunctionItem>();

        /// <summary>
        /// How the dal's save commands are made: from the ORM class's field names
        /// (GenerateTableFields, the default) or its properties (GenerateObjectClass).
        /// </summary>
        public ORMModuleType ORMType { get; set; }

        public string DAL_Name { get { return _Options.PrefixDAL + ConcretelyName; } }
        public string BLL_Name { get { return _Options.PrefixBLL + ConcretelyName; } }

        public string GenerateORM()
        {
            GenerateORMParam param = new GenerateORMParam
            {
                ConcreteName = ConcretelyName,
                Namespace = NamespaceORM,
                ClassName = TableName,
                Comment = TableName,
                TableName = TableName,
                PrimaryKey = PrimaryKey,
                IsSummaryTable = true,
                TableStru = TableStru
            };
            return new GenerateORMObjectClass(true).Generate(param);
        }

        public string GenerateDAL()
        {
            Params4DataDictDAL param = new Params4DataDictDAL
            {
                ConcretelyName = ConcretelyName,
                TableViewName = TableName,
                DAL_Name = DAL_Name,
                ORM_Name = TableName,
                DAL_Namespace = NamespaceDAL,
                ORM_Type = ORMType,
                UsingNamespace = Usings("System.Text", "System.Data.Common", "DRAROVIO.Core.CodeGenerator", "DRAROVIO.DB", "DRAROVIO.DataAccess", NamespaceORM),
                SearchFunctionItems = SearchItems
            };
            return GenerateDAL_DataDict.Generate(param);
        }

        public string GenerateBLL()
        {
            Params4DataDictBLL param = new Params4DataDictBLL
            {
                ConcretelyName = ConcretelyName,
                BLL_Name = BLL_Name,
                DAL_Name = DAL_Name,
                ORM_Name = TableName,
                BLL_Namespace = NamespaceBLL,
                UsingNamespace = Usings("DRAROVIO.DataAccess", "DRAROVIO.Business", NamespaceDAL, NamespaceORM),
                SearchFunctionItems = SearchItems
            };
            return GenerateBLL_DataDict.Generate(param);
        }

        /// <summary>
        /// The three procedures of a business table (query, delete, get by key) as one script.
        /// </summary>
        public string GenerateSQLScript()
        {
            Params4BusinessDAL param = new Params4BusinessDAL
            {
                ConcretelyName = ConcretelyName,
                TableViewName = TableName,
                DetailTableNames = new string[0],
                DocNoFieldName = PrimaryKey,
                SearchFunctionItems = SearchItems
            };
            GenerateSQLScript4Business generator = new GenerateSQLScript4Business();
            return generator.GenerateSP_Search(param) + generator.GenerateSP_Delete(param) + generator.GenerateSP_GetDataByKey(param);
        }

        private static string[] Usings(params string[] more)
        {
            List<string> names = new List<string> { "System", "System.Data", "DRAROVIO.Common", "DRAROVIO.Core" };
            foreach (string s in more)
                if (!names.Contains(s)) names.Add(s);
            return names.ConvertAll(s => "using " + s + ";").ToArray();
        }
    }
}
