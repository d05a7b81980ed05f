using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Core.Common;
using DRAROVIO.DataAccess;
using DRAROVIO.DB;
using DRAROVIO.Tests.Core;

namespace DRAROVIO.Tests.Business
{
    /// <summary>
    /// Starts the session the way the program does: the system database through the SQL Server
    /// stand-in, the login of the seeded administrator, then the databases of the user's data sets.
    /// </summary>
    internal static class Session
    {
        public const string DataSet = "DyeingFactory";

        public static LoginUser Admin(string password)
        {
            return new LoginUser { Account = "admin", Password = KeyProvider.Default.Encrypt(password), DBID = DataSet, DBName = "DyeingFactory_Business", IP = "127.0.0.1" };
        }

        public static void LoadSystemDatabase()
        {
            string conn = DatabaseFactory.CreateSqlDatabase("").BuildConnectionString(TestDb.Host, TestDb.SqlServerPort, Globals.DEF_SYSTEM_DBName, TestDb.User, TestDb.Password);
            DatabaseProvider.LoadSystemDatabase(DatabaseType.SqlServer, conn);
            DatabaseProvider.IsLocalConnection = true;
        }

        private static bool _Started;

        public static void Start()
        {
            if (_Started) return;
            LoadSystemDatabase();
            new LoginSystemAuth().Login(Admin("admin"));
            DatabaseProvider.LoadDatabase(Loginer.CurrentUser.DatasetIDs);
            _Started = true;
        }
    }
}
