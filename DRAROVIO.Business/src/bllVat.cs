/*
 * Data dictionary access for dt_Vat, combining a generic ORM bridge with a dalVat.
 */
using System.Windows.Forms;
using DRAROVIO.Common;
using DRAROVIO.DB;
using DRAROVIO.Models;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;

namespace DRAROVIO.Business
{
public class bllVat : bllBaseDataDict
{
	private dalVat _DAL;
	public bllVat()
	{
		_KeyFieldName = dt_Vat.__KeyName;
		_SummaryTableName = dt_Vat.__TableName;
		_WriteDataLog = false;
		// The ORM bridge is built from the dt_Vat model type for the current user.
		_DataDictBridge = DALFactory.CreateDalByORM(Loginer.CurrentUser, typeof(dt_Vat));
		_DAL = new dalVat(Loginer.CurrentUser);
	}
}
}
