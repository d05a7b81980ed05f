/*
 * Maps tb_MyRole for the ORM layer, keyed on RowID, with RoleID, RoleName and Description columns
 * plus audit columns. The class holds only static column-name strings.
 */
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    [ORM_TableAttribute("tb_MyRole", "RowID", true)]
    public class tb_MyRole
	{
		#region tb_MyRole
		public tb_MyRole() { }
        public static new string __TableName = "tb_MyRole";
        public static new string __KeyName = "RowID";
        /// <summary>
        /// As in tb_MyMenu, every flag on isid is false.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, false, false, false, false, false)]
        public static string isid = "isid";
        [ORM_FieldAttribute(DbType.String, 32, false, true, true, false, false)]
        public static string RowID = "RowID";
        [ORM_FieldAttribute(DbType.String, 20, false, true, false, false, false)]
        public static string DataSetID = "DataSetID";
        /// <summary>
        /// RoleID is 30 characters, the same as RoleID in tb_MyGroupRole, tb_MyRoleActions and
        /// tb_MyUserRoles.
        /// </summary>
        [ORM_FieldAttribute(DbType.String, 30, false, true, false, false, false)]
        public static string RoleID = "RoleID";
        [ORM_FieldAttribute(DbType.String, 100, false, true, false, false, false)]
        public static string RoleName = "RoleName";
        [ORM_FieldAttribute(DbType.String, 150, false, true, false, false, false)]
        public static string Description = "Description";
        [ORM_FieldAttribute(DbType.DateTime, 8, false, true, false, false, false)]
        public static string CreationDate = "CreationDate";
        /// <summary>
        /// CreatedBy allows 50 characters here, but LastUpdatedBy below allows only 20.
        /// </summary>
        [ORM_FieldAttribute(DbType.String, 50, false, true, false, false, false)]
        public static string CreatedBy = "CreatedBy";
        [ORM_FieldAttribute(DbType.DateTime, 8, false, true, false, false, false)]
        public static string LastUpdateDate = "LastUpdateDate";
        [ORM_FieldAttribute(DbType.String, 20, false, true, false, false, false)]
        public static string LastUpdatedBy = "LastUpdatedBy";
		#endregion
	}
}
