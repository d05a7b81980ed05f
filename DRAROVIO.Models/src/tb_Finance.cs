namespace DRAROVIO.Models
{
    using System;
    using System.Data;
    using DRAROVIO.Core.CodeGenerator;

    /// <summary>
    /// Header of a finance document in tb_Finance, keyed by DocNo, with the third ORM_Table
    /// argument true. The DocNo and isid flags follow the tb_DyeSI pattern. RefDocNo and RefDocDate
    /// carry their own width and type, and nothing here ties them to another table. CustomerName is
    /// the only column with its second flag false. TotalWT, TotalAmount and Price are Decimal(9,2),
    /// so each tops out at 9999999.99. This header has no CreatedBy width difference from its
    /// lines' 20, except that tb_FinanceDetail widens CreatedBy to 40.
    /// </summary>
    [ORM_Table("tb_Finance", "DocNo", true)]
    public sealed class tb_Finance
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public tb_Finance()
        {}

        /// <summary>
        /// 数据库Table name
        /// </summary>
        public static string __TableName = "tb_Finance";

        /// <summary>
        /// 数据库KeyName
        /// </summary>
        public static string __KeyName = "DocNo";

        ///<summary>
        ///定义数据库表[tb_Finance]的 isid(Int32,10,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.Int32, 4, true, false, false, false, false)]
        public static string isid = "isid";
        ///<summary>
        ///定义数据库表[tb_Finance]的 DocNo(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, true, false, true)]
        public static string DocNo = "DocNo";
        ///<summary>
        ///定义数据库表[tb_Finance]的 DocDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string DocDate = "DocDate";
        ///<summary>
        ///定义数据库表[tb_Finance]的 Period(String,7,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 7, false, true, false, false, false)]
        public static string Period = "Period";
        ///<summary>
        ///定义数据库表[tb_Finance]的 RefDocNo(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string RefDocNo = "RefDocNo";
        ///<summary>
        ///定义数据库表[tb_Finance]的 RefDocDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string RefDocDate = "RefDocDate";
        ///<summary>
        ///定义数据库表[tb_Finance]的 CustomerCode(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string CustomerCode = "CustomerCode";
        ///<summary>
        ///定义数据库表[tb_Finance]的 CustomerName(String,100,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 100, false, false, false, false, false)]
        public static string CustomerName = "CustomerName";
        ///<summary>
        ///定义数据库表[tb_Finance]的 TotalWT(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string TotalWT = "TotalWT";
        ///<summary>
        ///定义数据库表[tb_Finance]的 TotalAmount(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string TotalAmount = "TotalAmount";
        ///<summary>
        ///定义数据库表[tb_Finance]的 Price(Decimal,9,2) 列属性名
        ///</summary>
        [ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
        public static string Price = "Price";
        ///<summary>
        ///定义数据库表[tb_Finance]的 Remark(String,1000,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 1000, false, true, false, false, false)]
        public static string Remark = "Remark";
        ///<summary>
        ///定义数据库表[tb_Finance]的 CreationDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string CreationDate = "CreationDate";
        ///<summary>
        ///定义数据库表[tb_Finance]的 CreatedBy(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string CreatedBy = "CreatedBy";
        ///<summary>
        ///定义数据库表[tb_Finance]的 LastUpdateDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string LastUpdateDate = "LastUpdateDate";
        ///<summary>
        ///定义数据库表[tb_Finance]的 LastUpdatedBy(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string LastUpdatedBy = "LastUpdatedBy";
        ///<summary>
        ///定义数据库表[tb_Finance]的 FlagApp(String,2,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 2, false, true, false, false, false)]
        public static string FlagApp = "FlagApp";
        ///<summary>
        ///定义数据库表[tb_Finance]的 FlagDelete(String,2,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 2, false, true, false, false, false)]
        public static string FlagDelete = "FlagDelete";
        ///<summary>
        ///定义数据库表[tb_Finance]的 AppDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string AppDate = "AppDate";
        ///<summary>
        ///定义数据库表[tb_Finance]的 AppUser(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string AppUser = "AppUser";
        ///<summary>
        ///定义数据库表[tb_Finance]的 FlagPeriod(String,2,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 2, false, true, false, false, false)]
        public static string FlagPeriod = "FlagPeriod";
    }
}
