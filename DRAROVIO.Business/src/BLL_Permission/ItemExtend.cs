/*
 * Wraps a DataRow with display data (code, name, image index) for a permission item, and setting
 * Deleted removes the wrapped row.
 */
using System.Data;

using DRAROVIO.Models;

namespace DRAROVIO.Business.BLL_Permission
{
	public class ItemExtend
	{
		private DataRow _DataRow;
		private bool _Deleted;

		private int _ImageIndex;
		
		
		public ItemExtend()
		{
		}

		public int ImageIndex
		{
			get { return _ImageIndex;}
			set { _ImageIndex = value;}
		}

		public DataRow DataRow
		{
			get {return _DataRow;}
			set { _DataRow = value;}
		}

		private string _Code = "";
		public string Code
		{
			get{return _Code;}
			set{_Code = value;}
		}

		private string _Name = "";
		public string Name
		{
			get{return _Name;}
			set{_Name = value;}
		}

		public bool Deleted
		{
			get
			{
				return _Deleted;
			}
			set
			{
				// Any assignment to Deleted, even false, detaches the row. An Added row is removed
				// outright, so no delete is recorded. Other rows are marked Deleted, and the
				// reference is cleared so later assignments skip this block.
				if(_DataRow != null)
				{
					if(_DataRow.RowState == DataRowState.Added)
					{
						_DataRow.Table.Rows.Remove(_DataRow);
					}
					else if(_DataRow.RowState != DataRowState.Deleted)
					{
						_DataRow.Delete();
					}

					_DataRow = null;
				}

				_Deleted = value;
			}
		}

	}
}
