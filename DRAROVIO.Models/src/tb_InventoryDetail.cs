namespace DRAROVIO.Models
{
    using System;
    using System.Data;
    using DRAROVIO.Core.CodeGenerator;

    /// <summary>
    /// Lines of an inventory document in tb_InventoryDetail, keyed by the Int32 column isid. Its
    /// columns largely mirror tb_FinanceDetail, with the same widths for VatRowID (32), VatID (20),
    /// ColorName (40) and CreatedBy (40). It drops Price and Amount and adds Number, a 50-character
    /// string. DocNo is the only column with its fourth flag set. WT is Decimal(9,2), with a
    /// maximum of 9999999.99.
    /// </summary>
    [ORM_Table("tb_InventoryDetail", "isid", false)]
    public sealed class tb_InventoryDetail
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public tb_InventoryDetail()
        {}

        /// <summary>
        /// 数据库Table name
        /// </summary>
        public static string __TableName = "tb_InventoryDetail";

        /// <summary>
        /// 数据库KeyName
        /// </summary>
        public static string __KeyName = "isid";

        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 isid(Int32,10,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.Int32, 4, true, false, true, false, false)]
        public static string isid = "isid";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 BatchNo(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 32, false, true, false, false, false)]
        public static string BatchNo = "BatchNo";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 ContactNo(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string ContactNo = "ContactNo";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 VatRowID(String,32,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 32, false, true, false, false, false)]
        public static string VatRowID = "VatRowID";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 DocNo(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, true, false)]
        public static string DocNo = "DocNo";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 ColorID(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string ColorID = "ColorID";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 ColorName(String,40,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 40, false, true, false, false, false)]
        public static string ColorName = "ColorName";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 VatID(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string VatID = "VatID";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 PlaneID(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string PlaneID = "PlaneID";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 WoolSpec(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string WoolSpec = "WoolSpec";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 WT(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string WT = "WT";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 Remark(String,1000,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 1000, false, true, false, false, false)]
        public static string Remark = "Remark";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 CreationDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string CreationDate = "CreationDate";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 CreatedBy(String,40,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 40, false, true, false, false, false)]
        public static string CreatedBy = "CreatedBy";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 LastUpdateDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string LastUpdateDate = "LastUpdateDate";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 LastUpdatedBy(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string LastUpdatedBy = "LastUpdatedBy";
        ///<summary>
        ///定义数据库表[tb_InventoryDetail]的 Number(String,50,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string Number = "Number";
    }
}
