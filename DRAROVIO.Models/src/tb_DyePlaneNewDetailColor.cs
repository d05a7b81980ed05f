namespace DRAROVIO.Models
{
    using System;
    using System.Data;
    using DRAROVIO.Core.CodeGenerator;

    /// <summary>
    /// Maps the dye colour rows of a plan line in tb_DyePlaneNewDetailColor. It shares PlaneID (20)
    /// and RowID (32) with tb_DyePlaneNewDetail. PlaneID has the same fourth flag set as in the
    /// line table. The key is the Int32 column isid, flagged like the other isid keys. DyeName is
    /// 20 characters here but 40 in tb_DyeSIs, so a value written there may not fit here. WT and
    /// TotalWT are both Decimal(9,2), so each tops out at 9999999.99. Remark is limited to 400
    /// characters.
    /// </summary>
    [ORM_Table("tb_DyePlaneNewDetailColor", "isid", false)]
    public sealed class tb_DyePlaneNewDetailColor
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public tb_DyePlaneNewDetailColor()
        {}

        /// <summary>
        /// 数据库Table name
        /// </summary>
        public static string __TableName = "tb_DyePlaneNewDetailColor";

        /// <summary>
        /// 数据库KeyName
        /// </summary>
        public static string __KeyName = "isid";

        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetailColor]的 isid(Int32,10,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.Int32, 4, true, false, true, false, false)]
        public static string isid = "isid";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetailColor]的 Queue(Int32,10,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.Int32, 4, false, true, false, false, false)]
        public static string Queue = "Queue";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetailColor]的 PlaneID(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, true, false)]
        public static string PlaneID = "PlaneID";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetailColor]的 RowID(String,32,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 32, false, true, false, false, false)]
        public static string RowID = "RowID";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetailColor]的 ColorID(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string ColorID = "ColorID";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetailColor]的 DyeName(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string DyeName = "DyeName";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetailColor]的 WT(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string WT = "WT";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetailColor]的 TotalWT(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string TotalWT = "TotalWT";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetailColor]的 Remark(String,400,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 400, false, true, false, false, false)]
        public static string Remark = "Remark";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetailColor]的 CreationDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string CreationDate = "CreationDate";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetailColor]的 CreatedBy(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string CreatedBy = "CreatedBy";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetailColor]的 LastUpdateDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string LastUpdateDate = "LastUpdateDate";
        ///<summary>
        ///定义数据库表[tb_DyePlaneNewDetailColor]的 LastUpdatedBy(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string LastUpdatedBy = "LastUpdatedBy";
    }
}
