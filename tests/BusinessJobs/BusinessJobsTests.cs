/*
 * Integration tests that drive business-layer jobs against the seeded database and check what they
 * store, find and remove. The jobs covered are login and operation logs, data-change history,
 * period closing, data-set and field-definition listings, upgrade packages, attachments, saved
 * filters, form layouts, grid field layouts and shortcut buttons. Each test builds its own rows
 * under names made unique by Unique, asserts through the same bll or dal that wrote them, and
 * removes them again, mostly in a finally block. Tests that change shared state (the current
 * period, the bridge type) put it back in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DRAROVIO.Business;
using DRAROVIO.Business.BLL_Other;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.DataAccess.DAL_System;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;
using DRAROVIO.Tests.Business;
using Xunit;

namespace DRAROVIO.Tests.BusinessJobs
{
    /// <summary>
    /// Closing a period and switching the bridge type change what every other test sees, so these
    /// tests run alone.
    /// </summary>
    [CollectionDefinition("BusinessJobs", DisableParallelization = true)]
    public class BusinessJobsCollection { }

    /// <summary>
    /// The business-layer jobs no form of this tree calls (logs, edit history, periods, data sets,
    /// modules, field definitions, upgrades, attachments, saved filters and form layouts, shortcut
    /// buttons), each through its bll on the seeded database.
    /// </summary>
    [Collection("BusinessJobs")]
    public class BusinessJobsTests
    {
        /// <summary>
        /// Appends the first 10 of the 32 hex digits of a fresh GUID in "N" form, so Unique("M")
        /// gives "M" plus 10 hex characters, 11 in all; rows from earlier or parallel runs then
        /// never match this run's names.
        /// </summary>
        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        [Fact]
        public void LoginAndOperationLogsAreFoundByTheirFiltersAndDeleted()
        {
            Session.Start();
            // The MAC is unique so the failed login below leaves the only login-log row carrying
            // it, which lets Assert.Single hold on a shared log table.
            string mac = Unique("M");
            LoginUser wrong = Session.Admin("wrong");
            wrong.MAC = mac;
            // The bad password makes Login throw CustomException; the test relies on the attempt
            // still being written to the login log.
            Assert.Throws<CustomException>(() => new LoginSystemAuth().Login(wrong));

            bllLog bll = new bllLog();
            // The window from yesterday to tomorrow surely covers the attempt just made.
            DataTable login = bll.QueryLoginLog("I", "admin", "127.0.0.1", mac, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
            Assert.Single(login.Rows);
            Assert.Equal("登录失败", login.Rows[0]["LoginResult"]);
            Assert.Equal("登入系统", login.Rows[0]["LoginType"]);
            // A from-date of tomorrow with DateTime.MinValue as the to-date must return nothing
            // for this MAC.
            Assert.Empty(bll.QueryLoginLog("I", "admin", "", mac, DateTime.Today.AddDays(1), DateTime.MinValue).Rows);
            // Ids go to the delete call wrapped in commas, as ",id,", and it returns the number of
            // rows removed.
            Assert.Equal(1, bll.DeleteLoginLog("," + login.Rows[0]["isid"] + ","));
            // With blank filters and MinValue dates the MAC alone still selects; the test expects
            // nothing left for it after the delete.
            Assert.Empty(bll.QueryLoginLog("", "", "", mac, DateTime.MinValue, DateTime.MinValue).Rows);

            string form = Unique("frmTest");
            // The operation log is written straight through the bridge, since this test drives no
            // form that would log it.
            IBridge_Log bridge = new dalLog(Loginer.CurrentUser);
            bridge.WriteLog(new sys_LogOperation { OperationType = "Open", OperationTime = DateTime.Now, Account = "admin", FormName = form, FormCaption = "测试", MenuName = "menuTest", MSG = "打开" });
            // Only the name without its "frm" prefix is passed, so the test expects the form
            // filter to match on part of the name.
            DataTable operate = bll.QueryOperateLog(form.Substring(3), DateTime.Today, DateTime.Today.AddDays(1), "Open", "admin");
            Assert.Single(operate.Rows);
            Assert.Equal("打开", operate.Rows[0][sys_LogOperation._MSG]);
            Assert.Equal(1, bll.DeleteOperateLog("," + operate.Rows[0]["isid"] + ","));
            // The full form name with empty type, empty account and MinValue dates must now find
            // nothing.
            Assert.Empty(bll.QueryOperateLog(form, DateTime.MinValue, DateTime.MinValue, "", "").Rows);
        }

        [Fact]
        public void LogBridgeExistsOnlyForADODirect()
        {
            Session.Start();
            try
            {
                // The log and edit-history bridges are expected to refuse any bridge type but ADO
                // by throwing CustomException.
                BridgeFactory.BridgeType = BridgeType.WindowsService;
                Assert.Throws<CustomException>(() => new bllLog());
                Assert.Throws<CustomException>(() => bllBusinessLog.CreateEditLogHistoryBridge());
            }
            finally
            {
                // Restored in finally because BridgeFactory.BridgeType is static and every later
                // test needs ADO; the collection's disabled parallelization keeps other tests from
                // running while it is switched.
                BridgeFactory.BridgeType = BridgeType.ADO;
            }
        }

        [Fact]
        public void RegisteredModuleLeavesItsDataChangeHistory()
        {
            Session.Start();
            IBridge_EditLogHistory history = bllBusinessLog.CreateEditLogHistoryBridge();
            // Copy gives a table not owned by any DataSet; a DataTable can belong to only one
            // DataSet, so without it tracedSet.Tables.Add would throw.
            DataTable traced = CommonData.GetEmptyTable(Session.DataSet, sys_LogFields.__TableName).Copy();
            DataSet tracedSet = new DataSet();
            tracedSet.Tables.Add(traced);
            traced.Rows.Add(traced.NewRow());
            traced.Rows[0][sys_LogFields.RowID] = Globals.NewRowID();
            traced.Rows[0][sys_LogFields.DBName] = "DyeingFactory_Business";
            traced.Rows[0][sys_LogFields.TableName] = sys_ModuleFileList.__TableName;
            traced.Rows[0][sys_LogFields.FieldName] = sys_ModuleFileList.ModuleName;
            traced.Rows[0][sys_LogFields.FlagLog] = "Y";
            // Registers the module name field of the module table as traced, so the module save
            // below writes a history entry for it.
            Assert.True(history.SaveLog(tracedSet));

            bllModuleMgr bll = new bllModuleMgr();
            // A random id of at least 100000 keeps the new module clear of seeded ones; Next's
            // upper bound is exclusive, so it never reaches int.MaxValue.
            int id = new Random().Next(100000, int.MaxValue);
            try
            {
                Assert.Contains(sys_ModuleFileList.ModuleName, history.GetTracedFields(sys_ModuleFileList.__TableName));
                bll.CreateDataBinder(null);
                bll.DataBinderRow[sys_ModuleFileList.ModuleID] = id;
                bll.DataBinderRow[sys_ModuleFileList.ModuleName] = "测试模块";
                bll.DataBinderRow[sys_ModuleFileList.FileName] = "DRAROVIO.TestModule.dll";
                bll.DataBinderRow[sys_ModuleFileList.IsVisible] = "Y";
                Assert.True(bll.Update());
                Assert.Equal("DRAROVIO.TestModule.dll", bll.GetDataByKey(id.ToString()).Rows[0][sys_ModuleFileList.FileName]);

                DataSet log = history.SearchLog("admin", sys_ModuleFileList.__TableName, id.ToString(), DateTime.Today, DateTime.Today);
                Assert.Single(log.Tables[sys_Log.__TableName].Rows);
                // OPType holds the DataRowState of the change as an int, so a newly inserted
                // module reads back as Added.
                Assert.Equal((int)DataRowState.Added, ConvertEx.ToInt(log.Tables[sys_Log.__TableName].Rows[0][sys_Log.OPType]));
                // Single also proves that only the one traced field produced a detail row,
                // although FileName and IsVisible were set too.
                DataRow change = log.Tables[sys_LogDtl.__TableName].Rows.Cast<DataRow>().Single();
                Assert.Equal(sys_ModuleFileList.ModuleName, change[sys_LogDtl.FieldName]);
                Assert.Equal("测试模块", change[sys_LogDtl.NewValue]);

                // Every row of every history table is marked Deleted, so the following SaveLog
                // removes this test's history.
                foreach (DataTable t in log.Tables)
                    foreach (DataRow row in t.Rows) row.Delete();
                Assert.True(history.SaveLog(log));
                // The search is opened to any user and any date, so an empty result shows nothing
                // for this id survived.
                Assert.Empty(history.SearchLog("", sys_ModuleFileList.__TableName, id.ToString(), DateTime.MinValue, DateTime.MaxValue).Tables[0].Rows);
            }
            finally
            {
                bll.Delete(id.ToString());
                // AcceptChanges first makes the traced row Unchanged; deleting a row still in the
                // Added state would just drop it from the table and SaveLog would have nothing to
                // remove.
                traced.AcceptChanges();
                traced.Rows[0].Delete();
                history.SaveLog(tracedSet);
            }
            // Runs after the finally, so it checks the key that has just been deleted.
            Assert.False(bll.CheckNoExists(id.ToString()));
        }

        [Fact]
        public void ClosingThePeriodMakesTheNextOneCurrentAndReopeningRestoresIt()
        {
            Session.Start();
            string period = PeriodData.GetCurrentPeriod().Period;
            string next = PeriodData.PeriodAdd(period, 1);
            // The next period is the month after the current one in yyyyMM form, so a December
            // period rolls into January of the following year.
            Assert.Equal(DateTime.ParseExact(period + "01", "yyyyMMdd", null).AddMonths(1).ToString("yyyyMM"), next);
            Assert.Equal(period, PeriodData.PeriodAdd(next, -1));
            dalPeriod periods = new dalPeriod(Loginer.CurrentUser);
            // Taken before the close, so the finally can decide from it whether the next period's
            // row must be deleted again.
            bool nextExisted = periods.CheckNoExists(next);
            try
            {
                DataTable result = PeriodData.PeriodEnd(period, PeriodEndType.PeriodEnd);
                Assert.Equal(next, result.Rows[0]["CurrentPeriod"]);
                PeriodData current = PeriodData.GetCurrentPeriod();
                Assert.Equal(next, current.Period);
                Assert.True(current.IsCurrentPeriod);
                Assert.Equal(next, PeriodData.Current.Period);
                Assert.Equal(DateTime.ParseExact(next + "01", "yyyyMMdd", null), current.StartDate);
            }
            finally
            {
                // Reopening sits in finally so the shared database keeps its current period even
                // when an assertion above fails.
                PeriodData.PeriodEnd(period, PeriodEndType.UnPeriodEnd);
                if (!nextExisted) periods.Delete(next);
            }
            Assert.Equal(period, PeriodData.GetCurrentPeriod().Period);
            // The cached CommonData.Current_Period must follow the reopen as well as the stored
            // period.
            Assert.Equal(period, CommonData.Current_Period);
        }

        [Fact]
        public void DataSetsAreListedFromTheSystemDatabase()
        {
            Session.Start();
            DataTable sets = new bllDataSetMgr().GetSummaryData(true);
            // Single throws on zero or several matches, so exactly one listed data set must carry
            // the session's id.
            DataRow set = sets.Rows.Cast<DataRow>().Single(r => ConvertEx.ToString(r[tb_DataSet.DataSetID]) == Session.DataSet);
            Assert.Equal("DyeingFactory_Business", set[tb_DataSet.DBName]);
        }

        [Fact]
        public void FieldDefinitionsFollowTheTableAndTheDatabasesAreListed()
        {
            Session.Start();
            bllFieldNameDefs bll = new bllFieldNameDefs();
            Assert.Contains(bll.GetDataBaseList().Rows.Cast<DataRow>(), r => ConvertEx.ToString(r["DBName"]) == "DyeingFactory_Business");
            Assert.Contains(bll.GetTableNames("DyeingFactory_Business").Rows.Cast<DataRow>(), r => ConvertEx.ToString(r["TableName"]) == tb_AttachFile.__TableName);

            DataTable synced = bll.SyncTable("DyeingFactory_Business", tb_AttachFile.__TableName);
            string[] columns = { "isid", "DocID", "FileName", "FileBody", "CreatedBy", "CreationDate" };
            // Synced field definitions must list the attachment table's six columns in exactly
            // this order.
            Assert.Equal(columns, synced.Rows.Cast<DataRow>().Select(r => ConvertEx.ToString(r[sys_FieldNameDefs.FieldName])).ToArray());
            DataTable fields = bll.GetFields("DyeingFactory_Business", tb_AttachFile.__TableName);
            Assert.Equal(columns, fields.Rows.Cast<DataRow>().Select(r => ConvertEx.ToString(r[sys_FieldNameDefs.FieldName])).ToArray());
            Assert.Equal(columns.Length, bll.Search(tb_AttachFile.__TableName, "", "").Rows.Count);
            // Of the six column names only FileBody contains "Body", so a search on it must return
            // one row.
            Assert.Single(bll.Search(tb_AttachFile.__TableName, "Body", "").Rows);

            DataTable tableFields = bll.GetTableFields("DyeingFactory_Business", "DyeingFactory_Business", tb_AttachFile.__TableName);
            Assert.Equal(columns, tableFields.Rows.Cast<DataRow>().Select(r => ConvertEx.ToString(r[sys_LogFields.FieldName])).ToArray());
        }

        [Fact]
        public void UpgradePackageIsStoredAndItsNewestVersionRead()
        {
            Session.Start();
            string name = Unique("Upgrader");
            // Two distinct bodies let the test tell which version each read returns.
            byte[] old = { 1, 2, 3 }, body = { 0, 92, 39, 255, 10 };
            bllUploadUpgrader bll = new bllUploadUpgrader();
            try
            {
                Assert.True(bll.Upload(name, old, "1.0.9", DateTime.Now.AddMinutes(-1), "admin"));
                // As plain strings "1.0.9" sorts after "1.0.10"; the later upload with the
                // numerically higher version must still be reported as newest.
                Assert.True(bll.Upload(name, body, "1.0.10", DateTime.Now, "admin"));
                dalFileUpload dal = new dalFileUpload();
                Assert.Equal("1.0.10", dal.GetUpgraderVersion(name));
                Assert.Equal(body, dal.GetUpgrader(name, "1.0.10"));
                Assert.Equal(old, dal.GetUpgrader(name, "1.0.9"));
                // A version never uploaded reads back as null.
                Assert.Null(dal.GetUpgrader(name, "2.0"));
            }
            finally
            {
                // Cleanup goes straight to the system database with a parameterized delete on the
                // package name.
                CommandHelper cmd = DatabaseProvider.SystemDatabase.CreateCommand("DELETE FROM sys_UpgraderVersion WHERE UpgraderName=@UpgraderName");
                cmd.AddParam("@UpgraderName", DbType.String, name);
                DatabaseProvider.SystemDatabase.ExecuteCommand(cmd.Command);
            }
        }

        [Fact]
        public void AttachmentIsStoredWithItsDocumentAndReadBack()
        {
            Session.Start();
            string doc = Unique("DOC");
            // The temp file is named after the document, so the stored attachment is found under
            // doc + ".bin".
            string file = Path.Combine(Path.GetTempPath(), doc + ".bin");
            byte[] body = { 0, 1, 2, 92, 39, 255 };
            File.WriteAllBytes(file, body);
            IBridge_AttachFile dal = new dalAttachFile(Loginer.CurrentUser);

            IAttachmentStorage storage = new AttachmentFactory().CreateEmptyStorage();
            // Loading the new document's rows from the dal gives the storage its table before any
            // file is added.
            storage.AttachmentStorage = dal.GetData(doc);
            storage.AddFile(file);
            Assert.True(storage.Exists(doc + ".bin"));
            // DocID is stamped on every row before Save so that dal.GetData(doc) finds them again.
            foreach (DataRow row in storage.AttachmentStorage.Rows) row[tb_AttachFile.DocID] = doc;
            storage.Save();

            IAttachmentStorage read = new AttachmentFactory().CreateEmptyStorage();
            read.AttachmentStorage = dal.GetData(doc);
            Assert.Equal(body, read.GetFile(doc + ".bin"));
            Assert.Null(read.GetFile("missing.bin"));
            File.Delete(file);
            // The temp file is deleted first, so the bytes compared next can only come from
            // SaveAs.
            read.SaveAs(file);
            Assert.Equal(body, File.ReadAllBytes(file));
            File.Delete(file);

            // DeleteAll only marks the rows; the following Save writes the removal, after which
            // the document has no attachments.
            read.DeleteAll();
            read.Save();
            Assert.Empty(dal.GetData(doc).Rows);
        }

        [Fact]
        public void SavedAdvancedFilterIsListedAndDeleted()
        {
            Session.Start();
            dalAdvancedFilter dal = new dalAdvancedFilter(Loginer.CurrentUser);
            string name = Unique("Filter");
            MyConfigData data = new MyConfigData { UserID = "admin", Name = name, BusinessName = "SO", CreateDate = DateTime.Now, SQL = "Qty>10" };
            data.AllFields.Add(new FieldNameDef("Qty", "数量", "decimal"));
            data.AllFields.Add(new FieldNameDef("DocNo", "单号", "varchar"));
            data.AllSelectedFields.Add(new FieldNameDef("Qty", "数量", "decimal"));
            // A fresh unique name must not exist yet, proving Post is what creates it.
            Assert.False(dal.Exists("admin", name));
            Assert.True(dal.Post(data));
            Assert.True(dal.Exists("admin", name));

            MyConfigData saved = dal.GetConfig("admin").Single(c => c.Name == name);
            Assert.Equal("Qty>10", saved.SQL);
            // Field lists must come back in the order they were added.
            Assert.Equal(new[] { "Qty", "DocNo" }, saved.AllFields.Select(f => f.FieldName));
            Assert.Equal("数量", saved.AllSelectedFields.Single().Caption);

            Assert.True(dal.Delete("admin", name));
            Assert.False(dal.Exists("admin", name));
            // Deleting a filter that is already gone returns false.
            Assert.False(dal.Delete("admin", name));
        }

        [Fact]
        public void FormLayoutAppliesToItsUsersAndBlocksAnotherForThem()
        {
            Session.Start();
            dalAdvancedFormConfig dal = new dalAdvancedFormConfig(Loginer.CurrentUser);
            string program = Unique("frm");
            // The copy is a detached table with the config columns, so a new row can be added and
            // the table placed in its own DataSet.
            DataTable table = dal.GetDataByKey("-").Copy();
            DataRow row = table.NewRow();
            row[sys_AdvancedFormConfig.RowID] = Globals.NewRowID();
            row[sys_AdvancedFormConfig.Account] = "admin";
            row[sys_AdvancedFormConfig.SystemID] = "DRAROVIO";
            row[sys_AdvancedFormConfig.ProgramID] = program;
            row[sys_AdvancedFormConfig.StyleID] = "S1";
            row[sys_AdvancedFormConfig.ApplyType] = "Users";
            // The layout applies to the comma-separated users; "t_nobody" is not among them, so it
            // gets no rows below.
            row[sys_AdvancedFormConfig.GroupsOrUsers] = "admin,t_other";
            // An empty field list is stored compressed, which is enough to test the lookup.
            row[sys_AdvancedFormConfig.Fields] = ZipTools.CompressionArrayList(new List<FieldConfig>());
            table.Rows.Add(row);
            DataSet data = new DataSet();
            data.Tables.Add(table);
            Assert.True(dal.Update(data));
            try
            {
                DataTable mine = dal.GetFormConfig("DRAROVIO", program, "admin");
                FormConfig config = FormConfig.GetCurrent(mine.Rows.Cast<DataRow>().Select(FormConfig.Parse).ToList());
                Assert.Equal("S1", config.StyleID);
                Assert.Empty(dal.GetFormConfig("DRAROVIO", program, "t_nobody").Rows);

                // Another style for a user who already has one yields this message naming the
                // user; the same style yields an empty string, so it is not a clash.
                Assert.Equal("[admin]已有配置！", dal.ExistsConfig("DRAROVIO", program, "S2", "Users", "admin"));
                Assert.Equal("", dal.ExistsConfig("DRAROVIO", program, "S1", "Users", "admin"));
                Assert.Single(dal.Search("DRAROVIO", program, "").Rows);
            }
            finally
            {
                // As with the traced field, AcceptChanges turns the Added row Unchanged so that
                // Delete marks it Deleted and Update removes it.
                table.AcceptChanges();
                table.Rows[0].Delete();
                dal.Update(data);
            }
            Assert.Empty(dal.Search("DRAROVIO", program, "").Rows);
        }

        [Fact]
        public void UsersFieldLayoutIsReplacedAsAWholeWhenSavedAgain()
        {
            Session.Start();
            bllDataFieldConfig bll = new bllDataFieldConfig();
            string config = Unique("grid");
            // Clone copies only the schema of the user's stored layout, so each call builds a
            // table holding just the given fields.
            Func<string[], DataTable> layout = fields =>
            {
                DataTable table = bll.GetConfig("admin", config).Clone();
                foreach (string f in fields)
                {
                    DataRow row = table.NewRow();
                    row[sys_DataFieldConfig.ConfigName] = config;
                    row[sys_DataFieldConfig.UserName] = "admin";
                    row[sys_DataFieldConfig.FieldName] = f;
                    row[sys_DataFieldConfig.FieldCaption] = f + "名";
                    table.Rows.Add(row);
                }
                return table;
            };
            Assert.True(bll.Update(layout(new[] { "DocNo", "Qty", "Price" })));
            // Saving a second layout for the same user and name replaces the first whole: DocNo
            // and Price must be gone, not merged.
            Assert.True(bll.Update(layout(new[] { "Qty", "Amount" })));
            Assert.Equal(new[] { "Qty", "Amount" }, bll.GetConfig("admin", config).Rows.Cast<DataRow>().Select(r => ConvertEx.ToString(r[sys_DataFieldConfig.FieldName])));
            // Without a user the lookup counts every user's rows for the layout name, still only
            // the two saved by admin.
            Assert.Equal(2, bll.GetConfig(config).Rows.Count);
            Assert.Empty(bll.GetConfig("t_nobody", config).Rows);

            // Saving no rows at all fails and rolls back, leaving the stored layout.
            Assert.False(bll.Update(layout(new string[0])));
            // The count stays at 2 after the failed empty save.
            Assert.Equal(2, bll.GetConfig(config).Rows.Count);

            // Rows are removed one at a time by isid.
            foreach (DataRow row in bll.GetConfig("admin", config).Rows)
                Assert.True(bll.Delete(ConvertEx.ToString(row[sys_DataFieldConfig.isid])));
            Assert.Empty(bll.GetConfig(config).Rows);
        }

        [Fact]
        public void ShortcutButtonIsSavedReadAndDeletedUntilThePlacesRunOut()
        {
            Session.Start();
            bllUserCustomAction bll = new bllUserCustomAction();
            // A unique form name keeps this test's buttons apart from any others the admin already
            // has.
            string form = Unique("DRAROVIO.Test.frm");
            List<string> menus = new List<string>();
            try
            {
                Assert.True(bll.InsertData(form, "menu0", "按钮0"));
                menus.Add("menu0");
                Assert.True(bll.Exist(form, "menu0"));
                DataRow saved = bll.GetCurrentCustomAction().Rows.Cast<DataRow>().Single(r => ConvertEx.ToString(r[sys_UserCustomAction.FormFullName]) == form);
                Assert.Equal("按钮0", saved[sys_UserCustomAction.ButtonName]);
                Assert.Equal("admin", saved[sys_UserCustomAction.Account]);

                // Each button takes the next free place; when all are taken no more can be added.
                int places = bll.GetCurrentCustomAction().Rows.Count;
                Exception full = null;
                // Inserts until the first exception or 40 tries, whichever comes first.
                for (int i = 1; full == null && i <= 40; i++)
                {
                    // The menu is recorded only after a successful insert, so the finally deletes
                    // just the buttons that were stored.
                    try { bll.InsertData(form, "menu" + i, "按钮" + i); menus.Add("menu" + i); }
                    catch (Exception ex) { full = ex; }
                }
                Assert.NotNull(full);
                Assert.Equal("已不能再添加！！可能数量已经达到最大！", full.Message);
                // After the failed insert the admin's buttons must total 32.
                Assert.Equal(32, bll.GetCurrentCustomAction().Rows.Count);
                // places already includes menu0, which menus also holds, hence the minus one: with
                // places at 5 and 27 more inserts succeeding, menus holds 28 and 5 + 28 - 1 = 32.
                Assert.Equal(places + menus.Count - 1, bll.GetCurrentCustomAction().Rows.Count);
            }
            finally
            {
                // Runs even when an assert fails, so no test buttons stay behind to use up places.
                foreach (string menu in menus) bll.Delete(form, menu);
            }
            Assert.False(bll.Exist(form, "menu0"));
        }
    }
}
