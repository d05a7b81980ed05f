using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Linq;
using System.Reflection;
using CodeGenExample;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.DB;
using DRAROVIO.Tests.Business;
using DRAROVIO.Tests.Core;
using Microsoft.CSharp;
using Xunit;

namespace DRAROVIO.Tests.CodeGenerator
{
    /// <summary>
    /// The generator library on the seeded table dt_Vat (key DocNo, identity isid, int, varchar and
    /// datetime columns), its columns read the way CodeGenExample reads them.
    /// </summary>
    public class CodeGeneratorTests
    {
        private static DataTable Columns(string table)
        {
            IDatabase db = DatabaseFactory.CreateSqlDatabase(TestDb.ConnectionString(DatabaseType.SqlServer, Globals.DEF_SYSTEM_DBName));
            return CodeGen.ReadColumns(db, Globals.DEF_TEST_DBName, table);
        }

        private static Assembly Compile(string[] references, params string[] sources)
        {
            CompilerParameters p = new CompilerParameters { GenerateInMemory = true };
            p.ReferencedAssemblies.AddRange(new[] { "System.dll", "System.Data.dll", "System.Xml.dll" });
            p.ReferencedAssemblies.AddRange(references);
            CompilerResults r = new CSharpCodeProvider().CompileAssemblyFromSource(p, sources);
            string errors = string.Join("\n", r.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ToString()));
            Assert.True(errors == "", errors + "\n" + string.Join("\n", sources));
            return r.CompiledAssembly;
        }

        private static string Location(Type t)
        {
            return t.Assembly.Location;
        }

        private static ORM_FieldAttribute Field(Type orm, string name)
        {
            return (ORM_FieldAttribute)orm.GetProperty(name).GetCustomAttributes(typeof(ORM_FieldAttribute), false).Single();
        }

        [Fact]
        public void OrmClassOfASeededTableCompilesAgainstCoreWithTheTableKeyAndFieldFlags()
        {
            CodeGen gen = new CodeGen("dt_Vat", Columns("dt_Vat"));
            Type orm = Compile(new[] { Location(typeof(ORM_TableAttribute)) }, gen.GenerateORM()).GetType("DRAROVIO.Models.dt_Vat");

            ORM_TableAttribute table = ORM_Tools.GetTableAttribute(orm);
            Assert.Equal("dt_Vat", table.TableName);
            Assert.Equal("DocNo", table.PrimaryKey);
            Assert.True(Field(orm, "DocNo").IsPrimaryKey);
            Assert.Equal(32, Field(orm, "DocNo").Size);
            // The identity column is read back but never written.
            Assert.True(Field(orm, "isid").IsLookup);
            Assert.False(Field(orm, "isid").IsAddOrUpdate);
            Assert.Equal(typeof(int), orm.GetProperty("Capacity").PropertyType);
            Assert.Equal(DbType.DateTime, Field(orm, "CreationDate").DbType);
            Assert.Equal(typeof(DateTime), orm.GetProperty("CreationDate").PropertyType);
            Assert.Equal("Remark", orm.GetField("_Remark").GetValue(null));
        }

        [Fact]
        public void DataDictionaryDalAndBllCompileWithTheOrmClassAndTheDalQuerySearchesTheTable()
        {
            Session.Start();
            CodeGen gen = new CodeGen("dt_Vat", Columns("dt_Vat"));
            string[] references = new[] { typeof(ORM_TableAttribute), typeof(ConvertEx), typeof(IDatabase), typeof(DRAROVIO.DataAccess.dalBase),
                typeof(DRAROVIO.Business.bllBaseDataDict), typeof(DRAROVIO.Interfaces.SaveResult) }.Select(Location).ToArray();
            Assembly code = Compile(references, gen.GenerateORM(), gen.GenerateDAL(), gen.GenerateBLL());

            Type bll = code.GetType("DRAROVIO.Business.bllVat");
            Assert.True(typeof(DRAROVIO.Business.bllBaseDataDict).IsAssignableFrom(bll));
            // Searched by the key (like) and the first date column (from).
            object dal = Activator.CreateInstance(code.GetType("DRAROVIO.DataAccess.dalVat"), Loginer.CurrentUser);
            DataTable found = (DataTable)dal.GetType().GetMethod("Query").Invoke(dal, new object[] { "VA00000", DateTime.MinValue });
            Assert.Equal("dt_Vat", found.TableName);
            Assert.Equal(new[] { "VA000001", "VA000002", "VA000003", "VA000004" }, found.Rows.Cast<DataRow>().Take(4).Select(r => r["DocNo"].ToString()));
            Assert.Empty(((DataTable)dal.GetType().GetMethod("Query").Invoke(dal, new object[] { "VA00000", new DateTime(2999, 1, 1) })).Rows);
        }

        [Fact]
        public void BusinessScriptHasTheQueryDeleteAndGetByKeyProceduresOfTheTable()
        {
            // Parameter lines end in CRLF, AppendLine in the platform's newline.
            string sql = new CodeGen("dt_Vat", Columns("dt_Vat")).GenerateSQLScript().Replace("\r\n", "\n");

            Assert.Contains("CREATE PROCEDURE usp_Vat_Query\n(\n    @DocNo NVarChar(100) = NULL,\n    @CreationDate DateTime = NULL\n)", sql);
            Assert.Contains("SET @SQL='SELECT A.* FROM dt_Vat AS A WHERE 1=1 '", sql);
            Assert.Contains("IF ISNULL(@DocNo,'')<>'' SET @SQL=@SQL+' AND A.DocNo LIKE ''%'", sql);
            Assert.Contains("IF @CreationDate IS NOT NULL SET @SQL=@SQL+'  AND CONVERT(VARCHAR,A.CreationDate,112) >= '''", sql);
            Assert.Contains("DELETE dt_Vat WHERE [DocNo] IN (SELECT COL FROM dbo.ufn_Split(@DocNo,',',1))", sql);
            Assert.Contains("SELECT A.* FROM [dt_Vat] A WHERE [DocNo]=@DocNo", sql);
        }

        [Fact]
        public void TableWithAnUnsupportedFieldTypeIsRefused()
        {
            // tb_AttachFile.FileBody is a LONGBLOB, a type the generator's type table does not list.
            DataTable columns = Columns("tb_AttachFile");
            Assert.Contains(columns.Rows.Cast<DataRow>(), r => r["FieldType"].ToString() == "longblob");
            Assert.Throws<IndexOutOfRangeException>(() => new CodeGen("tb_AttachFile", columns));
        }
    }
}
