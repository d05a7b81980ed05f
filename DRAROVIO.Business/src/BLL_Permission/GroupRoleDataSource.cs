/*
 * Lists the roles linked to one group, labelled "name  (code)", and records role additions and
 * removals against the group-role table. New links become rows carrying the database ID, group
 * code and role ID. Removals are worked out on a copy of the table when changes are requested.
 */
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Models;

namespace DRAROVIO.Business.BLL_Permission
{
	public class GroupRoleDataSource	: DragDropDataSourceBase
	{
		public GroupRoleDataSource(DataTable sourceTable, string currentGroup, bool allowRemoveDataRow) : base(sourceTable, currentGroup, allowRemoveDataRow)
		{			
			this.InitDataSource(sourceTable);
		}
		#region 初始化
		private void InitDataSource(DataTable sourceTable)
		{
			ItemExtend item;
			foreach(DataRow row in sourceTable.Rows)
			{
				item = new ItemExtend();
				item.Code = row[tb_MyRole.RoleID].ToString();
				item.Name = row[tb_MyRole.RoleName].ToString() + "  (" + item.Code + ")";
				item.DataRow = row;
				this.Add(item);
			}
		}
		#endregion
		public override int AddToListAndTable(ItemExtend item)
		{
			// A role already listed by Code returns -1 and changes nothing; without row removal
			// allowed, the item joins the list but no row is written.
			if(this.Exists(item))return -1;
			if(this._AllowRemoveDataRow)
			{
				DataRow newRow = this.SourceTable.NewRow();
				newRow[tb_MyGroupRole.DataSetID] = Loginer.CurrentUser.DBID;
				newRow[tb_MyGroupRole.GroupCode] = this._PrimaryKeyValue;
				newRow[tb_MyGroupRole.RoleID] = item.Code;
				this.SourceTable.Rows.Add(newRow);
				item.DataRow = newRow;
				this.NotifyChanged(item, DataRowState.Added);
			}
				
			return base.Add (item);
		}
		public override DataTable GetChanges()
		{
			DataTable changes = this.SourceTable.Copy();
			foreach(ItemExtend item in this)
			{
				if(item.Deleted)
				{
					// The copy keeps the row states of the source, so the result holds both added
					// rows and these deletions, while the source table stays untouched.
					DataRow[] rows = changes.Select("GroupCode='" + this._PrimaryKeyValue  + "' and RoleID='" + item.Code + "'");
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
