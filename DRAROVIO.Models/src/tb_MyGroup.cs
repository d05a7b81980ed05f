/*
 * Maps the tb_MyGroup table for the ORM layer, keyed on the 32-character RowID. The static strings
 * are column names and hold no row data. The table attribute's third argument is true here, as it
 * is for tb_MyMenu, tb_MyRole, tb_MyRoleActions and tb_MyUserRoles; the other table classes pass
 * false.
 */
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{    [ORM_TableAttribute("tb_MyGroup", "RowID", true)]
	public sealed class tb_MyGroup
    {
        #region -----------Names 表名---------------
        public tb_MyGroup() { }
        public new static string __TableName = "tb_MyGroup";
        /// <summary>
        /// RowID is the one column below whose third flag is true.
        /// </summary>
        public new static string __KeyName = "RowID";//主键列名
        #endregion

        #region -----------ClassFields 表所有字段名称---------------
        /// <summary>
        /// isid has its first flag true and its second flag false, a combination no other column in
        /// this class uses.
        /// </summary>
        [ORM_Field(DbType.Int32, 4, true, false, false, false, false)]
        public static string isid = "isid";
        [ORM_Field(DbType.String, 32, false, true, true, false, false)]
        public static string RowID = "RowID";
        /// <summary>
        /// DataSetID appears in every tb_My table with length 20.
        /// </summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string DataSetID = "DataSetID";
        /// <summary>
        /// GroupCode is 20 characters here but 30 in tb_MyGroupRole and tb_MyGroupUser. A code
        /// longer than 20 therefore fits those tables but not this one.
        /// </summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string GroupCode = "GroupCode";
        [ORM_Field(DbType.String, 40, false, true, false, false, false)]
        public static string GroupName = "GroupName";
        /// <summary>
        /// ParentGroupCode has the same length as GroupCode, so any group code can be stored in it.
        /// </summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string ParentGroupCode = "ParentGroupCode";
        [ORM_Field(DbType.String, 100, false, true, false, false, false)]
        public static string EnglishName = "EnglishName";
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string ShortName = "ShortName";
        [ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string AttributeCodes = "AttributeCodes";
        [ORM_Field(DbType.String, 40, false, true, false, false, false)]
        public static string Owner1 = "Owner1";
        [ORM_Field(DbType.String, 40, false, true, false, false, false)]
        public static string Owner2 = "Owner2";
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string OwnerTel1 = "OwnerTel1";
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string OwnerTel2 = "OwnerTel2";
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string TelInner = "TelInner";
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string Fax = "Fax";
        [ORM_Field(DbType.String, 400, false, true, false, false, false)]
        public static string Address = "Address";
        [ORM_Field(DbType.String, 200, false, true, false, false, false)]
        public static string WebSite = "WebSite";
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string PostCode = "PostCode";
        [ORM_Field(DbType.String, 100, false, true, false, false, false)]
        public static string ReportTitle = "ReportTitle";
        /// <summary>
        /// IsVisible is stored as a one-character string, not as a boolean type.
        /// </summary>
        [ORM_Field(DbType.String, 1, false, true, false, false, false)]
        public static string IsVisible = "IsVisible";
        [ORM_Field(DbType.String, 400, false, true, false, false, false)]
        public static string Description = "Description";
        /// <summary>
        /// CreatedBy and LastUpdatedBy both allow 20 characters here, while tb_Employee gives
        /// CreatedBy 50.
        /// </summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string CreatedBy = "CreatedBy";
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string CreationDate = "CreationDate";
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string LastUpdateDate = "LastUpdateDate";
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string LastUpdatedBy = "LastUpdatedBy";
        #endregion
    }
}
