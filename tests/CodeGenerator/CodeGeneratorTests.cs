/*
 * Reads the columns of seeded tables from the database, feeds them to the generator classes,
 * compiles the generated C# in memory against the project's own assemblies, then checks the
 * compiled types by reflection or runs them against the test database. Compile fails a test on any
 * compiler error and puts the generated sources in the message, so a generator change that writes
 * broken code fails at compile time. Tests whose generated data-access classes are created with
 * Loginer.CurrentUser call Session.Start first. The SQL-script test and the refusal test check
 * only generator text and exceptions and compile nothing.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using CodeGenExample;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DRAROVIO.Business;
using DRAROVIO.CodeGeneratorCore;
using DRAROVIO.CodeGeneratorCore.GeneratorCore;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;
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
        /// <summary>
        /// Connects to the system database but asks ReadColumns for the table's columns in the
        /// database named by DEF_TEST_DBName. Every CodeGen constructor call in these tests is
        /// given the table this returns.
        /// </summary>
        private static DataTable Columns(string table)
        {
            IDatabase db = DatabaseFactory.CreateSqlDatabase(TestDb.ConnectionString(DatabaseType.SqlServer, Globals.DEF_SYSTEM_DBName));
            return CodeGen.ReadColumns(db, Globals.DEF_TEST_DBName, table);
        }

        /// <summary>
        /// Compiles all sources into one assembly, so generated files can refer to each other's
        /// types. The framework assemblies are always referenced, and the caller adds project
        /// assemblies by file path.
        /// </summary>
        private static Assembly Compile(string[] references, params string[] sources)
        {
            // GenerateInMemory writes no assembly file, and CompiledAssembly is loaded into the
            // test process.
            CompilerParameters p = new CompilerParameters { GenerateInMemory = true };
            p.ReferencedAssemblies.AddRange(new[] { "System.dll", "System.Data.dll", "System.Xml.dll", "System.Drawing.dll", "System.Windows.Forms.dll", "System.ServiceModel.dll" });
            p.ReferencedAssemblies.AddRange(references);
            CompilerResults r = new CSharpCodeProvider().CompileAssemblyFromSource(p, sources);
            // Only errors count, so generated code that merely raises warnings still passes; the
            // message lists every error followed by all the sources.
            string errors = string.Join("\n", r.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ToString()));
            Assert.True(errors == "", errors + "\n" + string.Join("\n", sources));
            return r.CompiledAssembly;
        }

        /// <summary>
        /// The compiler takes references as file paths, so a project type stands for the assembly
        /// file that contains it.
        /// </summary>
        private static string Location(Type t)
        {
            return t.Assembly.Location;
        }

        // The parts of the project generated code is built against.
        private static readonly string[] Project = new[] { typeof(ORM_TableAttribute), typeof(ConvertEx), typeof(IDatabase), typeof(DRAROVIO.DataAccess.dalBase),
            typeof(bllBaseDataDict), typeof(SaveResult), typeof(DRAROVIO.Library.frmBaseModule), typeof(SimpleButton), typeof(CG_LookupDataSourceAttribute) }.Select(Location).ToArray();

        /// <summary>
        /// Single throws if the property has no ORM_FieldAttribute or more than one, so a missing
        /// flag fails at this point. GetProperty returns null for an unknown name, which fails the
        /// test with a NullReferenceException.
        /// </summary>
        private static ORM_FieldAttribute Field(Type orm, string name)
        {
            return (ORM_FieldAttribute)orm.GetProperty(name).GetCustomAttributes(typeof(ORM_FieldAttribute), false).Single();
        }

        [Fact]
        public void OrmClassOfASeededTableCompilesAgainstCoreWithTheTableKeyAndFieldFlags()
        {
            CodeGen gen = new CodeGen("dt_Vat", Columns("dt_Vat"));
            // Only the assembly holding ORM_TableAttribute is referenced, so the ORM class must
            // compile with nothing else from the project.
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
            // The ORM class carries a static field for each column, named by an underscore plus
            // the column name, whose value is the column name.
            Assert.Equal("Remark", orm.GetField("_Remark").GetValue(null));
        }

        [Fact]
        public void DataDictionaryDalAndBllCompileWithTheOrmClassAndTheDalQuerySearchesTheTable()
        {
            Session.Start();
            CodeGen gen = new CodeGen("dt_Vat", Columns("dt_Vat"));
            // The DAL and the BLL refer to the ORM class, so all three go into one compilation.
            Assembly code = Compile(Project, gen.GenerateORM(), gen.GenerateDAL(), gen.GenerateBLL());

            Type bll = code.GetType("DRAROVIO.Business.bllVat");
            Assert.True(typeof(DRAROVIO.Business.bllBaseDataDict).IsAssignableFrom(bll));
            // Searched by the key (like) and the first date column (from).
            object dal = Activator.CreateInstance(code.GetType("DRAROVIO.DataAccess.dalVat"), Loginer.CurrentUser);
            // Query is called by reflection with a key fragment and a from date. DateTime.MinValue
            // lets every date through, so the seeded VA rows come back, and the test expects the
            // first four in key order.
            DataTable found = (DataTable)dal.GetType().GetMethod("Query").Invoke(dal, new object[] { "VA00000", DateTime.MinValue });
            Assert.Equal("dt_Vat", found.TableName);
            Assert.Equal(new[] { "VA000001", "VA000002", "VA000003", "VA000004" }, found.Rows.Cast<DataRow>().Take(4).Select(r => r["DocNo"].ToString()));
            // A from date in 2999 is later than every seeded date, so the same key fragment now
            // finds no row.
            Assert.Empty(((DataTable)dal.GetType().GetMethod("Query").Invoke(dal, new object[] { "VA00000", new DateTime(2999, 1, 1) })).Rows);
        }

        [Fact]
        public void ObjectClassDataDictionaryDalSavesARecordFromTheOrmProperties()
        {
            Session.Start();
            // GenerateObjectClass switches the generator to its object-class ORM form, and the DAL
            // then saves the record from the ORM properties.
            CodeGen gen = new CodeGen("dt_Vat", Columns("dt_Vat")) { ORMType = ORMModuleType.GenerateObjectClass };
            Assembly code = Compile(Project, gen.GenerateORM(), gen.GenerateDAL());
            // The cast throws unless the generated DAL implements IBridge_DataDict.
            IBridge_DataDict dal = (IBridge_DataDict)Activator.CreateInstance(code.GetType("DRAROVIO.DataAccess.dalVat"), Loginer.CurrentUser);

            // The table serves only for its columns and its DataSet. The new row is added to it,
            // so Update finds it as an added row.
            DataTable vat = dal.GetDataByKey("");
            DataRow row = vat.NewRow();
            row["DocNo"] = "VA900001";
            row["VatID"] = "生成器缸";
            row["Capacity"] = 350;
            row["CreationDate"] = new DateTime(2024, 5, 6);
            vat.Rows.Add(row);
            DataSet data = vat.DataSet;
            try
            {
                Assert.True(dal.Update(data));
                DataRow saved = dal.GetDataByKey("VA900001").Rows.Cast<DataRow>().Single();
                Assert.Equal("生成器缸", saved["VatID"]);
                Assert.Equal(350, Convert.ToInt32(saved["Capacity"]));
                Assert.Equal(new DateTime(2024, 5, 6), saved["CreationDate"]);
            }
            finally
            {
                // The delete runs in finally, so a failed assertion leaves no VA900001 row behind
                // to make the next run's insert fail.
                dal.Delete("VA900001");
            }
        }

        [Fact]
        public void ModuleProjectCompilesAndItsEntryNamesTheModuleAndItsMainForm()
        {
            WizardModule wizard = new WizardModule
            {
                ProjectName = "DRAROVIO", ModuleName = "DataDict", ModuleEnumItemName = "DataDictoryModule", ModuleID = "2", ModuleCHNName = "基础资料",
                AssemblyName = "DRAROVIO.DataDict", AssemblyNameSpace = "DRAROVIO.DataDict", ModuleMainFormName = "frmModuleMain",
                ModuleMainFormFullName = "DRAROVIO.DataDict.frmModuleMain", IsGenerateModuleMainForm = true
            };
            GenerateModuleMainForm form = new GenerateModuleMainForm(wizard);
            // The assembly code and the main form's code and designer code are compiled together,
            // so the entry attribute can name the form's type.
            Assembly module = Compile(Project, new GenerateModuleProject(wizard).GenerateAssemblyCode(), form.GenerateFormCode(), form.GenerateFormDesignerCode());

            // GenerateAssemblyCode writes AssemblyModuleEntry as an assembly attribute. Its
            // ModuleID is the wizard's "2" read back as an int, and ModuleEntryNameSpace must name
            // a type that exists in the compiled module.
            AssemblyModuleEntry entry = (AssemblyModuleEntry)module.GetCustomAttributes(typeof(AssemblyModuleEntry), false).Single();
            Assert.Equal(2, entry.ModuleID);
            Assert.Equal("基础资料", entry.ModuleName);
            Assert.NotNull(module.GetType(entry.ModuleEntryNameSpace));
        }

        [Fact]
        public void WcfLayerOfADocumentTableCompilesWithTheBusinessDalAndBll()
        {
            CodeGen gen = new CodeGen("dt_Vat", Columns("dt_Vat"));
            // The generator's own search items, DocNo and CreationDate (as the script test shows),
            // are copied, and an exact-match int filter on Capacity is added.
            List<SearchFunctionItem> search = new List<SearchFunctionItem>(gen.SearchItems) { new SearchFunctionItem { FieldName = "Capacity", FieldType = "int", MatchType = ConfigMatchType.精确匹配.ToString() } };
            string[] usings = { "using System;", "using System.Data;", "using System.Data.Common;", "using DRAROVIO.Common;", "using DRAROVIO.Core;", "using DRAROVIO.Core.CodeGenerator;",
                "using DRAROVIO.DB;", "using DRAROVIO.Interfaces;", "using DRAROVIO.DataAccess;", "using DRAROVIO.Business;", "using DRAROVIO.Models;" };
            // The BLL and DAL parameters use the same DAL, ORM and concrete names, so the
            // generated BLL compiles against the generated DAL.
            Params4BusinessBLL bll = new Params4BusinessBLL { ConcretelyName = "Vat", BLL_Name = "bllVatDoc", DAL_Name = "dalVatDoc", ORM_Name = "dt_Vat", BLL_Namespace = "DRAROVIO.Business",
                WcfInterfaceName = "IVatService", IsMultiBridge = true, SearchFunctionItems = search, UsingNamespace = usings };
            Params4BusinessDAL dal = new Params4BusinessDAL { ConcretelyName = "Vat", DAL_Name = "dalVatDoc", ORM_Name = "dt_Vat", TableViewName = "dt_Vat", DAL_Namespace = "DRAROVIO.DataAccess",
                IsMultiBridge = true, SearchFunctionItems = search, DocNoPrefixChar = "VA", UsingNamespace = usings };
            // The wizard is given the same search items, so the query-model instance code reads
            // the editors txt_DocNo, txt_Capacity and txt_CreationDate that the query form string
            // declares.
            WizardController wizard = new WizardController { ConcreteName = "Vat" };
            wizard.SearchFunction.AddRange(search);
            // The query form fills the query model from its search editors.
            string queryForm = "using System;\nusing DRAROVIO.Common;\nusing DRAROVIO.Interfaces;\npublic class QueryForm\n{\n" +
                "    DevExpress.XtraEditors.TextEdit txt_DocNo, txt_Capacity;\n    DevExpress.XtraEditors.DateEdit txt_CreationDate;\n    public QueryBusinessBase Create()\n    {\n" +
                new GenerateQueryModel().GenerateModelInstance(wizard, null, false) + "        return P;\n    }\n}\n";
            GenerateWcfProxy wcf = new GenerateWcfProxy();

            // Seven sources go into one assembly: ORM, query model, bridge interface, WCF
            // contract, DAL, BLL and the query form.
            Assembly code = Compile(Project, gen.GenerateORM(), new GenerateQueryModel().GenerateModel(bll), wcf.GenerateBridgeInterface(bll), wcf.GenerateWCFContractInterface(bll),
                GenerateDAL_Business.Generate(dal), new GenerateBLL_Business(bll).Generate(), queryForm);
            Assert.True(typeof(IBridgeBase_Business).IsAssignableFrom(code.GetType("DRAROVIO.DataAccess.dalVatDoc")));

            // With no search field the bridge interface the dal implements is still written.
            bll.SearchFunctionItems = dal.SearchFunctionItems = new List<SearchFunctionItem>();
            // Both parameter objects now share one empty list. The WCF contract and the query form
            // are left out of this second compilation.
            Compile(Project, gen.GenerateORM(), new GenerateQueryModel().GenerateModel(bll), wcf.GenerateBridgeInterface(bll), GenerateDAL_Business.Generate(dal), new GenerateBLL_Business(bll).Generate());
        }

        [Fact]
        public void LookUpEditorOfASeededTableBindsTheCachedTableAndTheCacheDataSources()
        {
            Session.Start();
            // Load collects the data sources that DataDictCache exposes. The cached view is picked
            // from them by its display name.
            CG_LookUpByProperty sources = new CG_LookUpByProperty();
            sources.Load(typeof(DataDictCache));
            CG_ConfigLookUpEdit byTable = new CG_ConfigLookUpEdit(TableType.Master, CG_EditorType.All, "txt")
            {
                FieldName = "VatNo", DataSourceType = CG_ConfigLookUpEdit.BindingDataSourceType.BindingTable, LookUpTableName = "dt_Vat", GenerateCacheCode = true, DisplayMember = "VatID", ValueMember = "DocNo"
            };
            CG_ConfigLookUpEdit byCache = new CG_ConfigLookUpEdit(TableType.Master, CG_EditorType.All, "txt")
            {
                FieldName = "WorkType", DataSourceType = CG_ConfigLookUpEdit.BindingDataSourceType.BindingCacheData, DisplayMember = "TypeName", ValueMember = "TypeID",
                BoundDataSource = sources.Result.Single(r => r.DataName == "数据表:vw_WorkType")
            };
            // A combo box's repository item is written beside them and compiles with them.
            CG_ConfigComboBoxEdit combo = new CG_ConfigComboBoxEdit(TableType.Master, CG_EditorType.All, "txt") { FieldName = "VatType", DropDownList = new[] { "A", "B" } };
            // The builders hold, in order, the field declarations, the constructor body, the body
            // of BindingLookupEdit and extra class members.
            StringBuilder declare = new StringBuilder(), init = new StringBuilder(), bind = new StringBuilder(), members = new StringBuilder();
            // Each editor writes into the same four builders, so the generated names must not
            // collide across the three configs.
            foreach (CG_ConfigBaseEdit config in new CG_ConfigBaseEdit[] { byTable, byCache, combo })
            {
                config.GenerateDeclareCode(declare);
                config.GenerateNewInstanceCode(init);
                config.GenerateEditorSettings(init, 10, 10, 120);
                config.GenerateEvenMethodName(bind);
                config.GenerateRepositoryItemSettings(init, TableType.Master);
                config.GenerateEvenMethodBody(members);
            }
            string form = "using System.Data;\nusing DRAROVIO.Business;\nusing DRAROVIO.CodeGeneratorCore;\nusing DRAROVIO.Library.CommonClass;\n" +
                "public class LookUpForm : System.Windows.Forms.Form\n{\n" + declare + "    public LookUpForm()\n    {\n" + init + "    }\n" +
                "    public void BindingLookupEdit()\n    {\n" + bind + "    }\n" + members + "}\n";

            // The constructor runs the initialisation code, and only BindingLookupEdit attaches
            // the data sources.
            object lookUp = Activator.CreateInstance(Compile(Project, form).GetType("LookUpForm"));
            lookUp.GetType().GetMethod("BindingLookupEdit").Invoke(lookUp, null);
            // The editors are private instance fields, named by the prefix txt or repM_ followed
            // by the field name.
            Func<string, object> editor = name => lookUp.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lookUp);
            DataTable vats = (DataTable)((LookUpEdit)editor("txtVatNo")).Properties.DataSource;
            // Read once through CommonData.GetLookupData, then from the cache.
            Assert.Same(DataDictCache.Cache.FindFromCache("dt_Vat"), vats);
            // The repository item shares the very table object the editor has, not a copy.
            Assert.Same(vats, ((RepositoryItemLookUpEdit)editor("repM_VatNo")).DataSource);
            Assert.Contains(vats.Rows.Cast<DataRow>(), r => r["DocNo"].ToString() == "VA000001");
            // Cache-data binding uses the cached vw_WorkType object itself as the data source.
            Assert.Same(DataDictCache.Cache.vw_WorkType, ((LookUpEdit)editor("txtWorkType")).Properties.DataSource);
            Assert.Equal(new object[] { "A", "B" }, ((RepositoryItemComboBox)editor("repM_VatType")).Items.Cast<object>());
        }

        [Fact]
        public void BusinessScriptHasTheQueryDeleteAndGetByKeyProceduresOfTheTable()
        {
            // Parameter lines end in CRLF, AppendLine in the platform's newline.
            CodeGen gen = new CodeGen("dt_Vat", Columns("dt_Vat"));
            // A decimal filter keeps its fraction.
            gen.SearchItems.Add(new SearchFunctionItem { FieldName = "WT", FieldType = "decimal", MatchType = ConfigMatchType.精确匹配.ToString() });
            // Turning every CRLF into LF lets one expected string match both kinds of line end.
            string sql = gen.GenerateSQLScript().Replace("\r\n", "\n");

            // The added WT filter becomes a third parameter, declared Decimal(18,4) so its
            // fraction survives.
            Assert.Contains("CREATE PROCEDURE usp_Vat_Query\n(\n    @DocNo NVarChar(100) = NULL,\n    @CreationDate DateTime = NULL,\n    @WT Decimal(18,4) = NULL\n)", sql);
            Assert.Contains("SET @SQL='SELECT A.* FROM dt_Vat AS A WHERE 1=1 '", sql);
            Assert.Contains("IF ISNULL(@DocNo,'')<>'' SET @SQL=@SQL+' AND A.DocNo LIKE ''%'", sql);
            // Style 112 turns the date into yyyymmdd text, and >= makes CreationDate a from date.
            Assert.Contains("IF @CreationDate IS NOT NULL SET @SQL=@SQL+'  AND CONVERT(VARCHAR,A.CreationDate,112) >= '''", sql);
            // The delete procedure takes a comma-separated list of keys, which ufn_Split breaks
            // up, so one call can remove several documents.
            Assert.Contains("DELETE dt_Vat WHERE [DocNo] IN (SELECT COL FROM dbo.ufn_Split(@DocNo,',',1))", sql);
            Assert.Contains("SELECT A.* FROM [dt_Vat] A WHERE [DocNo]=@DocNo", sql);
        }

        [Fact]
        public void TableWithAnUnsupportedFieldTypeIsRefused()
        {
            // tb_AttachFile.FileBody is a LONGBLOB, a type the generator's type table does not list.
            DataTable columns = Columns("tb_AttachFile");
            Assert.Contains(columns.Rows.Cast<DataRow>(), r => r["FieldType"].ToString() == "longblob");
            // The refusal happens in the constructor, before any Generate method is called.
            Assert.Throws<IndexOutOfRangeException>(() => new CodeGen("tb_AttachFile", columns));
        }
    }
}
