/*
 * Keeps a list of ItemExtend entries alongside the DataTable they came from, and reports additions
 * and removals through one DataSourceChanged handler that receives the table, the item and the row
 * state. Subclasses fill the list from the table and override adding, duplicate checks and change
 * extraction. This base class adds to the list only, matches duplicates by Code and returns the
 * table's own pending changes.
 */
using System.Collections;
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Models;

namespace DRAROVIO.Business.BLL_Permission
{
	public class DragDropDataSourceBase	: ArrayList
	{
		protected DataTable						_SourceTable;
		protected string						_PrimaryKeyValue;
		protected bool							_AllowRemoveDataRow;
		protected event DataSourceChanged		_DataSourceChangedEvent;
		public DataTable SourceTable
		{
			set{_SourceTable = value;}
			get{return _SourceTable;}
		}

		#region 属性封装
		/// <summary>
		/// Holds at most one handler: add replaces whatever was stored, and remove clears it
		/// whatever handler is passed.
		/// </summary>
		public event DataSourceChanged OnDataSourceChanged
		{
			add{this._DataSourceChangedEvent = value;}
			remove{this._DataSourceChangedEvent = null;}
		}
		#endregion

		public DragDropDataSourceBase(DataTable sourceTable, string primaryKeyValue, bool allowRemoveDataRow)
		{
			this._SourceTable = sourceTable;
			this._PrimaryKeyValue = primaryKeyValue;
			this._AllowRemoveDataRow = allowRemoveDataRow;
		}

		/// <summary>
		/// 向集合中添加新项
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public virtual int AddToListAndTable(ItemExtend item)
		{
			// Listeners hear of the addition before the item enters the list; no table row is
			// written here.
			this.NotifyChanged(item, DataRowState.Added);
			return base.Add(item);
		}

		public void NotifyChanged(ItemExtend item, DataRowState state)
		{
			if(this._DataSourceChangedEvent != null)
			{	
				this._DataSourceChangedEvent(this._SourceTable, item, state);
			}
		}
		/// <summary>
		/// 要添加的项是否已经存在于集合中
		/// </summary>
		/// <param name="item"></param>
		protected virtual bool Exists(ItemExtend item)
		{
			foreach(ItemExtend i in this)
			{
				if(item.Code == i.Code)
				{
					return true;
				}
			}
			return false;
		}
		public override void Remove(object obj)
		{
			// The item leaves the list first; when row removal is allowed it is then flagged
			// Deleted and reported with DataRowState.Deleted.
			base.Remove (obj);
			ItemExtend item = obj as ItemExtend;
			if(this._AllowRemoveDataRow)
			{				
				item.Deleted = true;
				this.NotifyChanged(item, DataRowState.Deleted);
			}
		}
		/// <summary>
		/// 获取改变的数据
		/// </summary>
		/// <returns></returns>
		public virtual DataTable GetChanges()
		{
			return this._SourceTable.GetChanges();
		}
	}
}
