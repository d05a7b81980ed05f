namespace DRAROVIO.Models
{
    using System;
    using System.Data;
    using DRAROVIO.Core.CodeGenerator;

    /// <summary>
    /// Header of a dye stock receipt in tb_DyeSI. Unlike the line tables, its key is DocNo, and the
    /// third ORM_Table argument is true. DocNo has the flag pattern (false, true, true, false,
    /// true), while isid here drops its third flag. That makes the header pattern, which tb_Finance
    /// and tb_Inventory share. Period is 7 characters. FlagPeriod, FlagApp and FlagDelete are
    /// 2-character strings, not numbers.
    /// </summary>
    [ORM_Table("tb_DyeSI", "DocNo", true)]
    public sealed class tb_DyeSI
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public tb_DyeSI()
        {}

        /// <summary>
        /// 数据库Table name
        /// </summary>
        public static string __TableName = "tb_DyeSI";

        /// <summary>
        /// 数据库KeyName
        /// </summary>
        public static string __KeyName = "DocNo";

        ///<summary>
        ///定义数据库表[tb_DyeSI]的 isid(Int32,10,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.Int32, 4, true, false, false, false, false)]
        public static string isid = "isid";
        ///<summary>
        ///定义数据库表[tb_DyeSI]的 DocNo(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, true, false, true)]
        public static string DocNo = "DocNo";
        ///<summary>
        ///定义数据库表[tb_DyeSI]的 Period(String,7,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 7, false, true, false, false, false)]
        public static string Period = "Period";
        ///<summary>
        ///定义数据库表[tb_DyeSI]的 FlagPeriod(String,2,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 2, false, true, false, false, false)]
        public static string FlagPeriod = "FlagPeriod";
        ///<summary>
        ///定义数据库表[tb_DyeSI]的 DocDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string DocDate = "DocDate";
        ///<summary>
        ///定义数据库表[tb_DyeSI]的 Remark(String,1000,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 1000, false, true, false, false, false)]
        public static string Remark = "Remark";
        ///<summary>
        ///定义数据库表[tb_DyeSI]的 CreatedBy(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string CreatedBy = "CreatedBy";
        ///<summary>
        ///定义数据库表[tb_DyeSI]的 CreationDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string CreationDate = "CreationDate";
        ///<summary>
        ///定义数据库表[tb_DyeSI]的 LastUpdateDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string LastUpdateDate = "LastUpdateDate";
        ///<summary>
        ///定义数据库表[tb_DyeSI]的 LastUpdatedBy(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string LastUpdatedBy = "LastUpdatedBy";
        ///<summary>
        ///定义数据库表[tb_DyeSI]的 FlagApp(String,2,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 2, false, true, false, false, false)]
        public static string FlagApp = "FlagApp";
        ///<summary>
        ///定义数据库表[tb_DyeSI]的 AppUser(String,20,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string AppUser = "AppUser";
        ///<summary>
        ///定义数据库表[tb_DyeSI]的 AppDate(DateTime,23,3) 列属性名
        ///</summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string AppDate = "AppDate";
        ///<summary>
        ///定义数据库表[tb_DyeSI]的 FlagDelete(String,2,0) 列属性名
        ///</summary>
        [ORM_Field(DbType.String, 2, false, true, false, false, false)]
        public static string FlagDelete = "FlagDelete";
    }
}
