/*
 * Builds two lookup tables once per process in the static constructor. Each table maps both a
 * table name and a model class's full name: one to a data-access class, the other to its model
 * type. Classes are read from this assembly and then from two optional assemblies in the same
 * folder. Because duplicates are skipped, the first registration of a key wins, so this assembly's
 * classes take precedence. Only exported subclasses of dalBaseDataDict that carry
 * DefaultORM_UpdateMode are registered. DALFactory reads the tables through the internal getters.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using DRAROVIO.Core;
using DRAROVIO.DB;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 负责动态加载实体类
    /// </summary>
    public static class DALTypeLoader
    {

        private static Hashtable _DalTypes;
        private static Hashtable _OrmTypes;

        static DALTypeLoader()
        {
            _DalTypes = new Hashtable();
            _OrmTypes = new Hashtable();

            ///   程序集所在的文件夹--也就是系统文件所在文件夹
            string dllFolder = Path.GetDirectoryName(typeof(DALTypeLoader).Assembly.Location);

            // Load order matters because a later assembly cannot override a key already added.
            LoadDalType(typeof(DALTypeLoader).Assembly);

            const string DemofileName = "DRAROVIO.DemoDAL.DLL";
            string Demopath = Path.Combine(dllFolder, DemofileName);
            // A missing file is skipped; a file that fails to load throws from the static
            // constructor, leaving the type unusable through TypeInitializationException.
            if (File.Exists(Demopath))
            {
                Assembly asm1 = Assembly.LoadFrom(Demopath);
                LoadDalType(asm1);
            }

            const string FileName = "MyDataAccess.dll";
            string path = Path.Combine(dllFolder, FileName);
            if (File.Exists(path))
            {
                Assembly asm2 = Assembly.LoadFrom(path);
                LoadDalType(asm2);
            }
        }

        internal static void LoadDalType(Assembly asmDAL)
        {
            // Only public, externally visible types are scanned, so non-public data-access classes
            // are never registered.
            Type[] types = asmDAL.GetExportedTypes();
            foreach (Type type in types)
            {
                ///目前仅加载dalBaseDataDict的派生类
                if (type.IsSubclassOf(typeof(dalBaseDataDict)))
                {
                    // Inherit is false, so the attribute must sit on the class itself; a subclass
                    // of a registered class without its own attribute is ignored.
                    object[] objs = type.GetCustomAttributes(typeof(DefaultORM_UpdateMode), false);
                    if (objs == null || objs.Length == 0)
                    {
                        continue;
                    }
                    DefaultORM_UpdateMode info = objs[0] as DefaultORM_UpdateMode;
                    // Each class is registered under two keys. dalMenu, for example, is keyed by
                    // the table name ORM_Tools derives from tb_MyMenu and by
                    // "DRAROVIO.Models.tb_MyMenu".
                    string tableName = DRAROVIO.Core.CodeGenerator.ORM_Tools.GetTableName(info.ORM);

                    // The ContainsKey guard skips duplicates, because Hashtable.Add would throw on
                    // an existing key.
                    if (!_DalTypes.ContainsKey(tableName))
                    {
                        _DalTypes.Add(tableName, type);
                    }
                    string ORM_Name = info.ORM.FullName;
                    if (!_DalTypes.ContainsKey(ORM_Name))
                    {
                        _DalTypes.Add(ORM_Name, type);
                    }
                    ///-----
                    if (!_OrmTypes.ContainsKey(tableName))
                    {
                        _OrmTypes.Add(tableName, info.ORM);
                    }
                    if (!_OrmTypes.ContainsKey(ORM_Name))
                    {
                        _OrmTypes.Add(ORM_Name, info.ORM);
                    }
                }
            }
        }

        /// <summary>
        /// Keys are matched case-sensitively; a null key makes Hashtable throw, so callers check
        /// for empty names first.
        /// </summary>
        internal static Type GetDALTypeByTableName(string tableName)
        {
            if (_DalTypes.ContainsKey(tableName))
            {
                return _DalTypes[tableName] as Type;
            }
            return null;
        }

        internal static Type GetDALTypeByORM(string ORM_TypeName)
        {
            if (_DalTypes.ContainsKey(ORM_TypeName))
            {
                return _DalTypes[ORM_TypeName] as Type;
            }
            return null;
        }
        /// <summary>
        /// A linear, case-insensitive scan of the registered classes. A class stored under two keys
        /// appears twice in Values, but the first match is returned.
        /// </summary>
        internal static Type GetDALTypeByClassName(string derivedClassName)
        {
            foreach (Type t in _DalTypes.Values)
            {
                if (t.FullName.ToLower() == derivedClassName.ToLower())
                {
                    return t;
                }
            }
            return null;
        }

        /// <summary>
        /// Table names and model names share one key space, so either form finds the model type.
        /// </summary>
        internal static Type GetORMType(string key)
        {
            if (_OrmTypes.ContainsKey(key))
            {
                return _OrmTypes[key] as Type;
            }
            return null;
        }
    }
}
