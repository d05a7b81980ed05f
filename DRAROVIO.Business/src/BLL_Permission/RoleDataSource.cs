/*
 * Lists every role of a role table and adds new roles straight into that table, with row removal
 * always allowed. Additions are reported to the change listener and rejected when the role is
 * already listed.
 */
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Models;

namespace DRAROVIO.Business.BLL_Permission
{
	public class RoleDataSource : DragDropDataSourceBase
	{
		/// <summary>
		/// primaryKeyValue被定义为一个exe的关键列名即RoleID.
		/// </summary>
		/// <param name="sourceTable"></param>
		public RoleDataSource(DataTable sourceTable) : base(sourceTable, tb_MyRole.__KeyName, true)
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
				item.Name = row[tb_MyRole.RoleName].ToString();
				item.DataRow = row;
				this.Add(item);
			}
		}
		#endregion

		public override int AddToListAndTable(ItemExtend item)
		{
			if(this.Exists(item))return -1;
			// Each accepted role becomes a new row with the database ID, role ID and name, though
			// the item keeps its own DataRow reference unchanged.
			DataRow newRow = this.SourceTable.NewRow();
			newRow[tb_MyRole.DataSetID] = Loginer.CurrentUser.DBID;
			newRow[tb_MyRole.RoleID] = item.Code;
			newRow[tb_MyRole.RoleName] = item.Name;
			this.SourceTable.Rows.Add(newRow);
			this.NotifyChanged(item, DataRowState.Added);
			return base.Add (item);
		}
		protected override bool Exists(ItemExtend item)
		{
			UserRoleItem roleItem = item as UserRoleItem;
			foreach(ItemExtend i in this)
			{
				// Listed items are matched by Code against the incoming item's RoleID, read
				// through a UserRoleItem cast.
				if(i.Code == roleItem.RoleID)
				{
					return true;
				}
			}
			return false;
		}
	}
}
