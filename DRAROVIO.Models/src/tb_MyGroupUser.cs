/*
 * Maps tb_MyGroupUser, whose rows pair a GroupCode with an Account within a DataSetID. It is keyed
 * on isid and holds only column-name strings.
 */
using System.Data;
using DRAROVIO.Core.CodeGenerator;
namespace DRAROVIO.Models
{
    [ORM_TableAttribute("tb_MyGroupUser", "isid", false)]
	public class tb_MyGroupUser
	{
		#region tb_MyGroupUser
		public tb_MyGroupUser() { }
		public static new string __TableName = "tb_MyGroupUser";
		public static new string __KeyName = "isid";

        /// <summary>
        /// isid carries the same flags as the isid key in tb_MyGroupRole.
        /// </summary>
        [ORM_FieldAttribute( DbType.Int32, 4, false, false, true, false, false)]
        public static string isid = "isid";
        [ORM_FieldAttribute( DbType.String, 20, false, true, false, false, false)]
		public static string DataSetID = "DataSetID";
        [ORM_FieldAttribute( DbType.String, 30, false, true, false, false, false)]
        public static string GroupCode = "GroupCode";
        [ORM_FieldAttribute( DbType.String, 30, false, true, false, false, false)]
		public static string Account = "Account";
        #endregion
    }
}
