/*
 * Adds parameters to a DbCommand either one at a time or from the public properties of an object.
 * The object form builds each name from a prefix plus the property name and takes each DbType from
 * DBDataTypes. It then adjusts date values and zero numbers through CommonMethods.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using DRAROVIO.DB.Common;

namespace DRAROVIO.DB
{
    public static class ParameterHelper
    {
        public static DbParameter AddParameter(DbCommand cmd, string ParameterName, object ParameterValue, System.Data.DbType dbType)
        {
            DbParameter para = cmd.CreateParameter();
            para.ParameterName = ParameterName;
            para.Value = ParameterValue;
            para.DbType = dbType;
            cmd.Parameters.Add(para);
            return para;
        }

        public static void AddParameter(DbCommand cmd, object parameters, string paramPrefix)
        {
            // A null object adds nothing.
            if (parameters == null) return;

            PropertyInfo[] pis = parameters.GetType().GetProperties();
            foreach (PropertyInfo pi in pis)
            {
                object obj = pi.GetValue(parameters, null);

                string name = paramPrefix + pi.Name;

                // Null property values are skipped, and so are names already on the command, so a
                // parameter added earlier is kept. Example: new { Id = 5 } with prefix "@" adds
                // "@Id" as Int32.
                if (obj != null && !cmd.Parameters.Contains(name))
                {
                    DbParameter para = cmd.CreateParameter();
                    para.ParameterName = name;
                    para.Value = obj;
                    // Unmapped property types, such as enums, are sent as DbType.String.
                    para.DbType = DBDataTypes.Get(pi.PropertyType);
                    cmd.Parameters.Add(para);

                    // This check runs on the DbType, so it covers both DateTime and DateTime?
                    // properties. Values at or below MinSqlDate are replaced with MinSqlDate.
                    if (para.DbType == System.Data.DbType.DateTime && CommonMethods.ToSqlDateTime(obj) <= CommonMethods.MinSqlDate)
                        para.Value = CommonMethods.MinSqlDate;

                    if (para.DbType == System.Data.DbType.Int16 || para.DbType == System.Data.DbType.Int32 || para.DbType == System.Data.DbType.Int64 || para.DbType == System.Data.DbType.Single || para.DbType == System.Data.DbType.Double || para.DbType == System.Data.DbType.Decimal)
                    {
                        // Covers Int16, Int32, Int64, Single, Double and Decimal, nullable or not.
                        // For example, a decimal 0.00 is sent as int 0.
                        if (CommonMethods.ToDecimal(obj) == 0)
                            para.Value = 0;
                    }
                }
            }
        }
    }
}
