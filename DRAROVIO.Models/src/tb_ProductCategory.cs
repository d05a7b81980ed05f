/*
 * Maps tb_ProductCategory: a 20-character CategoryCode key, a name, a CategoryParent column and a
 * remark. CategoryParent has the same size, 20, as CategoryCode, and tb_Product's CategoryId is
 * also 20 characters.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// The key "CategoryCode" matches __KeyName, with the third argument true.
    /// </summary>
    [ORM_TableAttribute("tb_ProductCategory", "CategoryCode", true)]

    public sealed class tb_ProductCategory
    {
        /// <summary>
        /// There is no instance state; every member is a static string.
        /// </summary>
        public tb_ProductCategory()
        {
        }
        /// <summary>
        /// 表名
        /// </summary>		
        public static string __TableName = "tb_ProductCategory";

        /// <summary>
        /// 主键
        /// </summary>		
        public static string __KeyName = "CategoryCode";

        /// <summary>
        /// isid passes false, false; the CategoryCode key passes false, true, true.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, false, false)]
        public static string isid = "isid";

        /// <summary>
        /// 编号
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20, false, true, true)]
        public static string CategoryCode = "CategoryCode";

        /// <summary>
        /// 类别名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string CategoryName = "CategoryName";

        /// <summary>
        /// 父类名
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string CategoryParent = "CategoryParent";

        /// <summary>
        /// 备注
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 100)]
        public static string Remark = "Remark";

    }
}
