/*
 * Builds parameterized INSERT, UPDATE and DELETE DbCommands for one table from an ORM type's
 * attributes. The constructor reads the table name, the primary key and an optional timestamp
 * field, then collects the attributed members whose field name is a column of the given DataTable.
 * The three Get methods walk that list in member order. Each parameter gets its field name from
 * the factory and a row version: Current for new values, Original for the WHERE key and timestamp.
 * The factory also supplies the command object and the parameter prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Text;

namespace DRAROVIO.Core.CodeGenerator
{
    /// <summary>
    /// 按ORM模型的特性生成表的INSERT/UPDATE/DELETE命令。
    /// 只写入数据表中存在且IsAddOrUpdate的字段；按ORM_Table的主键（原始值）修改和删除，
    /// 有ORM_Concurrent时再比较时间戳字段。
    /// 参数名由工厂的参数符号加字段名组成；符号不是参数标记（如MySql的"p_"）时，SQL中再加"@"标记。
    /// </summary>
    public class GenerateSqlCmdByTableFields : IGenerateSqlCommand
    {
        private readonly ICommandFactory _Factory;
        private readonly DataTable _Table;
        private readonly string _TableName;
        private readonly string _KeyName;
        private readonly string _TimestampName;
        /// <summary>
        /// Each field name is paired with its attribute in the order GetMembers returned them; this
        /// order fixes the column order of the INSERT and SET lists.
        /// </summary>
        private readonly List<KeyValuePair<string, ORM_FieldAttribute>> _Fields = new List<KeyValuePair<string, ORM_FieldAttribute>>();

        public GenerateSqlCmdByTableFields(Type ORM, DataTable table, ICommandFactory factory)
            : this(ORM, table, factory, BindingFlags.Static | BindingFlags.Instance)
        {
        }

        /// <summary>
        /// members：读取哪些带ORM_FieldAttribute的成员，Static为静态字段（值是字段名），Instance为属性（属性名是字段名）
        /// </summary>
        protected GenerateSqlCmdByTableFields(Type ORM, DataTable table, ICommandFactory factory, BindingFlags members)
        {
            _Factory = factory;
            _Table = table;
            ORM_TableAttribute t = ORM_Tools.GetTableAttribute(ORM);
            // Without ORM_TableAttribute there is no table name or key, so construction fails at
            // once instead of producing SQL later.
            if (t == null) throw new Exception(ORM.FullName + "没有定义ORM_TableAttribute！");
            _TableName = t.TableName;
            _KeyName = t.PrimaryKey;

            object[] c = ORM.GetCustomAttributes(typeof(ORM_ConcurrentAttribute), false);
            // Only the first ORM_ConcurrentAttribute is used; without one, _TimestampName stays
            // null and AppendWhere adds no timestamp check.
            if (c.Length > 0) _TimestampName = ((ORM_ConcurrentAttribute)c[0]).FieldName;

            foreach (MemberInfo m in ORM.GetMembers(BindingFlags.Public | members))
            {
                object[] a = m.GetCustomAttributes(typeof(ORM_FieldAttribute), false);
                if (a.Length == 0) continue;
                // 静态字段的值是字段名，属性用属性名
                string name = m is FieldInfo && ((FieldInfo)m).IsStatic ? Convert.ToString(((FieldInfo)m).GetValue(null)) : m.Name;
                // Members whose field is not a column of table are dropped, so the commands touch
                // only columns present in the DataTable.
                if (table.Columns.Contains(name))
                    _Fields.Add(new KeyValuePair<string, ORM_FieldAttribute>(name, (ORM_FieldAttribute)a[0]));
            }
        }

        private string ParamName(string field)
        {
            string symbol = _Factory.ParamSymboName;
            // Example: symbol "@" and field Code give "@Code", ":" gives ":Code", and "p_" gives
            // "@p_Code".
            if (symbol.StartsWith("@") || symbol.StartsWith(":") || symbol.StartsWith("?"))
                return symbol + field;
            return "@" + symbol + field;
        }

        private DbParameter AddParameter(DbCommand cmd, string field, string name, ORM_FieldAttribute attr, DataRowVersion version)
        {
            DbParameter p = _Factory.CreateParameter(name, attr.DbType, attr.Size, field);
            // SourceVersion chooses which of the row's values feeds the parameter: Current for
            // written values, Original for the values that locate the row.
            p.SourceVersion = version;
            cmd.Parameters.Add(p);
            return p;
        }

        private ORM_FieldAttribute KeyField()
        {
            foreach (var f in _Fields)
                if (string.Equals(f.Key, _KeyName, StringComparison.OrdinalIgnoreCase)) return f.Value;
            // If the key is not among the collected fields, its parameter falls back to a string
            // of size 50.
            return new ORM_FieldAttribute(DbType.String, 50);
        }

        private void AppendWhere(DbCommand cmd, StringBuilder sql)
        {
            // The Original_ prefix gives the key parameter its own name; for example, key DocNo
            // with symbol "@" gives "WHERE DocNo=@Original_DocNo".
            string keyParam = ParamName("Original_" + _KeyName);
            sql.Append(" WHERE " + _KeyName + "=" + keyParam);
            AddParameter(cmd, _KeyName, keyParam, KeyField(), DataRowVersion.Original);
            // The timestamp check is added only when the model declares one and the table has that
            // column; a row whose timestamp has changed since it was read then no longer matches
            // the WHERE.
            if (!string.IsNullOrEmpty(_TimestampName) && _Table.Columns.Contains(_TimestampName))
            {
                string tsParam = ParamName("Original_" + _TimestampName);
                sql.Append(" AND " + _TimestampName + "=" + tsParam);
                DbParameter p = _Factory.CreateTimestampParameter(tsParam, _TimestampName);
                // ParameterName is set again after creation, so the parameter name always equals
                // the placeholder in the SQL, whatever name the factory gave it.
                p.ParameterName = tsParam;
                p.SourceVersion = DataRowVersion.Original;
                cmd.Parameters.Add(p);
            }
        }

        public DbCommand GetInsertCommand()
        {
            DbCommand cmd = _Factory.CreateCommand();
            StringBuilder fields = new StringBuilder();
            StringBuilder values = new StringBuilder();
            foreach (var f in _Fields)
            {
                // Fields with IsAddOrUpdate false are left out of INSERT; the key is written like
                // any other field when its flag is set.
                if (!f.Value.IsAddOrUpdate) continue;
                if (fields.Length > 0) { fields.Append(","); values.Append(","); }
                string name = ParamName(f.Key);
                fields.Append(f.Key);
                values.Append(name);
                AddParameter(cmd, f.Key, name, f.Value, DataRowVersion.Current);
            }
            // Example: fields DocNo and Qty with symbol "@" give "INSERT INTO T (DocNo,Qty) VALUES
            // (@DocNo,@Qty)".
            cmd.CommandText = "INSERT INTO " + _TableName + " (" + fields + ") VALUES (" + values + ")";
            return cmd;
        }

        public DbCommand GetUpdateCommand()
        {
            DbCommand cmd = _Factory.CreateCommand();
            StringBuilder sql = new StringBuilder("UPDATE " + _TableName + " SET ");
            bool first = true;
            foreach (var f in _Fields)
            {
                // The key never appears in SET; the row is found through its original key value in
                // the WHERE.
                if (!f.Value.IsAddOrUpdate || string.Equals(f.Key, _KeyName, StringComparison.OrdinalIgnoreCase)) continue;
                string name = ParamName(f.Key);
                sql.Append((first ? "" : ",") + f.Key + "=" + name);
                AddParameter(cmd, f.Key, name, f.Value, DataRowVersion.Current);
                first = false;
            }
            // The WHERE is appended after the SET loop, so the parameters in the collection follow
            // the order of their placeholders in the text.
            AppendWhere(cmd, sql);
            cmd.CommandText = sql.ToString();
            return cmd;
        }

        public DbCommand GetDeleteCommand()
        {
            DbCommand cmd = _Factory.CreateCommand();
            StringBuilder sql = new StringBuilder("DELETE FROM " + _TableName);
            AppendWhere(cmd, sql);
            cmd.CommandText = sql.ToString();
            return cmd;
        }
    }
}
