/*
 * Turns a table of source column descriptions into the column-mapping table the generators read,
 * and answers questions about that mapping. CreateTempTable fixes the mapping layout, and
 * CreateMapList fills one row per source column. It derives each row's flags and its DbType
 * through SqlTypeName2DbType and gathers the primary key names. IsPK, IsAutoID and IsExistsField
 * look rows up by colName. The two filter constants are DataTable.Select expressions over the same
 * column names, so the names in CreateTempTable must not change on their own.
 */
using DRAROVIO.Common;
using System;
using System.Data;

namespace DRAROVIO.CodeGeneratorCore
{
	public class ORMTools
	{
		/// <summary>
		/// Holds no state; every member except IsExistsField is static.
		/// </summary>
		public ORMTools(){
		}

        //输出结构为: colSortID/colName/colType/colSqlDbType/colLength/colIsIdentity/colIsLookup/colIsAddOrUpdate
        public static DataTable CreateTempTable()
        {
            // Besides the columns listed above, colIsPrimaryKey, colIsForeignKey and
            // colIsNumberKey are added. colSqlDbType is a string column, and the filter constants
            // compare it with DbType member names such as 'Binary' and 'Xml'.
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("colSortID", typeof(int)));
            dt.Columns.Add(new DataColumn("colName", typeof(string)));
            dt.Columns.Add(new DataColumn("colType", typeof(string)));
            dt.Columns.Add(new DataColumn("colSqlDbType", typeof(string)));
            dt.Columns.Add(new DataColumn("colLength", typeof(int)));
            dt.Columns.Add(new DataColumn("colIsIdentity", typeof(bool)));
            dt.Columns.Add(new DataColumn("colIsLookup", typeof(bool)));
            dt.Columns.Add(new DataColumn("colIsAddOrUpdate", typeof(bool)));
            dt.Columns.Add(new DataColumn("colIsPrimaryKey", typeof(bool)));
            dt.Columns.Add(new DataColumn("colIsForeignKey", typeof(bool)));
            dt.Columns.Add(new DataColumn("colIsNumberKey", typeof(bool)));
            return dt;
        }

        /// <summary>
        /// 创建OMI
        /// </summary>
        /// <param name="dtColumns">表栏位对应表</param>
        /// <param name="PKs">返回由分号连接的主键</param>
        public static DataTable CreateMapList(DataTable dtColumns, out string PKs)
        {
            // Stays empty when no source row is marked as a primary key.
            PKs = "";

            DataTable dt = ORMTools.CreateTempTable();

            bool isIdentity, isPK, isTS;
            foreach (DataRow myrow in dtColumns.Rows)
            {
                // Only the exact text "Y" sets a flag; "y", "N" or a DBNull value (which prints as
                // an empty string) all give false.
                isIdentity = myrow["IsIdentity"].ToString() == "Y";
                isPK = myrow["PK"].ToString() == "Y";
                isTS = myrow["FieldName"].ToString() == "TS";
                DataRow row = dt.NewRow();
                row["colSortID"] = myrow["FieldOrder"];
                row["colName"] = myrow["FieldName"];
                row["colType"] = myrow["FieldType"].ToString();
                // A FieldType missing from the known type list makes the lookup index -1, which
                // throws IndexOutOfRangeException and ends the whole mapping build.
                row["colSqlDbType"] = ORMTools.SqlTypeName2DbType(myrow["FieldType"].ToString());
                row["colLength"] = myrow["FieldLength"];
                row["colIsIdentity"] = isIdentity;
                // Identity and TS columns are read-only. An identity column ID gets colIsLookup
                // true and colIsAddOrUpdate false, while a plain Name column gets false and true.
                row["colIsLookup"] = isIdentity || isTS;
                row["colIsAddOrUpdate"] = !isIdentity && !isTS;
                row["colIsPrimaryKey"] = isPK;
                // Both flags start false here, so GetDocNoFieldName returns an empty string for a
                // freshly built map.
                row["colIsNumberKey"] = false;
                row["colIsForeignKey"] = false;
                dt.Rows.Add(row);

                // Keys are joined in source row order, so OrderID followed by LineNo gives
                // "OrderID;LineNo".
                if (isPK)
                {
                    if (PKs == "") PKs = myrow["FieldName"].ToString();
                    else PKs = PKs + ";" + myrow["FieldName"].ToString();
                }
            }
            return dt;
        }

