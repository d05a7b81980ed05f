/*
 * Business layer for ReturnBack documents, made of a header and a ReturnBacks detail table, where
 * every persistent step goes to a dalReturnBack for the logged-in user. A document is loaded with
 * GetDataByKey(key, true) or started with NewBusiness, both on _CurrentBusiness. It is saved by
 * passing the result of CreateSaveData to Update, and it is approved or unapproved by key.
 */
using System;
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;

namespace DRAROVIO.Business
{
public class bllReturnBack : bllBaseBusiness
{
	private dalReturnBack _DAL;
	public bllReturnBack()
	{
		_KeyFieldName = tb_ReturnBack.__KeyName;
		_SummaryTableName = tb_ReturnBack.__TableName;
		_WriteDataLog = false;
		_DAL = new dalReturnBack(Loginer.CurrentUser);
	}

	public override DataSet GetDataByKey(string keyValue, bool resetCurrent)
	{
		DataSet data = _DAL.GetDataByKey(keyValue);
		SetNumericDefaultValue(data);
		// With resetCurrent false the caller gets the set, and the document under edit stays in
		// _CurrentBusiness.
		if (resetCurrent)_CurrentBusiness = data;
		return data;
	}

	public override bool Delete(string keyValue)
	{
		return _DAL.Delete(keyValue);
	}

	public bool CheckNoExists(string keyValue)
	{
		return _DAL.CheckNoExists(keyValue);
	}

	public override SaveResult Update(DataSet saveData)
	{
		return _DAL.Update(saveData);
	}

	public void Approval(DataRow summaryRow)
	{
		summaryRow["AppDate"] = DateTime.Now;
		summaryRow["AppUser"] = Loginer.CurrentUser.Account;
		summaryRow["FlagApp"] = "Y";
		string keyValue = ConvertEx.ToString(summaryRow[tb_ReturnBack.__KeyName]);
		var q = new QueryApproval { KeyValue = keyValue,
									AppUser = Loginer.CurrentUser.Account,
									FlagApp = "Y" };
		_DAL.Approval(q);
	}
	public void UnApproval(DataRow summaryRow)
	{
		// Unapproval still stamps AppDate and AppUser with the current time and user. The DAL
		// receives only key, user and flag.
		summaryRow["AppDate"] = DateTime.Now;
		summaryRow["AppUser"] = Loginer.CurrentUser.Account;
		summaryRow["FlagApp"] = "N";
		string keyValue = ConvertEx.ToString(summaryRow[tb_ReturnBack.__KeyName]);
		var q = new QueryApproval { KeyValue = keyValue,
									AppUser = Loginer.CurrentUser.Account,
									FlagApp = "N" };
		_DAL.Approval(q);
	}

	public override void NewBusiness()
	{
		// Rows.Add() with no values appends a row of column defaults. It throws if
		// _CurrentBusiness was never loaded.
		DataRow newRow = _CurrentBusiness.Tables[tb_ReturnBack.__TableName].Rows.Add();
		newRow[tb_ReturnBack.__KeyName] = "*自动生成*";
		newRow[tb_ReturnBack.Period] = CommonData.Current_Period;
		newRow[tb_ReturnBack.DocDate] = DateTime.Now;
		newRow[tb_ReturnBack.CreatedBy] = Loginer.CurrentUser.Account;
		newRow[tb_ReturnBack.CreationDate] = DateTime.Now;
		newRow[tb_ReturnBack.LastUpdatedBy] = Loginer.CurrentUser.Account;
		newRow[tb_ReturnBack.LastUpdateDate] = DateTime.Now;
	}

	public override DataSet CreateSaveData(DataSet sourceData)
	{
		DataBindRow.EndEdit();
		DataSet saveData = new DataSet();
		saveData.Tables.Add(DataBinder.Copy());
		UpdateCommonFieldsValue(saveData.Tables[0]);
		// Only the ReturnBacks table is taken from sourceData. The header always comes from
		// DataBinder.
		DataTable dt = sourceData.Tables[tb_ReturnBacks.__TableName].Copy();
		if (dt != null)
		{
			UpdateCommonFieldsValue(dt);
			saveData.Tables.Add(dt);
		}
		return saveData;
	}

	public DataTable Query(QueryReturnBack P)
	{
		return _DAL.Query(P);
	}
	
	public DataSet QueryReportData(QueryReturnBack P)
	{
		return _DAL.QueryReportData(P);
	}

}
}
