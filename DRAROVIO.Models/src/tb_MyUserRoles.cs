/*
 * Maps tb_MyUserRoles, whose rows link an Account to a RoleID within a DataSetID and add a
 * RoleName, an ExpireDate, a Description and creation audit columns. It is keyed on isid and holds
 * only column-name strings.
 */
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{    [ORM_TableAttribute("tb_MyUserRoles", "isid", true)]
	public class tb_MyUserRoles
	{
		#region tb_MyUserRoles
		public tb_MyUserRoles() { }
		public new static string __TableName = "tb_MyUserRoles";
		public new static string __KeyName = "isid";//主键列名
        /// <summary>
        /// isid is the key and the only column here with its third flag true.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, false, false, true, false, false)]
		public static string isid = "isid";
        [ORM_FieldAttribute(DbType.String, 20, false, true, false, false, false)]
		public static string DataSetID = "DataSetID";
        [ORM_FieldAttribute(DbType.String, 30, false, true, false, false, false)]
        public static string Account = "Account";

        [ORM_FieldAttribute(DbType.String, 30, false, true, false, false, false)]
		public static string RoleID = "RoleID";
        /// <summary>
        /// RoleName has its second flag false, unlike the other non-key columns here; it is the
        /// same setting the isid columns carry.
        /// </summary>
        [ORM_FieldAttribute(DbType.String, 30, false, false, false, false, false)]
        public static string RoleName = "RoleName";
        /// <summary>
        /// ExpireDate is a DateTime column with the value 8, like the other DateTime columns.
        /// </summary>
        [ORM_FieldAttribute(DbType.DateTime, 8, false, true, false, false, false)]
		public static string ExpireDate = "ExpireDate";
        [ORM_FieldAttribute(DbType.String, 250, false, true, false, false, false)]
        public static string Description = "Description";
        /// <summary>
        /// CreateTime and CreateUser are named differently from the CreationDate and CreatedBy
        /// columns in the other tables, so code that names audit columns must use these exact
        /// strings.
        /// </summary>
        [ORM_FieldAttribute(DbType.DateTime, 8, false, true, false, false, false)]
        public static string CreateTime = "CreateTime";
        [ORM_FieldAttribute(DbType.String, 20, false, true, false, false, false)]
        public static string CreateUser = "CreateUser";
        #endregion
    }
}
