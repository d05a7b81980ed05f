/*
 * Describes the dt_Doc table as static column-name strings with ORM field metadata. It also adds
 * ORM_ConcurrentAttribute naming TS, the DateTime2 column declared below. Both class-level
 * attributes refer to columns by string: "DocNo" as the key and "TS" as the concurrency column.
 * Those strings must stay equal to the DocNo and TS field values.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// "DocNo" here must match __KeyName and the DocNo field below.
    /// </summary>
    [ORM_TableAttribute("dt_Doc", "DocNo", false)]
    [ORM_ConcurrentAttribute("TS")]
    public sealed class dt_Doc
    {
        /// <summary>
        /// There are no instance members; the constructor does nothing.
        /// </summary>
        public dt_Doc()
        {
        }
        /// <summary>
        /// 表名
        /// </summary>		
        public static string __TableName = "dt_Doc";

        /// <summary>
        /// 主键
        /// </summary>		
        public static string __KeyName = "DocNo";

        /// <summary>
        /// isid is not the key and uses the same true, false flags as isid in dt_Customer.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, true, false)]
        public static string isid = "isid";

        /// <summary>
        /// TS is DbType.DateTime2, while the other date columns are DbType.DateTime. It passes the
        /// same two flags as isid. DocNo passes false, true, true, the list that AccID, ItemID and
        /// Currency also use for their keys. FileContent is a String of size 10485760 (10 × 1024 ×
        /// 1024), not Binary like the tb_Product images. DocKind is Int32, while DocType is a
        /// 50-character String.
        /// </summary>
        [ORM_FieldAttribute(DbType.DateTime2, 8, true, false)]
        public static string TS = "TS";

        /// <summary>
        /// 书证ID
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50, false, true, true)]
        public static string DocNo = "DocNo";

        /// <summary>
        /// 书证种类ID
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string DocType = "DocType";

        /// <summary>
        /// 单位部门ID
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string DeptID = "DeptID";

        /// <summary>
        /// 文件内容
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 10485760)]
        public static string FileContent = "FileContent";

        /// <summary>
        /// 文件名
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 200)]
        public static string FileCaption = "FileCaption";

        /// <summary>
        /// 标识状态
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 1)]
        public static string FlagApp = "FlagApp";

        /// <summary>
        /// 标识人
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string AppUser = "AppUser";

        /// <summary>
        /// 标识时间
        /// </summary>		
        [ORM_FieldAttribute(DbType.DateTime, 8)]
        public static string AppDate = "AppDate";

        /// <summary>
        /// 创建日期
        /// </summary>		
        [ORM_FieldAttribute(DbType.DateTime, 8)]
        public static string CreationDate = "CreationDate";

        /// <summary>
        /// 创建人
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string CreatedBy = "CreatedBy";

        /// <summary>
        /// 最后修改日期
        /// </summary>		
        [ORM_FieldAttribute(DbType.DateTime, 8)]
        public static string LastUpdateDate = "LastUpdateDate";

        /// <summary>
        /// 最后修改人
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string LastUpdatedBy = "LastUpdatedBy";

        /// <summary>
        /// 单据种类
        /// </summary>		
        [ORM_FieldAttribute(DbType.Int32, 4)]
        public static string DocKind = "DocKind";

    }
}
