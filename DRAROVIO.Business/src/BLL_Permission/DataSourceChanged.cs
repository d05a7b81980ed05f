using System.Data;

namespace DRAROVIO.Business.BLL_Permission
{
	/// <summary>
	/// 数据源改变事件
	/// </summary>
	public delegate void DataSourceChanged(DataTable sourceTable,ItemExtend item,DataRowState state);
}
