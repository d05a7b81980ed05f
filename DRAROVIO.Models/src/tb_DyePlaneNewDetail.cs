namespace DRAROVIO.Models
{
    using System;
    using System.Data;
    using DRAROVIO.Core.CodeGenerator;

    [ORM_Table("tb_DyePlaneNewDetail", "isid", false)]
    public sealed class tb_DyePlaneNewDetail
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public tb_DyePlaneNewDetail()
        {}

        /// <summary>
        /// 数据库Table name
        /// </summary>
        public static string __TableName = "tb_DyePlaneNewDetail";

        /// <summary>
        /// 数据库KeyName
        /// </summary>
        public static string __KeyName = "isid";

        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 isid(Int32,10,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.Int32, 4, true, false, true, false, false)]
        public static string isid = "isid";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 RowID(String,32,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 32, false, true, false, false, false)]
        public static string RowID = "RowID";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 PlaneID(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, true, false)]
        public static string PlaneID = "PlaneID";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 f_id(String,50,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string f_id = "f_id";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 ContactType(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string ContactType = "ContactType";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 ProductCode(String,50,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string ProductCode = "ProductCode";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 VatID(String,10,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 10, false, true, false, false, false)]
        public static string VatID = "VatID";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 VatSort(Int32,10,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.Int32, 4, false, true, false, false, false)]
        public static string VatSort = "VatSort";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 CustomerCode(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string CustomerCode = "CustomerCode";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 CustomerName(String,100,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 100, false, false, false, false, false)]
        public static string CustomerName = "CustomerName";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 WoolSpec(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string WoolSpec = "WoolSpec";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 WT(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string WT = "WT";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 ColorGUID(String,32,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 32, false, true, false, false, false)]
        public static string ColorGUID = "ColorGUID";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 Status(Int32,10,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.Int32, 4, false, true, false, false, false)]
        public static string Status = "Status";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 PORowIndex(Int32,10,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.Int32, 4, false, true, false, false, false)]
        public static string PORowIndex = "PORowIndex";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 CreationDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string CreationDate = "CreationDate";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 CreatedBy(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string CreatedBy = "CreatedBy";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 LastUpdateDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string LastUpdateDate = "LastUpdateDate";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 LastUpdatedBy(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string LastUpdatedBy = "LastUpdatedBy";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 Sync_SOQty(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string Sync_SOQty = "Sync_SOQty";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 Temperature(Int32,10,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.Int32, 4, false, true, false, false, false)]
        public static string Temperature = "Temperature";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 Insulationtime(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string Insulationtime = "Insulationtime";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 ContactNo(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string ContactNo = "ContactNo";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 Remark(String,1000,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 1000, false, true, false, false, false)]
        public static string Remark = "Remark";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetail]的 f_related_order_rowIndex(String,50,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string f_related_order_rowIndex = "f_related_order_rowIndex";
    }
}
