/*
 * Holds the reserved column names as string constants and, once at type initialization, collects
 * the names of the class's public fields into a list so callers can test whether a column name is
 * reserved or is the timestamp or identity column.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 系统公共用保留字--暂与数据创建时的保留字同步
    /// </summary>
    public static class CommonFields
    {
        public const string LookupDisplayText = "LookupDisplayText";
        /// <summary>
        /// isid and ISID differ only in case and both are listed, because every check below
        /// compares case-sensitively, so "Isid" matches neither.
        /// </summary>
        public const string isid = "isid";

        public const string ISID = "ISID";

        public const string TS = "TS";
        public const string CreationDate = "CreationDate";

        public const string CreatedBy = "CreatedBy";

        public const string LastUpdateDate = "LastUpdateDate";

        public const string LastUpdatedBy = "LastUpdatedBy";

        public const string FlagApp = "FlagApp";

        public const string Period = "Period";

        public const string FlagPeriod = "FlagPeriod";
        public const string AppUser = "AppUser";

        public const string AppDate = "AppDate";



        private static List<string> _Fields;
        static CommonFields()
        {
            _Fields = new List<string>();
            // GetMembers with no flags returns public members only, so the private _Fields is not
            // collected; the list stores field names, which works because each constant's value
            // equals its name.
            foreach (MemberInfo member in typeof(DRAROVIO.DataAccess.CommonFields).GetMembers())
            {
                if (member.MemberType == MemberTypes.Field)
                {
                    _Fields.Add(member.Name);
                }
            }
        }
        /// <summary>
        /// 是否是公共保留字段
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static bool IsCommonField(string fieldName)
        {
            // Linear, ordinal search; null or an unlisted name returns false.
            return _Fields.IndexOf(fieldName) >= 0;
        }
        public static bool IsTimeStamp(string fieldName)
        {
            return (fieldName == TS);
        }
        public static bool IsIdentity(string fieldName)
        {
            // Only the lowercase isid counts, so "ISID" returns false here.
            return fieldName == isid;
        }



    }
}
