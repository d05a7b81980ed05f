/*
 * Maps tb_AccountItems. ParentID is sized to match ItemID (20), and LevelID holds the level as
 * Int32. ARAP is a two-character code. Creation date and creator complete each row.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// "ItemID" is the key and must match __KeyName and the ItemID field, which passes false, true,
    /// true.
    /// </summary>
    [ORM_TableAttribute("tb_AccountItems", "ItemID", false)]

    public sealed class tb_AccountItems
    {
        public tb_AccountItems()
        {
        }
        /// <summary>
        /// 表名
        /// </summary>		
        public static string __TableName = "tb_AccountItems";

        /// <summary>
        /// 主键
        /// </summary>		
        public static string __KeyName = "ItemID";

        /// <summary>
        /// isid is a non-key Int32 with the true, false flags seen on the dt_ tables' isid.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, true, false)]
        public static string isid = "isid";

        /// <summary>
        /// 科目ID
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20, false, true, true)]
        public static string ItemID = "ItemID";

        /// <summary>
        /// 父ID
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string ParentID = "ParentID";

        /// <summary>
        /// 科目名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 40)]
        public static string ItemName = "ItemName";

        /// <summary>
        /// 收付
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 2)]
        public static string ARAP = "ARAP";

        /// <summary>
        /// 级次
        /// </summary>		
        [ORM_FieldAttribute(DbType.Int32, 4)]
        public static string LevelID = "LevelID";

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

    }
}
