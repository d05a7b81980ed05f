using System;
using System.Collections.Generic;
using System.Data.Common;

namespace DRAROVIO.DB
{
    /// <summary>
    /// ADO.NET provider工厂类，按数据库类型创建并缓存工厂实例
    /// </summary>
    public static class DataProviderFactory
    {

        #region 变量
        /// <summary>
        /// ADO.NET provider的类型和invariant名称的字典类
        /// </summary>
        private static Dictionary<DatabaseType, string> _ProviderNames;

        /// <summary>
        /// ADO.NET provider的类型和工厂类的实例字典
        /// </summary>
        private static Dictionary<DatabaseType, DbProviderFactory> providerFactoies;
        #endregion

        #region 构造相关

        /// <summary>
        /// The invariant names map each DatabaseType to a provider registration. A type missing
        /// from this map throws KeyNotFoundException in GetFactory.
        /// </summary>
        static DataProviderFactory()
        {
            _ProviderNames = new Dictionary<DatabaseType, string>();
            providerFactoies = new Dictionary<DatabaseType, DbProviderFactory>(20);

            _ProviderNames.Add(DatabaseType.SqlServer, "System.Data.SqlClient");
            _ProviderNames.Add(DatabaseType.MySQL, "MySql.Data.MySqlClient");
            _ProviderNames.Add(DatabaseType.Oracle, "Oracle.ManagedDataAccess.Client");
        }
        #endregion

        #region 常用方法

        /// <summary>
        /// 依照ADO.NET provider的类型，得到其Invariant名称
        /// </summary>
        /// <param name="providerType">ADO.NET provider类型</param>
        /// <returns>ADO.NET provider Invariant名称</returns>
        internal static string GetProviderInvariantName(DatabaseType providerType)
        {
            return _ProviderNames[providerType];
        }

        /// <summary>
        /// 依照ADO.NET provider的类型，得到其工厂类的实例
        /// </summary>
        /// <param name="providerType">ADO.NET provider类型</param>
        /// <returns>工厂类的实例</returns>
        public static DbProviderFactory GetFactory(DatabaseType providerType)
        {
            // The check and the add are done under one lock, so only one factory is created per
            // provider type. A null factory is
            // cached too, so an unresolved provider is never retried.
            lock (providerFactoies)
            {
                if (providerFactoies.ContainsKey(providerType) == false)
                {
                    DbProviderFactory p = CreateDbProviderFactory(providerType);
                    providerFactoies.Add(providerType, p);
                }

                return providerFactoies[providerType];
            }
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 根据ADO.NET provider的类型，创建工厂类
        /// </summary>
        /// <returns>工厂类的实例</returns>
        private static DbProviderFactory CreateDbProviderFactory(DatabaseType providerType)
        {
            string id = _ProviderNames[providerType];
            DbProviderFactory f = null;

            try
            {
                // DbProviderFactories.GetFactory resolves the invariant name against the provider
                // registrations in the machine or application configuration. An unregistered name
                // throws, and that error is replaced by null here.
                f = DbProviderFactories.GetFactory(id);
            }
            catch (Exception)
            {
                f = null;
            }
            return f;
        }
        #endregion
    }
}
