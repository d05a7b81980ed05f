/*
 * Wraps one tb_MyUserRoles row as a list item. The row constructor copies the columns into
 * properties and sets Code and Name to the role ID and role name; WriteToDataRow copies the
 * properties back into any row. UpdateInnerDataRow writes edits into the row the item came from,
 * so that table sees changes only after it is called.
 */
using System;
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Models;

namespace DRAROVIO.Business.BLL_Permission
{
    /// <summary>
    /// 用户的一个角色（tb_MyUserRoles的一行），Code/Name为角色编号和名称
    /// </summary>
    public class UserRoleItem : ItemExtend
    {
        public UserRoleItem() { }

        public UserRoleItem(DataRow row)
        {
            this.DataRow = row;
            Account = ConvertEx.ToString(row[tb_MyUserRoles.Account]);
            RoleID = ConvertEx.ToString(row[tb_MyUserRoles.RoleID]);
            // RoleName is read only when the table has that column; otherwise the name is empty,
            // and so is Name.
            RoleName = row.Table.Columns.Contains(tb_MyUserRoles.RoleName) ? ConvertEx.ToString(row[tb_MyUserRoles.RoleName]) : "";
            DataSetID = ConvertEx.ToString(row[tb_MyUserRoles.DataSetID]);
            ExpireDate = ConvertEx.ToDateTimeEx(row[tb_MyUserRoles.ExpireDate]);
            Description = ConvertEx.ToString(row[tb_MyUserRoles.Description]);
            CreateUser = ConvertEx.ToString(row[tb_MyUserRoles.CreateUser]);
            CreateTime = ConvertEx.ToDateTimeEx(row[tb_MyUserRoles.CreateTime]);
            Code = RoleID;
            Name = RoleName;
        }

        public string Account { get; set; }
        public string RoleID { get; set; }
        public string RoleName { get; set; }
        public DateTime ExpireDate { get; set; }
        public string DataSetID { get; set; }
        public string CreateUser { get; set; }
        public DateTime CreateTime { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// 把角色的数据写入一行
        /// </summary>
        public void WriteToDataRow(DataRow row)
        {
            row[tb_MyUserRoles.Account] = Account;
            row[tb_MyUserRoles.RoleID] = RoleID;
            // This uses the same optional-column rule as the constructor, so items move between
            // tables with and without RoleName. Code and Name are never written, so editing them
            // does not change the row.
            if (row.Table.Columns.Contains(tb_MyUserRoles.RoleName)) row[tb_MyUserRoles.RoleName] = RoleName;
            row[tb_MyUserRoles.DataSetID] = DataSetID;
            row[tb_MyUserRoles.ExpireDate] = ExpireDate;
            row[tb_MyUserRoles.Description] = Description;
            row[tb_MyUserRoles.CreateUser] = CreateUser;
            row[tb_MyUserRoles.CreateTime] = CreateTime;
        }

        /// <summary>
        /// 把编辑后的数据写回所属的行
        /// </summary>
        public void UpdateInnerDataRow()
        {
            // Items made with the parameterless constructor have no DataRow, so for them this does
            // nothing.
            if (this.DataRow != null) WriteToDataRow(this.DataRow);
        }
    }
}
