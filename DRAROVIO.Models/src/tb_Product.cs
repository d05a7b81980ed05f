/*
 * Maps tb_Product, the product table. It holds two codes, name, barcode, category, price,
 * supplier, unit, spec, model, two images and a remark. The key is ProductCode, not
 * ProductCodeAuto, though both are 20-character strings. CategoryId is 20 characters, the same
 * size as CategoryCode in tb_ProductCategory.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// The key "ProductCode" matches __KeyName. The third argument false is the same as in the dt_
    /// tables.
    /// </summary>
    [ORM_TableAttribute("tb_Product", "ProductCode", false)]

    public sealed class tb_Product
    {
        public tb_Product()
        {
        }
        /// <summary>
        /// 表名
        /// </summary>		
        public static string __TableName = "tb_Product";

        /// <summary>
        /// 主键
        /// </summary>		
        public static string __KeyName = "ProductCode";

        /// <summary>
        /// isid passes true, false, as in the dt_ tables. SellPrice is Decimal with size 9.
        /// ImgSmall and ImgLarge are Binary with sizes 512000 (500 × 1024) and 2097152 (2 × 1024 ×
        /// 1024), so the large image allows four times the bytes of the small one.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, true, false)]
        public static string isid = "isid";

        /// <summary>
        /// 编码(自动)
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string ProductCodeAuto = "ProductCodeAuto";

        /// <summary>
        /// 编码
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20, false, true, true)]
        public static string ProductCode = "ProductCode";

        /// <summary>
        /// 名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string ProductName = "ProductName";

        /// <summary>
        /// 条码
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string Barcode = "Barcode";

        /// <summary>
        /// 类别
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string CategoryId = "CategoryId";

        /// <summary>
        /// 售价
        /// </summary>		
        [ORM_FieldAttribute(DbType.Decimal, 9)]
        public static string SellPrice = "SellPrice";

        /// <summary>
        /// 供应商
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string Supplier = "Supplier";

        /// <summary>
        /// 计量单位
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string UnitID = "UnitID";

        /// <summary>
        /// 规格
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string Spec = "Spec";

        /// <summary>
        /// 型号
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string Model = "Model";

        /// <summary>
        /// 小图片
        /// </summary>		
        [ORM_FieldAttribute(DbType.Binary, 512000)]
        public static string ImgSmall = "ImgSmall";

        /// <summary>
        /// 大图片
        /// </summary>		
        [ORM_FieldAttribute(DbType.Binary, 2097152)]
        public static string ImgLarge = "ImgLarge";

        /// <summary>
        /// 备注
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 100)]
        public static string Remark = "Remark";

    }
}
