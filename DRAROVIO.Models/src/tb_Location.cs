/*
 * Maps tb_Location: a library-location ID of up to 20 characters and a 100-character name.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// "LocationID" is the key, and __KeyName repeats it.
    /// </summary>
    [ORM_TableAttribute("tb_Location", "LocationID", true)]

    public sealed class tb_Location
    {
        public tb_Location()
        {
        }
        /// <summary>
        /// 表名
        /// </summary>		
        public static string __TableName = "tb_Location";

        /// <summary>
        /// 主键
        /// </summary>		
        public static string __KeyName = "LocationID";

        /// <summary>
        /// ISID is upper case, with the flags false, false.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, false, false)]
        public static string ISID = "ISID";

        /// <summary>
        /// 库位ID
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string LocationID = "LocationID";

        /// <summary>
        /// 库位名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 100)]
        public static string LocationName = "LocationName";

    }
}
