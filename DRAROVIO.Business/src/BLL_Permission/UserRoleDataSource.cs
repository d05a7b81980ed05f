/*
 * Lists the roles held by one account, each built as a UserRoleItem from a row of the user-role
 * table, and tracks granting and revoking them. Only UserRoleItem instances can be added, and the
 * item writes its own values into the new row. Revoked roles are applied to a copy of the table,
 * matched by account and role ID.
 */
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Models;

namespace DRAROVIO.Business.BLL_Permission
{
	public class UserRoleDataSource	: DragDropDataSourceBase
	{
		public UserRoleDataSource(DataTable sourceTable, string account, bool allowRemoveDataRow) : base(sourceTable, account, allowRemoveDataRow)
		{	
			this.InitDataSource(sourceTable);
		}
		#region 初始化
		private void InitDataSource(DataTable sourceTable)
		{
			UserRoleItem item;
			foreach(DataRow row in sourceTable.Rows)
			{
				item = new UserRoleItem(row);
				this.Add(item);
			}
		}
		#endregion
		
		public override int AddToListAndTable(ItemExtend item)
		{
			if(item is UserRoleItem)
			{
				UserRoleItem roleItem = item as UserRoleItem;
				if(this.Exists(item))return -1;
				if(this._AllowRemoveDataRow)
				{
					DataRow newRow = this.SourceTable.NewRow();
					roleItem.WriteToDataRow(newRow);
					roleItem.DataRow = newRow;
					this.SourceTable.Rows.Add(newRow);
					this.NotifyChanged(item, DataRowState.Added);
				}				
				return base.Add (item);
			}
			// Any other ItemExtend type is refused with -1.
			return -1;			
		}
		/// <summary>
		/// AccountID+RoleID
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		protected override bool Exists(ItemExtend item)
		{
			UserRoleItem roleItem = item as UserRoleItem;			
			foreach(UserRoleItem i in this)
			{
				// Duplicates need both the account and the role ID to match; the same role under
				// another account counts as new.
				if(roleItem.Account == i.Account && roleItem.RoleID == i.RoleID)
				{
					return true;
				}
			}
			return false;
		}
		public override DataTable GetChanges()
		{
			DataTable changes = this.SourceTable.Copy();
			foreach(ItemExtend item in this)
			{
				if(item.Deleted)
				{
					DataRow[] rows = changes.Select("Account='" + this._PrimaryKeyValue  + "' and RoleID='" + item.Code + "'");
					if(rows.Length > 0)
					{						
						rows[0].Delete();
					}
				}
			}
			return changes.GetChanges();
		}
	}
}
