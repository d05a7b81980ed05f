/*
 * Declares the attributes that describe an ORM model: table name and primary key on the class,
 * database type, size and flags on each field or property, and an optional timestamp field for
 * concurrency. ORM_Tools reads the table attribute. The shorter constructors chain to the full one
 * with fixed defaults, so every instance has all its flags set.
 */
using System;
using System.Data;

namespace DRAROVIO.Core.CodeGenerator
{
    /// <summary>
    /// ORM表特性：表名、主键、是否主表（单据表头）
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ORM_TableAttribute : Attribute
    {
        public ORM_TableAttribute(string tableName, string primaryKey)
            : this(tableName, primaryKey, false) { }

        public ORM_TableAttribute(string tableName, string primaryKey, bool isSummaryTable)
        {
            TableName = tableName;
            PrimaryKey = primaryKey;
            IsSummaryTable = isSummaryTable;
        }

        public string TableName { get; private set; }
        public string PrimaryKey { get; private set; }
        public bool IsSummaryTable { get; private set; }
    }

    /// <summary>
    /// ORM字段特性。参数顺序与代码生成器（GenerateORMObjectClass）一致：
    /// 类型、长度、IsLookup、IsAddOrUpdate、IsPrimaryKey、IsForeignKey、IsNumberKey。
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class ORM_FieldAttribute : Attribute
    {
        public ORM_FieldAttribute(DbType dbType, int size)
            : this(dbType, size, false, true, false, false, false) { }

        public ORM_FieldAttribute(DbType dbType, int size, bool isLookup, bool isAddOrUpdate)
            : this(dbType, size, isLookup, isAddOrUpdate, false, false, false) { }

        public ORM_FieldAttribute(DbType dbType, int size, bool isLookup, bool isAddOrUpdate, bool isPrimaryKey)
            : this(dbType, size, isLookup, isAddOrUpdate, isPrimaryKey, false, false) { }

        public ORM_FieldAttribute(DbType dbType, int size, bool isLookup, bool isAddOrUpdate, bool isPrimaryKey, bool isForeignKey, bool isNumberKey)
        {
            DbType = dbType;
            Size = size;
            IsLookup = isLookup;
            IsAddOrUpdate = isAddOrUpdate;
            IsPrimaryKey = isPrimaryKey;
            IsForeignKey = isForeignKey;
            IsNumberKey = isNumberKey;
        }

        public DbType DbType { get; private set; }
        public int Size { get; private set; }
        public bool IsLookup { get; private set; }
        public bool IsAddOrUpdate { get; private set; }
        public bool IsPrimaryKey { get; private set; }
        public bool IsForeignKey { get; private set; }
        public bool IsNumberKey { get; private set; }
    }

    /// <summary>
    /// 并发控制特性：时间戳字段名
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ORM_ConcurrentAttribute : Attribute
    {
        public ORM_ConcurrentAttribute(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; private set; }
    }

    /// <summary>
    /// 读取ORM模型的特性
    /// </summary>
    public static class ORM_Tools
    {
        /// <summary>
        /// Inherit is false, and the attribute is declared with Inherited = false, so only an
        /// attribute placed directly on the type counts; a derived model without its own attribute
        /// gives null.
        /// </summary>
        public static ORM_TableAttribute GetTableAttribute(Type ORM)
        {
            object[] attrs = ORM.GetCustomAttributes(typeof(ORM_TableAttribute), false);
            return attrs.Length == 0 ? null : (ORM_TableAttribute)attrs[0];
        }

        /// <summary>
        /// 返回ORM模型的表名
        /// </summary>
        public static string GetTableName(Type ORM)
        {
            ORM_TableAttribute table = GetTableAttribute(ORM);
            // A missing attribute gives empty text instead of null.
            return table == null ? "" : table.TableName;
        }
    }
}
