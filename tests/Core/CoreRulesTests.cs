/*
 * Checks core rules the rest of the program depends on. ORM attributes on model classes must read
 * back through ORM_Tools and reflection. ConvertEx must turn DBNull, bad text and too-early dates
 * into defaults. DataConverter must fill a plain object from a DataRow, and the enum aliases and
 * login copies must behave as the forms use them. Every test builds its inputs in memory and needs
 * no database.
 */
using System;
using System.Data;
using System.Reflection;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.Models;
using Xunit;

namespace DRAROVIO.Tests.Core
{
    public class CoreRulesTests
    {
        /// <summary>
        /// Reads the first ORM_FieldAttribute on a public field of a model, since these models
        /// declare their columns as fields. Indexing [0] throws when the field carries no such
        /// attribute.
        /// </summary>
        private static ORM_FieldAttribute Field(Type model, string name)
        {
            return (ORM_FieldAttribute)model.GetField(name).GetCustomAttributes(typeof(ORM_FieldAttribute), false)[0];
        }

        [Fact]
        public void OrmAttributesOfAModelReadBackAsTheCodeReadsThem()
        {
            Assert.Equal(tb_SO.__TableName, ORM_Tools.GetTableName(typeof(tb_SO)));
            ORM_TableAttribute table = ORM_Tools.GetTableAttribute(typeof(tb_SO));
            Assert.Equal(tb_SO.__KeyName, table.PrimaryKey);
            Assert.True(table.IsSummaryTable);

            ORM_FieldAttribute docNo = Field(typeof(tb_SO), "DocNo");
            // tb_SO's DocNo is written, is the key, and carries IsNumberKey as well; it is a
            // string column of size 20.
            Assert.True(docNo.IsAddOrUpdate && docNo.IsPrimaryKey && docNo.IsNumberKey);
            Assert.Equal(DbType.String, docNo.DbType);
            Assert.Equal(20, docNo.Size);
            Assert.False(Field(typeof(tb_SO), "isid").IsAddOrUpdate);
            // The short forms: (type, size) is an ordinary written column, (type, size, lookup, write) an identity.
            Assert.True(Field(typeof(tb_Customer), "CustomerCode").IsAddOrUpdate);
            Assert.False(Field(typeof(tb_Customer), "ISID").IsAddOrUpdate);
            // The concurrency attribute names the column TS.
            Assert.Equal("TS", ((ORM_ConcurrentAttribute)typeof(tb_Customer).GetCustomAttributes(typeof(ORM_ConcurrentAttribute), false)[0]).FieldName);
        }

        [Fact]
        public void ConvertExFallsBackInsteadOfThrowing()
        {
            Assert.Equal("", ConvertEx.ToString(DBNull.Value));
            Assert.Equal(0, ConvertEx.ToInt(DBNull.Value));
            Assert.Equal(0, ConvertEx.ToInt("abc"));
            Assert.Equal(12, ConvertEx.ToInt("12"));
            Assert.Equal(12.5m, ConvertEx.ToDecimal("12.5"));
            Assert.Equal(0m, ConvertEx.ToDecimal("abc"));
            Assert.Equal(0m, ConvertEx.ToDecimal(DBNull.Value));
            // ToSqlDateTime clamps both null and dates before 1753-01-01, the lowest SQL Server
            // datetime, up to that day, and passes later dates through unchanged.
            Assert.Equal(new DateTime(1753, 1, 1), ConvertEx.ToSqlDateTime(null));
            Assert.Equal(new DateTime(1753, 1, 1), ConvertEx.ToSqlDateTime(new DateTime(1600, 5, 1)));
            Assert.Equal(new DateTime(2024, 1, 31), ConvertEx.ToSqlDateTime(new DateTime(2024, 1, 31)));
            // ToCharYYYYMMDD is an extension method on DateTime that gives digits only, while the
            // long form adds separators and the time.
            Assert.Equal("20240131", new DateTime(2024, 1, 31, 8, 5, 0).ToCharYYYYMMDD());
            Assert.Equal("2024-01-31 08:05:00", ConvertEx.ToCharYYYYMMDDLong(new DateTime(2024, 1, 31, 8, 5, 0)));
            Assert.True(ConvertEx.ToBoolean("Y"));
            Assert.False(ConvertEx.ToBoolean("N"));
        }

        /// <summary>
        /// Target type for DataRowToObject. Its properties match the table's columns by name: a
        /// bool fed from a text column and an int fed from a decimal column.
        /// </summary>
        public class Period
        {
            public string Name { get; set; }
            public DateTime StartDate { get; set; }
            public bool IsCurrentPeriod { get; set; }
            public int Days { get; set; }
        }

        [Fact]
        public void DataRowToObjectTakesFlagColumnsAndNulls()
        {
            DataTable t = new DataTable();
            t.Columns.Add("Name");
            t.Columns.Add("StartDate", typeof(DateTime));
            t.Columns.Add("IsCurrentPeriod");
            t.Columns.Add("Days", typeof(decimal));
            // IsCurrentPeriod is stored as the text Y and Days as DBNull, to check the flag
            // conversion and that a null leaves the int at 0.
            t.Rows.Add("2024-01", new DateTime(2024, 1, 1), "Y", DBNull.Value);

            Period p = (Period)DataConverter.DataRowToObject(t.Rows[0], typeof(Period));
            Assert.Equal("2024-01", p.Name);
            Assert.Equal(new DateTime(2024, 1, 1), p.StartDate);
            Assert.True(p.IsCurrentPeriod);
            Assert.Equal(0, p.Days);

            // SetValueOfObject finds the property by name and converts the string 31 to its int
            // type.
            DataConverter.SetValueOfObject(p, "Days", "31");
            Assert.Equal(31, p.Days);
        }

        [Fact]
        public void SessionRules()
        {
            // The forms compare one state field against three spellings of "adding".
            Assert.Equal(UpdateType.Add, UpdateType.AddNew);
            Assert.Equal(UpdateType.Add, UpdateType.Addnew);
            // ADODirect has the same value as ADO, so code that tests for one also matches the
            // other.
            Assert.Equal(BridgeType.ADO, BridgeType.ADODirect);

            // IsAdmin depends only on FlagAdmin being Y. The other fields are set so that
            // LoginUser has values to copy.
            Loginer user = new Loginer { Account = "admin", FlagAdmin = "Y", DBID = "DS1", DBName = "DB1", IP = "10.0.0.1", MAC = "M" };
            Assert.True(user.IsAdmin());
            Assert.False(new Loginer { FlagAdmin = "N" }.IsAdmin());

            LoginUser copy = new LoginUser(user);
            Assert.Equal("DS1", copy.DBID);
            Assert.Equal("DB1", copy.DBName);
            Assert.Equal("admin", copy.Account);
        }
    }
}
