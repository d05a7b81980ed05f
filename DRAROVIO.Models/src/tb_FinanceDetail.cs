namespace DRAROVIO.Models
{
    using System;
    using System.Data;
    using DRAROVIO.Core.CodeGenerator;

    /// <summary>
    /// Lines of a finance document in tb_FinanceDetail, keyed by the Int32 column isid. Only DocNo
    /// has its fourth flag set. PlaneID here is a plain column, unlike in the dye plan tables.
    /// VatRowID is 32 characters, as wide as RowID in tb_DyePlaneNewDetail. VatID is 20 characters
    /// here but 10 in tb_DyePlaneNewDetail. CreatedBy is 40 characters, while LastUpdatedBy stays
    /// 20. WT, Price and Amount are Decimal(9,2).
    /// </summary>
    [ORM_Table("tb_FinanceDetail", "isid", false)]
    public sealed class tb_FinanceDetail
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public tb_FinanceDetail()
        {}

        /// <summary>
        /// 数据库Table name
        /// </summary>
        public static string __TableName = "tb_FinanceDetail";

        /// <summary>
        /// 数据库KeyName
        /// </summary>
        public static string __KeyName = "isid";

        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 isid(Int32,10,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.Int32, 4, true, false, true, false, false)]
        public static string isid = "isid";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 VatRowID(String,32,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 32, false, true, false, false, false)]
        public static string VatRowID = "VatRowID";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 ContactNo(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string ContactNo = "ContactNo";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 BatchNo(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 32, false, true, false, false, false)]
        public static string BatchNo = "BatchNo";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 DocNo(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, true, false)]
        public static string DocNo = "DocNo";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 ColorID(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string ColorID = "ColorID";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 ColorName(String,40,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 40, false, true, false, false, false)]
        public static string ColorName = "ColorName";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 VatID(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string VatID = "VatID";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 PlaneID(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string PlaneID = "PlaneID";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 WoolSpec(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string WoolSpec = "WoolSpec";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 WT(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string WT = "WT";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 Price(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string Price = "Price";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 Amount(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string Amount = "Amount";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 Remark(String,1000,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 1000, false, true, false, false, false)]
        public static string Remark = "Remark";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 CreationDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string CreationDate = "CreationDate";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 CreatedBy(String,40,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 40, false, true, false, false, false)]
        public static string CreatedBy = "CreatedBy";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 LastUpdateDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string LastUpdateDate = "LastUpdateDate";
        ///<summary>
        ///定义数据库表[tb_FinanceDetail]的 LastUpdatedBy(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string LastUpdatedBy = "LastUpdatedBy";
    }
}
