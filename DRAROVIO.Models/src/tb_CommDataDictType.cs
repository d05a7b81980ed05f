/*
 * Maps tb_CommDataDictType. Its key, DataType, is an Int32 rather than a string code, and TypeName
 * holds up to 20 characters. This class is not sealed, unlike most of the others here.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// Third argument true, as in the other tb_ lookup tables.
    /// </summary>
    [ORM_TableAttribute("tb_CommDataDictType", "DataType", true)]
    public class tb_CommDataDictType
    {
        public tb_CommDataDictType()
        {
        }
        /// <summary>
        /// 表名
        /// </summary>		
        public static string __TableName = "tb_CommDataDictType";

        /// <summary>
        /// 主键
        /// </summary>		
        public static string __KeyName = "DataType";

        /// <summary>
        /// isid passes false, false. The integer key DataType passes false, true, true, the same
        /// list the string keys use.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, false, false)]
        public static string isid = "isid";

        /// <summary>
        /// 类型ID
        /// </summary>		
        [ORM_FieldAttribute(DbType.Int32, 4, false, true, true)]
        public static string DataType = "DataType";

        /// <summary>
        /// 类型名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string TypeName = "TypeName";

    }
}
