/*
 * Turns a table description into the source text of a C# entity class. Generate appends everything
 * to one StringBuilder in this order: using lines, a header from GeneratorTools.CreateComment4ORM,
 * the namespace, a table attribute and an optional concurrency attribute, static table and key
 * names, and then three passes over the rows of param.TableStru. The passes emit backing fields,
 * then name constants (only when the constructor got genFields true), then one attributed property
 * per column. GenerateORMParam carries every input. SQL type names are mapped to .NET and DbType
 * names through ORMTools.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using DRAROVIO.Core;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 类生成
    /// </summary>
    public sealed class GenerateORMObjectClass : IClassGenerator
    {
        /// <summary>
        /// 表属性开始标志
        /// </summary>
        const string _TableAttribute = "ORM_TableAttribute";
        /// <summary>
        /// 字段属性开始标志
        /// </summary>
        const string _FieldAttribute = "ORM_FieldAttribute";
        /// <summary>
        /// 并发字段属性
        /// </summary>
        const string _ConcurrentAttribute = @"[ORM_ConcurrentAttribute(""TS"")]";
        /// <summary>
        /// 换行
        /// </summary>
        const string _NullLine = "\r\n";
        /// <summary>
        /// 是否生成字段变量
        /// </summary>
        private bool _genFields = false;
        /// <summary>
        /// 初始化类
        /// </summary>
        public GenerateORMObjectClass(bool genFields)
        {
            // Only decides whether the region of column-name constants is emitted; every other
            // part of the output is the same either way.
            _genFields = genFields;
        }
        /// <summary>
        /// 创建类
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string Generate(GenerateORMParam param)
        {
            // Returns the whole generated file as one string. A null param.TableStru throws at the
            // first Rows access, and a row without one of the columns read below makes the DataRow
            // indexer throw.
            System.Text.StringBuilder sb = new StringBuilder();
            sb.Append("using System;\r\n");
            sb.Append("using System.Collections.Generic;\r\n");
            sb.Append("using System.Text;\r\n");
            sb.Append("using System.Data;\r\n");
            sb.Append("using DRAROVIO.Core;\r\n");
            sb.Append("using DRAROVIO.Core.CodeGenerator;\r\n");
            sb.Append("");


            // The header comment is placed after the using lines and before the namespace opens.
            GeneratorTools.CreateComment4ORM(sb, param.ClassName);
            sb.Append("namespace " + param.Namespace + "\r\n{\r\n");

            sb.Append("    ///<summary>\r\n");
            sb.Append("    /// " + param.Comment + _NullLine);
            sb.Append("    /// </summary>\r\n");
            // Values are put between quotes as they are. For example, TableName "tb_A", PrimaryKey
            // "ID" and IsSummaryTable false give: [ORM_TableAttribute("tb_A", "ID", false)].
            sb.Append(string.Format("    [{0}(\"{1}\", \"{2}\", {3})]", _TableAttribute, param.TableName, param.PrimaryKey, (param.IsSummaryTable ? "true" : "false")) + _NullLine);

            // The emitted text is the same as the _ConcurrentAttribute constant.
            if (param.IsConcurrent)
                sb.Append("    [ORM_ConcurrentAttribute(\"TS\")]\r\n");

            sb.Append("    public sealed class " + param.ClassName + "\r\n    {\r\n");
            sb.Append(_NullLine);
            sb.Append("        public static string __TableName =\"" + param.TableName + "\";\r\n");
            sb.Append("        public static string __KeyName = \"" + param.PrimaryKey + "\";\r\n");
            sb.Append(_NullLine);
            sb.Append("        #region 所有字段的局部变量定义\r\n");
            // First pass: one private field per row, named F_ plus the column name. The properties
            // in the third pass read and write these fields, so both passes must build the name
            // the same way.
            foreach (DataRow dr in param.TableStru.Rows)
            {
                string colName = System.Convert.ToString(dr["colName"]);
                string colType = System.Convert.ToString(dr["colType"]);
                sb.Append("        private " + ORMTools.SqlTypeName2DotNetType(colType) + " F_" + colName + ";\r\n");
            }
            sb.Append("        #endregion\r\n");
            sb.Append(_NullLine);

            if (_genFields)
            {
                sb.Append("        #region 所有字段名常量\r\n");
                foreach (DataRow dr in param.TableStru.Rows)
                {
                    string colName = System.Convert.ToString(dr["colName"]);
                    sb.Append("        public const string _" + colName + " = \"" + colName + "\"; \r\n");
                }
                sb.Append("        #endregion\r\n");
            }
            sb.Append(_NullLine);

            sb.Append("        #region 所有字段属性\r\n");
            sb.Append(_NullLine);

            // Convert.ToString of a bool gives "True" or "False", and ToLower turns that into the
            // C# literals true or false, which go into the attribute unquoted. colLength is
            // inserted unquoted too.
            foreach (DataRow dr in param.TableStru.Rows)
            {
                string colName = System.Convert.ToString(dr["colName"]);
                string colType = System.Convert.ToString(dr["colType"]);
                string colLength = System.Convert.ToString(dr["colLength"]);
                string colIsLookup = System.Convert.ToString(dr["colIsLookup"]).ToLower();
                string colIsAddOrUpdate = System.Convert.ToString(dr["colIsAddOrUpdate"]).ToLower();
                string colIsPrimaryKey = System.Convert.ToString(dr["colIsPrimaryKey"]).ToLower();
                string colIsForeignKey = System.Convert.ToString(dr["colIsForeignKey"]).ToLower();
                string colIsNumberKey = System.Convert.ToString(dr["colIsNumberKey"]).ToLower();

                // Builds text such as "DbType." followed by the enum member name that ORMTools
                // returns for colType.
                string SQLDbTypeName = "DbType." + ORMTools.SqlTypeName2DbType(colType).ToString();
                sb.Append("        [ORM_FieldAttribute(");
                sb.Append(SQLDbTypeName + "," + colLength + "," + colIsLookup + "," + colIsAddOrUpdate + "," + colIsPrimaryKey + "," + colIsForeignKey + "," + colIsNumberKey + ")]\r\n");
                sb.Append("        public " + ORMTools.SqlTypeName2DotNetType(colType) + "  " + colName + "{get{return F_" + colName + ";}set{F_" + colName + "=value;}}\r\n");
                sb.Append(_NullLine);
            }

            sb.Append("        #endregion\r\n");
            // Closes the class and then the namespace opened above.
            sb.Append("    }\r\n}");
            sb.Append(_NullLine);
            return sb.ToString();
        }

    }

    /// <summary>
    /// GenerateORM参数接口
    /// </summary>
    public sealed class GenerateORMParam
    {
        private string _ConcreteName = "";
        /// <summary>
        /// 应用程序名
        /// </summary>
        public string ConcreteName
        {
            get { return _ConcreteName; }
            set { _ConcreteName = value; }
        }

        private string _Namespace = "";
        /// <summary>
        /// 命名空间
        /// </summary>
        public string Namespace
        {
            get { return _Namespace; }
            set { _Namespace = value; }
        }

        private string _ClassName = "";
        /// <summary>
        /// 类名
        /// </summary>
        public string ClassName
        {
            get { return _ClassName; }
            set { _ClassName = value; }
        }

        private string _Comment = "";
        /// <summary>
        /// 类注释
        /// </summary>
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }

        private string _TableName = "";
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }

        private string _PrimaryKey = "";
        /// <summary>
        /// 主键字段
        /// </summary>
        public string PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }

        private bool _IsSummaryTable = false;
        /// <summary>
        /// 是否汇总表
        /// </summary>
        public bool IsSummaryTable
        {
            get { return _IsSummaryTable; }
            set { _IsSummaryTable = value; }
        }

        private bool _IsConcurrent = false;
        /// <summary>
        /// 是否并发控制
        /// </summary>
        public bool IsConcurrent
        {
            get { return _IsConcurrent; }
            set { _IsConcurrent = value; }
        }

        /// <summary>
        /// Null until it is assigned. Generate reads its Rows three times, and each row must hold
        /// the columns colName through colIsNumberKey used there.
        /// </summary>
        private DataTable _TableStru = null;
        /// <summary>
        /// 表结构
        /// </summary>
        public DataTable TableStru
        {
            get { return _TableStru; }
            set { _TableStru = value; }
        }

    }
}
