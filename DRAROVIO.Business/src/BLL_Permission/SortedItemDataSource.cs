/*
 * Inherits the base list and removal reporting but loads no items from its table, accepts no
 * additions (always returning 0) and reports no changes, returning null.
 */
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Models;

namespace DRAROVIO.Business.BLL_Permission
{
	public class SortedItemDataSource : DragDropDataSourceBase
	{
		public SortedItemDataSource(DataTable sourceTable, string primaryKeyValue, bool allowRemoveDataRow) : base(sourceTable, primaryKeyValue, allowRemoveDataRow)
		{	
			this.InitDataSource(sourceTable);
		}
		#region 初始化
		private void InitDataSource(DataTable sourceTable)
		{
		}
		#endregion

		public override int AddToListAndTable(ItemExtend item)
		{
			return 0;
		}
		public override DataTable GetChanges()
		{
			return null;
		}
	}
}
