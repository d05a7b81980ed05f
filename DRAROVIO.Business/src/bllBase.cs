/*
 * Row-level helpers shared by the business classes. One gives numeric columns a zero default. The
 * other drops rows whose key columns are all blank, either by removing them outright or by marking
 * them deleted.
 */
using System;
using System.Data;

namespace DRAROVIO.Business
{
	public class bllBase
	{
		protected void SetNumericDefaultValue(DataSet ds)
		{
			foreach(DataTable dt in ds.Tables)
			{
				// Applies the per-table overload to each table in the set.
				this.SetNumericDefaultValue(dt);
			}
		}

		protected void SetNumericDefaultValue(DataTable dt)
		{
			// The type name is matched as a substring of this comma-framed list. For example,
			// Int32 becomes "int32", which is found at index 11 and gets a zero default, while
			// String gives -1 and is left alone.
			string typeNames = ",int,int16,int32,int64,decimal,float,double,";
			foreach(DataColumn dc in dt.Columns)
			{
				if(typeNames.IndexOf(dc.DataType.Name.ToLower())>0)
				{
					// A double zero is assigned as the default.
					dc.DefaultValue = 0d;
				}
			}
		}

		/// <summary>
		/// 移除空记录
		/// </summary>
		/// <param name="dataTable"></param>
		/// <param name="checkFields">需要检查是否为空的列，比如编号列，一般为数据行的关键数据</param>
		/// <returns></returns>
		public int RemoveEmptyRow(DataTable dataTable,params string[] checkFields)
		{
			bool isEmpty = false;
			// Matching rows are collected first and changed only after the loop, because changing
			// the Rows collection while it is being enumerated throws.
			System.Collections.IList deleteList = new System.Collections.ArrayList();
			foreach(DataRow dr in dataTable.Rows)
			{
				if(dr.RowState != DataRowState.Deleted)
				{
					// A row counts as empty until one check field holds a value that is neither
					// DBNull nor an empty string. If no fields are passed, every row that is not
					// already deleted counts as empty.
					isEmpty = true;
					foreach(string field in checkFields)
					{
						if(dr[field] != System.DBNull.Value && dr[field].ToString() != "")
						{
							isEmpty = false;
							break;
						}
					}
					if(isEmpty)
					{
						deleteList.Add(dr);
					}
				}
			}
			foreach(DataRow dr in deleteList)
			{
				// Newly added rows have nothing to delete in the database, so they are removed
				// from the table. Other rows are marked Deleted so the deletion can still be
				// saved.
				if(dr.RowState == DataRowState.Added)
				{
					dataTable.Rows.Remove(dr);
				}
				else
				{
					dr.Delete();
				}
			}
			// The count includes rows that were removed as well as rows that were marked deleted.
			return deleteList.Count;
		}
	}
}
