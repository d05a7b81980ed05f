using System;
using System.IO;
using System.Windows.Forms;
using DRAROVIO.CodeGeneratorCore;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;

namespace CodeGenExample
{
    /// <summary>
    /// CodeGenExample [table] [output folder] [database]: reads the table's columns through the
    /// system database settings of config\db.ini (as the program connects) and writes the ORM
    /// model class, the data-dictionary dal and bll and the business SQL script of the table.
    /// Defaults: dt_Vat, CodeGenOutput under the current folder, DyeingFactory_Business.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string table = args.Length > 0 ? args[0] : "dt_Vat";
            string output = Path.GetFullPath(args.Length > 1 ? args[1] : "CodeGenOutput");
            string dbName = args.Length > 2 ? args[2] : Globals.DEF_TEST_DBName;
            try
            {
                IDatabase db = OpenSystemDatabase(Application.StartupPath + Globals.DEF_DB_CFG);
                CodeGen gen = new CodeGen(table, CodeGen.ReadColumns(db, dbName, table));

                Directory.CreateDirectory(output);
                Write(output, gen.TableName + ".cs", gen.GenerateORM());
                Write(output, gen.DAL_Name + ".cs", gen.GenerateDAL());
                Write(output, gen.BLL_Name + ".cs", gen.GenerateBLL());
                Write(output, gen.ConcretelyName + ".sql", gen.GenerateSQLScript());
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(table + ": " + ex.Message);
                return 1;
            }
        }

        private static void Write(string folder, string fileName, string code)
        {
            string file = Path.Combine(folder, fileName);
            GeneratorTools.WriteFile(code, file);
            Console.WriteLine(file);
        }

        /// <summary>
        /// The system database of db.ini's [SystemDatabase] section, as Program.Main of the start
        /// reads it.
        /// </summary>
        private static IDatabase OpenSystemDatabase(string iniFile)
        {
            IniFile ini = new IniFile(iniFile);
            DatabaseType type = (DatabaseType)Enum.Parse(typeof(DatabaseType), ini.IniReadValue("SystemDatabase", "DatabaseType", DatabaseType.SqlServer.ToString()));
            string conn = DatabaseFactory.CreateDatabase(type, "").BuildConnectionString(
                ini.IniReadValue("SystemDatabase", "Server"),
                ConvertEx.ToInt(ini.IniReadValue("SystemDatabase", "Port")),
                Globals.DEF_SYSTEM_DBName,
                ini.IniReadValue("SystemDatabase", "User"),
                ini.IniReadValue("SystemDatabase", "Password"));
            return DatabaseFactory.CreateDatabase(type, conn);
        }
    }
}
