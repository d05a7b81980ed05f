/*
 * Data dictionary for dt_WoolSpec that adds a fuzzy search and a quantity lookup, both passed to
 * dalWoolSpec.
 */
using System.Windows.Forms;
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.DB;
using DRAROVIO.Models;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;

namespace DRAROVIO.Business
{
public class bllWoolSpec : bllBaseDataDict
{
	private dalWoolSpec _DAL;
	public bllWoolSpec()
	{
		_KeyFieldName = dt_WoolSpec.__KeyName;
		_SummaryTableName = dt_WoolSpec.__TableName;
		_WriteDataLog = false;
		_DataDictBridge = DALFactory.CreateDalByORM(Loginer.CurrentUser, typeof(dt_WoolSpec));
		_DAL = new dalWoolSpec(Loginer.CurrentUser);
	}

	/// <summary>
	/// 2024.03.10
	/// </summary>
	/// <param name="content"></param>
	/// <returns></returns>
	public DataTable FuzzySearch(string content, string productCode = "", string customerCode = "", string period = "", string docType = "")
	{
		// All filters except content default to empty strings. They are passed on as given, so the
		// DAL decides how empty filters behave.
		return _DAL.FuzzySearch(content, productCode, customerCode, period, docType);
	}

	public decimal GetWoolSpecQty(string period, string customerCode, string woolSpec, string productCode)
	{
		// Arguments reach the DAL in the same order: period, customer, spec, product.
		return _DAL.GetWoolSpecQty(period, customerCode, woolSpec, productCode);
	}
}
}
