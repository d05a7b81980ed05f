/*
 * Maps tb_MyMenu for the ORM layer, keyed on RowID rather than isid. The static strings give
 * column names such as MenuName, ParentMenuName and FormNamespace and hold no row data.
 */
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	[ORM_TableAttribute("tb_MyMenu", "RowID", true)]
	public class tb_MyMenu
	{
		#region tb_MyMenu
		public tb_MyMenu() { }
        public static new string __TableName = "tb_MyMenu";
        public static new string __KeyName = "RowID";
        /// <summary>
        /// Every flag on this isid is false, unlike tb_MyGroup's isid, whose first flag is true.
        /// </summary>
        [ORM_Field(DbType.Int32, 4, false, false, false, false, false)]
        public static string isid = "isid";
        /// <summary>
        /// RowID has the same 32-character string definition and the same flags as the key in
        /// tb_MyGroup and tb_MyRole.
        /// </summary>
        [ORM_Field(DbType.String, 32, false, true, true, false, false)]
        public static string RowID = "RowID";
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string DataSetID = "DataSetID";
        [ORM_Field(DbType.Int32, 4, false, true, false, false, false)]
		public static string ModuleID = "ModuleID";
        /// <summary>
        /// MenuName is 50 characters, the same length as MenuName in tb_MyRoleActions.
        /// </summary>
        [ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string MenuName = "MenuName";
        [ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string ParentMenuName = "ParentMenuName";
        [ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string MenuCaption = "MenuCaption";
        /// <summary>
        /// Actions is an Int32 column, the same type as Actions in tb_MyRoleActions.
        /// </summary>
        [ORM_Field(DbType.Int32, 4, false, true, false, false, false)]
        public static string Actions = "Actions";
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string MenuType = "MenuType";//菜单或工作流节点
        [ORM_Field(DbType.String, 200, false, true, false, false, false)]
        public static string FormNamespace = "FormNamespace";
        [ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string Parameters = "Parameters";
        #endregion
    }
}