        /// <summary>
        /// 将数据库的类型转换为对应的C#的类型
        /// </summary>
        /// <param name="sqlTypeString"></param>
        /// <returns></returns>
        public static string SqlTypeName2DotNetType(string sqlTypeString)
        {
            string[] s ={   "int","varchar","bit","date","time","datetime","decimal","float","image",
                            "money","ntext","nvarchar","smalldatetime","smallint","text","bigint","binary","char",
                            "nchar","numeric","real","smallmoney","sql_variant","timestamp","tinyint","uniqueidentifier","varbinary","xml"};

            string[] t ={   "int","string","bool","DateTime","DateTime","DateTime","Decimal","Double","Byte[]",
                            "Decimal","string","string","DateTime","Int16","string","Int64","Byte[]","string",
                            "string","Decimal","Single","Decimal","Object","Byte[]","Byte","Guid","Byte[]","string"};

            // s and t pair by position, and the input is lowercased first, so "NVarChar" finds
            // "nvarchar" and returns "string". An unknown name gives index -1 and throws; a null
            // name throws on ToLower.
            int i = Array.IndexOf(s, sqlTypeString.ToLower());
            return t[i];
        }
        /// <summary>
        /// 将数据库的类型转换为对应的DbType类型
        /// </summary>
        /// <param name="sqlTypeString"></param>
        /// <returns></returns>
        public static DbType SqlTypeName2DbType(string sqlTypeString)
        {
            // Pairs by position with t below. This list has the same entries as the .NET type
            // list.
            string[] s ={ 
                             "int","varchar","bit","date","time","datetime","decimal","float","image"
                            ,"money","ntext","nvarchar","smalldatetime","smallint","text","bigint","binary","char"
                            ,"nchar","numeric","real","smallmoney","sql_variant","timestamp","tinyint","uniqueidentifier","varbinary","xml"};

            DbType[] t ={   
                             DbType.Int32, DbType.String, DbType.Boolean, DbType.Date, DbType.Time, DbType.DateTime, DbType.Decimal, DbType.Double, DbType.Binary
                            ,DbType.Decimal, DbType.String, DbType.String, DbType.DateTime, DbType.Int16, DbType.String, DbType.Int64, DbType.Binary, DbType.String
                            ,DbType.String, DbType.Decimal, DbType.Single, DbType.Decimal, DbType.Binary, DbType.Binary, DbType.Int32, DbType.Guid, DbType.Binary,DbType.Xml};

            // Uses the same position lookup, but the DbType choice differs from the .NET type in
            // places. "TinyInt" gives DbType.Int32 while the .NET type list gives Byte, and
            // sql_variant gives Binary.
            int i = Array.IndexOf(s, sqlTypeString.ToLower());
            return t[i];
        }
        public static bool IsPK(DataTable dt, string fieldName)
        {
            DataRow[] rows = dt.Select("colName='" + fieldName + "'");
            // Only the first row whose colName matches is read, and its colIsPrimaryKey value
            // decides the result; no matching row gives false.
            bool isIdentity = rows.Length > 0 && ConvertEx.ToBoolean(rows[0]["colIsPrimaryKey"]);
            if (rows.Length > 0 && isIdentity) return true;
            else return false;
        }
        public static bool IsAutoID(DataTable dt, string fieldName)
        {
            DataRow[] rows = dt.Select("colName='" + fieldName + "'");
            // Uses the same lookup, but decides by colIsIdentity of the first matching row.
            bool isIdentity = rows.Length > 0 && ConvertEx.ToBoolean(rows[0]["colIsIdentity"]);
            if (rows.Length > 0 && isIdentity) return true;
            else return false;
        }
        //校验名称是否存在的支持字段
        public const string VALIDATE_SUPPORT_FIELDS = "colIsIdentity=0 AND colSqlDbType NOT IN ('Binary','DateTimeOffset','Object','StringFixedLength','Xml')";
        //查询字段的支持字段(用于查询参数)
        public const string QUERY_SUPPORT_FIELDS = "colIsIdentity=0 AND colSqlDbType NOT IN ('Binary','DateTimeOffset','Object','StringFixedLength','Xml')";
        #region KEY
        public const string KEY_DT_OUTPUT_FOLDER = "DataDictFormOutput";
        public const string KEY_DT_FORM_NAMESPACE = "Namespace4DataDictForm";
        public const string KEY_BI_FORM_NAMESPACE = "Namespace4BusinessForm";
        public const string KEY_BI_OUTPUT_FOLDER = "BusinessFormOutput";
        public const string KEY_MP_OUTPUT_FOLDER = "ProjectOutput";
        public const string KEY_QUERY_OUTPUT_FOLDER = "QueryFormOutput";
        public const string KEY_REPORT_OUTPUT_FOLDER = "ReportOutput";
        #endregion
        public bool IsExistsField(System.Data.DataTable table, string fieldName)
        {
            // Scans the rows in order with an exact, case-sensitive comparison and stops at the
            // first match; an empty table gives false.
            foreach (System.Data.DataRow i in table.Rows)
                if (i["colName"].ToString() == fieldName)
                    return true;
            return false;
        }
    }
}
