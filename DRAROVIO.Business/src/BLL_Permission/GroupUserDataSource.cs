/*
 * Lists the user accounts linked to one group, labelled "name  (account)", and tracks adding and
 * removing those links in the group-user table. An added link is written as a row with the
 * database ID, group code and account. Deletions are applied only to a copy built when changes are
 * requested.
 */
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Models;

namespace DRAROVIO.Business.BLL_Permission
{
	public class GroupUserDataSource : DragDropDataSourceBase
	{
		public GroupUserDataSource(DataTable sourceTable, string currentGroup, bool allowRemoveDataRow) : base(sourceTable, currentGroup, allowRemoveDataRow)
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
				item.Code = row[tb_MyUser.Account].ToString();
				item.Name = row[tb_MyUser.UserName].ToString() + "  (" + item.Code + ")";
				item.DataRow = row;
				this.Add(item);
			}
		}
		#endregion
		public override int AddToListAndTable(ItemExtend item)
		{
			// A duplicate account yields -1; without row removal allowed, the item joins the list
			// but no row is written.
			if(this.Exists(item))return -1;
			if(this._AllowRemoveDataRow)
			{
				DataRow newRow = this.SourceTable.NewRow();
				newRow[tb_MyGroupUser.DataSetID] = Loginer.CurrentUser.DBID;
				newRow[tb_MyGroupUser.GroupCode] = this._PrimaryKeyValue;
				newRow[tb_MyGroupUser.Account] = item.Code;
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
					DataRow[] rows = changes.Select("GroupCode='" + this._PrimaryKeyValue  + "' and Account='" + item.Code + "'");
					if(rows.Length > 0)
					{						
						rows[0].Delete();
					}
				}
			}
			// Null when the copy has neither added nor deleted rows.
			return changes.GetChanges();
		}
	}
}
