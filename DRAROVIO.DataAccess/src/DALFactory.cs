/*
 * Builds data-access objects for a table name or model type from the classes DALTypeLoader
 * registered. When no specialised class exists it falls back to a generic dalBaseDataDict, except
 * CreateDalByORM with a string name, which throws instead. Specialised classes are created by
 * reflection with the Loginer as their only constructor argument. If the constructor leaves ORM
 * unset, they also receive the registered model type.
 */
using System;
using System.Data.SqlClient;
using System.Transactions;
using System.Reflection;
using System.Globalization;
using DRAROVIO.Core;
using DRAROVIO.Common;
using DRAROVIO.DB;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 数据访问层对象抽象工厂
    /// 备注-这样的工厂类，取名转业术语，可以为BoFactory
    /// </summary>
    public static class DALFactory
    {

        /// <summary>
        /// 已经知道该表属于哪个数据库
        /// </summary>
        /// <param name="DBID"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static dalBaseDataDict CreateDal(Loginer loginer, string DBID, string tableName)
        {

            dalBaseDataDict dbDict = CreateDalByTableName(loginer, tableName);

            // The database is replaced only when DBID is non-empty and differs from the login's.
            // Otherwise the instance keeps the database its constructor picked; dalMenu, for
            // example, keeps the system database.
            if (loginer.DBID != DBID && !string.IsNullOrEmpty(DBID))
            {
                dbDict.Database = DatabaseProvider.GetDatabase(DBID);
            }
            return dbDict;
        }

        public static dalBaseDataDict CreateDalByTableName(Loginer loginer, string tableName)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                throw new DRAROVIO.Common.CustomException("没有指定表名，无法创建实例！");
            }
            Type dalType = DALTypeLoader.GetDALTypeByTableName(tableName);
            // The model type is looked up even when no class is registered, but it is only used to
            // fill a null ORM on a registered instance.
            Type ormType = DALTypeLoader.GetORMType(tableName);

            if (dalType == null)
            {
                // An unregistered table gets a generic instance driven only by the table name.
                return new dalBaseDataDict(loginer, tableName);
            }
            // Case-insensitive lookup of the class name; the class needs a constructor that
            // accepts a single Loginer, as dalActions and dalMenu have.
            dalBaseDataDict instance = (dalBaseDataDict)dalType.Assembly.CreateInstance(dalType.FullName, true,
                BindingFlags.CreateInstance, null, new object[] { loginer }, CultureInfo.CurrentCulture, null);
            // An ORM set by the constructor is kept; the registered model is applied only when it
            // is null.
            if (instance.ORM == null)
            {
                instance.ORM = ormType;
            }
            return instance;
        }


        public static dalBaseDataDict CreateDalByORM(Loginer loginer, string ORM_TypeName)
        {
            if (string.IsNullOrEmpty(ORM_TypeName))
            {
                throw new DRAROVIO.Common.CustomException("ORM类名为空，无法创建实例！");

            }

            Type dalType = DALTypeLoader.GetDALTypeByORM(ORM_TypeName);
            Type ormType = DALTypeLoader.GetORMType(ORM_TypeName);
            // Unlike the table-name path, an unregistered model name is an error here rather than
            // a generic fallback.
            if (dalType == null)
            {
                throw new DRAROVIO.Common.CustomException("根据类名" + ORM_TypeName + "创建数据访问层实例失败！");
            }

            dalBaseDataDict instance = (dalBaseDataDict)dalType.Assembly.CreateInstance(dalType.FullName, true,
                BindingFlags.CreateInstance, null, new object[] { loginer }, CultureInfo.CurrentCulture, null);
            if (instance.ORM == null)
            {
                instance.ORM = ormType;
            }
            return instance;
        }

        public static dalBaseDataDict CreateDalByORM(Loginer loginer, Type ORM_Type)
        {
            if (ORM_Type == null)
            {
                throw new DRAROVIO.Common.CustomException("ORM类型不能为空，无法创建实例！");
            }
            // Registration is checked before delegating, so the string overload's exception is
            // never reached from here; an unregistered type gets a generic instance built from the
            // Type itself.
            dalBaseDataDict dal = DALTypeLoader.GetDALTypeByORM(ORM_Type.FullName) == null
                ? null : CreateDalByORM(loginer, ORM_Type.FullName);
            if (dal == null)
            {
                dal = new dalBaseDataDict(loginer, ORM_Type);
            }
            return dal;
        }
    }
}
