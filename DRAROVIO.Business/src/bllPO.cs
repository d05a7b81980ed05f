/*
 * Business layer for PO documents, made of a PO header and a PODetail table, where every database
 * step goes to a dalPO created for the logged-in user. A form loads a document with GetDataByKey
 * or starts one with NewBusiness, which both work on _CurrentBusiness. After editing,
 * CreateSaveData builds the save set and Update writes it. Approval and UnApproval change the
 * shown row and also send the flag through the DAL.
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
public class bllPO : bllBaseBusiness
{
	private dalPO _DAL;
	public bllPO()
	{
		_KeyFieldName = tb_PO.__KeyName;
		_SummaryTableName = tb_PO.__TableName;
		_WriteDataLog = false;
		_DAL = new dalPO(Loginer.CurrentUser);
	}

	public override DataSet GetDataByKey(string keyValue, bool resetCurrent)
	{
		DataSet data = _DAL.GetDataByKey(keyValue);
		SetNumericDefaultValue(data);
		// Only a true resetCurrent replaces _CurrentBusiness. With false the caller gets the
		// loaded set while the document under edit stays in place.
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

	public DataTable GetImportData(string customerCode)
	{
		return _DAL.GetImportData(customerCode);
	}
	
	
	public override SaveResult Update(DataSet saveData)
	{
		return _DAL.Update(saveData);
	}

	public void Approval(DataRow summaryRow)
	{
		// The row is stamped before the DAL call, so the form shows the new state at once. If
		// _DAL.Approval throws, the row keeps these values.
		summaryRow["AppDate"] = DateTime.Now;
		summaryRow["AppUser"] = Loginer.CurrentUser.Account;
		summaryRow["FlagApp"] = "Y";
		string keyValue = ConvertEx.ToString(summaryRow[tb_PO.__KeyName]);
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
		string keyValue = ConvertEx.ToString(summaryRow[tb_PO.__KeyName]);
		var q = new QueryApproval { KeyValue = keyValue,
									AppUser = Loginer.CurrentUser.Account,
									FlagApp = "N" };
		_DAL.Approval(q);
	}

	public override void NewBusiness()
	{
		DataRow newRow = _CurrentBusiness.Tables[tb_PO.__TableName].Rows.Add();
		// The key gets a fixed marker text until the save assigns a real number. POType starts at
		// 1.
		newRow[tb_PO.__KeyName] = "*自动生成*";
		newRow[tb_PO.Period] = CommonData.Current_Period;
		newRow[tb_PO.DocDate] = DateTime.Now;
		newRow[tb_PO.POType] = 1;
		newRow[tb_PO.CreatedBy] = Loginer.CurrentUser.Account;
		newRow[tb_PO.CreationDate] = DateTime.Now;
		newRow[tb_PO.LastUpdatedBy] = Loginer.CurrentUser.Account;
		newRow[tb_PO.LastUpdateDate] = DateTime.Now;
	}

	public override DataSet CreateSaveData(DataSet sourceData)
	{
		// EndEdit commits pending edits of the bound header row so the DataBinder copy includes
		// them. The result holds the header copy at index 0 and the PODetail copy after it.
		DataBindRow.EndEdit();
		DataSet saveData = new DataSet();
		saveData.Tables.Add(DataBinder.Copy());
		UpdateCommonFieldsValue(saveData.Tables[0]);
		DataTable dt = sourceData.Tables[tb_PODetail.__TableName].Copy();
		if (dt != null)
		{
			UpdateCommonFieldsValue(dt);
			saveData.Tables.Add(dt);
		}
		return saveData;
	}

	public DataTable Report_PODetail(QueryReportPO P)
	{
		return _DAL.Report_PODetail(P);
	}

	public DataTable Query(QueryPO P)
	{
		return _DAL.Query(P);
	}
	
	public DataSet QueryReportData(QueryPO P)
	{
		return _DAL.QueryReportData(P);
	}
	
	public DataTable GetReportData(string docNo)
	{
		return _DAL.GetReportData(docNo);
	}
}
}
