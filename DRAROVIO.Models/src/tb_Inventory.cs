namespace DRAROVIO.Models
{
    using System;
    using System.Data;
    using DRAROVIO.Core.CodeGenerator;

    /// <summary>
    /// Header of an inventory document in tb_Inventory, keyed by DocNo, with the third ORM_Table
    /// argument true. The key flags match tb_DyeSI and tb_Finance. Unlike them, it has no
    /// FlagDelete column. CustomerName is again the one column with its second flag false. Period
    /// is 7 characters, and FlagApp and FlagPeriod are 2 characters.
    /// </summary>
    [ORM_Table("tb_Inventory", "DocNo", true)]
    public sealed class tb_Inventory
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public tb_Inventory()
        {}

        /// <summary>
        /// 数据库Table name
        /// </summary>
        public static string __TableName = "tb_Inventory";

        /// <summary>
        /// 数据库KeyName
        /// </summary>
        public static string __KeyName = "DocNo";

        ///<summary>
        ///定义数据库表[tb_Inventory]的 isid(Int32,10,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.Int32, 4, true, false, false, false, false)]
        public static string isid = "isid";
        ///<summary>
        ///定义数据库表[tb_Inventory]的 DocNo(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, true, false, true)]
        public static string DocNo = "DocNo";
        ///<summary>
        ///定义数据库表[tb_Inventory]的 Period(String,7,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 7, false, true, false, false, false)]
        public static string Period = "Period";
        ///<summary>
        ///定义数据库表[tb_Inventory]的 DocDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string DocDate = "DocDate";
        ///<summary>
        ///定义数据库表[tb_Inventory]的 CustomerCode(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string CustomerCode = "CustomerCode";
        ///<summary>
        ///定义数据库表[tb_Inventory]的 CustomerName(String,100,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 100, false, false, false, false, false)]
        public static string CustomerName = "CustomerName";
        ///<summary>
        ///定义数据库表[tb_Inventory]的 Remark(String,1000,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 1000, false, true, false, false, false)]
        public static string Remark = "Remark";
        ///<summary>
        ///定义数据库表[tb_Inventory]的 CreationDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string CreationDate = "CreationDate";
        ///<summary>
        ///定义数据库表[tb_Inventory]的 CreatedBy(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string CreatedBy = "CreatedBy";
        ///<summary>
        ///定义数据库表[tb_Inventory]的 LastUpdateDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string LastUpdateDate = "LastUpdateDate";
        ///<summary>
        ///定义数据库表[tb_Inventory]的 LastUpdatedBy(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string LastUpdatedBy = "LastUpdatedBy";
        ///<summary>
        ///定义数据库表[tb_Inventory]的 FlagApp(String,2,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 2, false, true, false, false, false)]
        public static string FlagApp = "FlagApp";
        ///<summary>
        ///定义数据库表[tb_Inventory]的 AppDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string AppDate = "AppDate";
        ///<summary>
        ///定义数据库表[tb_Inventory]的 AppUser(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string AppUser = "AppUser";
        ///<summary>
        ///定义数据库表[tb_Inventory]的 FlagPeriod(String,2,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 2, false, true, false, false, false)]
        public static string FlagPeriod = "FlagPeriod";
    }
}
