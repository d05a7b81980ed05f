namespace DRAROVIO.Models
{
    using System;
    using System.Data;
    using DRAROVIO.Core.CodeGenerator;

    /// <summary>
    /// Lines of a dye stock receipt in tb_DyeSIs, keyed by the Int32 column isid. DocNo is 20
    /// characters with its fourth flag set, matching the header DocNo in tb_DyeSI. Qty, Price and
    /// Amount are each Decimal(9,2). Any amount above 9999999.99 cannot be stored, even when Qty
    /// and Price each fit: for example, 5000000.00 × 2.00 = 10000000.00.
    /// </summary>
    [ORM_Table("tb_DyeSIs", "isid", false)]
    public sealed class tb_DyeSIs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public tb_DyeSIs()
        {}

        /// <summary>
        /// 数据库Table name
        /// </summary>
        public static string __TableName = "tb_DyeSIs";

        /// <summary>
        /// 数据库KeyName
        /// </summary>
        public static string __KeyName = "isid";

        ///<summary>
        ///定义数据库表[tb_DyeSIs]的 isid(Int32,10,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.Int32, 4, true, false, true, false, false)]
        public static string isid = "isid";
        ///<summary>
        ///定义数据库表[tb_DyeSIs]的 DocNo(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, true, false)]
        public static string DocNo = "DocNo";
        ///<summary>
        ///定义数据库表[tb_DyeSIs]的 DyeName(String,40,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 40, false, true, false, false, false)]
        public static string DyeName = "DyeName";
        ///<summary>
        ///定义数据库表[tb_DyeSIs]的 ProductCode(String,40,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 40, false, true, false, false, false)]
        public static string ProductCode = "ProductCode";
        ///<summary>
        ///定义数据库表[tb_DyeSIs]的 Qty(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string Qty = "Qty";
        ///<summary>
        ///定义数据库表[tb_DyeSIs]的 Price(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string Price = "Price";
        ///<summary>
        ///定义数据库表[tb_DyeSIs]的 Amount(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string Amount = "Amount";
        ///<summary>
        ///定义数据库表[tb_DyeSIs]的 Remark(String,1000,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 1000, false, true, false, false, false)]
        public static string Remark = "Remark";
        ///<summary>
        ///定义数据库表[tb_DyeSIs]的 CreatedBy(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string CreatedBy = "CreatedBy";
        ///<summary>
        ///定义数据库表[tb_DyeSIs]的 CreationDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string CreationDate = "CreationDate";
        ///<summary>
        ///定义数据库表[tb_DyeSIs]的 LastUpdateDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string LastUpdateDate = "LastUpdateDate";
        ///<summary>
        ///定义数据库表[tb_DyeSIs]的 LastUpdatedBy(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string LastUpdatedBy = "LastUpdatedBy";
    }
}
