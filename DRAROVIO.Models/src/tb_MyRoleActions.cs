/*
 * Maps tb_MyRoleActions, whose rows link a RoleID and a MenuName within a DataSetID to an Int32
 * Actions value. It is keyed on isid and holds only column-name strings.
 */
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{    [ORM_TableAttribute("tb_MyRoleActions", "isid", true)]
	public class tb_MyRoleActions
	{
		#region tb_MyRoleActions
		public tb_MyRoleActions() { }
		public new static string __TableName = "tb_MyRoleActions";
		public new static string __KeyName = "isid";//主键列名
        /// <summary>
        /// The third flag is true on isid, the key named in the table attribute.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, false, false, true, false, false)]
        public static string isid = "isid";
        [ORM_FieldAttribute(DbType.String, 20, false, true, false, false, false)]
		public static string DataSetID = "DataSetID";
        [ORM_FieldAttribute(DbType.String, 30, false, true, false, false, false)]
        public static string RoleID = "RoleID";
        [ORM_FieldAttribute(DbType.String, 50, false, true, false, false, false)]
        public static string MenuName = "MenuName";
        [ORM_FieldAttribute(DbType.Int32, 4, false, true, false, false, false)]
        public static string Actions = "Actions";
        #endregion
    }
}
