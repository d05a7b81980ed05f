/*
 * Business layer for Transfer documents, made of a header and a Transfers detail table, with
 * dalTransfer doing the database work for the logged-in user. It follows the same load, new, save
 * and approval cycle as the other document classes. Report_Transfer, Query and QueryReportData
 * pass their query objects straight through and return the DAL results unchanged.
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
public class bllTransfer : bllBaseBusiness
{
	private dalTransfer _DAL;
	public bllTransfer()
	{
		_KeyFieldName = tb_Transfer.__KeyName;
		_SummaryTableName = tb_Transfer.__TableName;
		_WriteDataLog = false;
		_DAL = new dalTransfer(Loginer.CurrentUser);
	}

	public override DataSet GetDataByKey(string keyValue, bool resetCurrent)
	{
		DataSet data = _DAL.GetDataByKey(keyValue);
		SetNumericDefaultValue(data);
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
		// FlagApp is the text Y here and N in UnApproval. The same values go to the DAL inside
		// QueryApproval.
		summaryRow["FlagApp"] = "Y";
		string keyValue = ConvertEx.ToString(summaryRow[tb_Transfer.__KeyName]);
		var q = new QueryApproval { KeyValue = keyValue,
									AppUser = Loginer.CurrentUser.Account,
									FlagApp = "Y" };
		_DAL.Approval(q);
	}
	public void UnApproval(DataRow summaryRow)
	{
		summaryRow["AppDate"] = DateTime.Now;
		summaryRow["AppUser"] = Loginer.CurrentUser.Account;
		summaryRow["FlagApp"] = "N";
		string keyValue = ConvertEx.ToString(summaryRow[tb_Transfer.__KeyName]);
		var q = new QueryApproval { KeyValue = keyValue,
									AppUser = Loginer.CurrentUser.Account,
									FlagApp = "N" };
		_DAL.Approval(q);
	}

	public override void NewBusiness()
	{
		DataRow newRow = _CurrentBusiness.Tables[tb_Transfer.__TableName].Rows.Add();
		newRow[tb_Transfer.__KeyName] = "*自动生成*";
		newRow[tb_Transfer.Period] = CommonData.Current_Period;
		newRow[tb_Transfer.DocDate] = DateTime.Now;
		// DocType starts at 1. Any other type has to be set on the row after this call.
		newRow[tb_Transfer.DocType] = 1;
		newRow[tb_Transfer.CreatedBy] = Loginer.CurrentUser.Account;
		newRow[tb_Transfer.CreationDate] = DateTime.Now;
		newRow[tb_Transfer.LastUpdatedBy] = Loginer.CurrentUser.Account;
		newRow[tb_Transfer.LastUpdateDate] = DateTime.Now;
	}

	public DataTable Report_Transfer(QueryReportTransfer P)
	{
		return _DAL.Report_Transfer(P);
	}

	public override DataSet CreateSaveData(DataSet sourceData)
	{
		// EndEdit commits pending edits of the bound header row so the DataBinder copy includes
		// them. The Transfers copy then follows it as the second table.
		DataBindRow.EndEdit();
		DataSet saveData = new DataSet();
		saveData.Tables.Add(DataBinder.Copy());
		UpdateCommonFieldsValue(saveData.Tables[0]);
		DataTable dt = sourceData.Tables[tb_Transfers.__TableName].Copy();
		if (dt != null)
		{
			UpdateCommonFieldsValue(dt);
			saveData.Tables.Add(dt);
		}
		return saveData;
	}

	public DataTable Query(QueryTransfer P)
	{
		return _DAL.Query(P);
	}

	
	public DataSet QueryReportData(QueryTransfer P)
	{
		return _DAL.QueryReportData(P);
	}

}
}
