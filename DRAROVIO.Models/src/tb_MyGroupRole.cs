/*
 * Maps tb_MyGroupRole, whose rows pair a GroupCode with a RoleID within a DataSetID. It is keyed
 * on isid and holds only column-name strings.
 */
using System.Data;
using DRAROVIO.Core.CodeGenerator;
namespace DRAROVIO.Models
{
    [ORM_TableAttribute("tb_MyGroupRole", "isid", false)]
    public class tb_MyGroupRole
    {
        public tb_MyGroupRole() { }
        public static new string __TableName = "tb_MyGroupRole";
        public static new string __KeyName = "isid";

        /// <summary>
        /// The third flag is true on isid, the key named in the table attribute; all other columns
        /// here leave it false.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, false, false, true, false, false)]
        public static string isid = "isid";
        [ORM_FieldAttribute(DbType.String, 20, false, true, false, false, false)]
        public static string DataSetID = "DataSetID";
        [ORM_FieldAttribute(DbType.String, 30, false, true, false, false, false)]
        public static string GroupCode = "GroupCode";
        [ORM_FieldAttribute(DbType.String, 30, false, true, false, false, false)]
        public static string RoleID = "RoleID";
    }
}
