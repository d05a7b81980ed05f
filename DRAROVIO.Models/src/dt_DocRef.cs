/*
 * Maps dt_DocRef. Each row pairs a DocNo with a DocNoRef, both 50-character strings, the same size
 * as DocNo in dt_Doc. Unlike dt_Doc, the key is the integer isid.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// The key "isid" matches __KeyName.
    /// </summary>
    [ORM_TableAttribute("dt_DocRef", "isid", false)]

    public sealed class dt_DocRef
    {
        public dt_DocRef()
        {
        }
        /// <summary>
        /// 表名
        /// </summary>		
        public static string __TableName = "dt_DocRef";

        /// <summary>
        /// 主键
        /// </summary>		
        public static string __KeyName = "isid";

        /// <summary>
        /// As the key, isid takes a third flag, true, giving true, false, true. sys_DataFieldConfig
        /// uses the same list for its isid key.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, true, false, true)]
        public static string isid = "isid";

        /// <summary>
        /// 书证ID
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string DocNo = "DocNo";

        /// <summary>
        /// 引用书证ID
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string DocNoRef = "DocNoRef";

        /// <summary>
        /// 文件名
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50, false, false)]
        public static string FileCaption = "FileCaption";

    }
}
