/*
 * Business layer for ST documents, made of a header and an STS detail table, with loading, saving,
 * deleting, approval and queries handed to a dalST for the logged-in user. GetDataByKey or
 * NewBusiness prepares _CurrentBusiness, CreateSaveData packs header and details, and Update
 * writes them. GetCustomerRIQty adds a quantity lookup by customer and wool spec.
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
public class bllST : bllBaseBusiness
{
	private dalST _DAL;
	public bllST()
	{
		_KeyFieldName = tb_ST.__KeyName;
		_SummaryTableName = tb_ST.__TableName;
		_WriteDataLog = false;
		_DAL = new dalST(Loginer.CurrentUser);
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
		// The header row is stamped in memory first. The DAL then receives only key, user and
		// flag, not the date.
		summaryRow["AppDate"] = DateTime.Now;
		summaryRow["AppUser"] = Loginer.CurrentUser.Account;
		summaryRow["FlagApp"] = "Y";
		string keyValue = ConvertEx.ToString(summaryRow[tb_ST.__KeyName]);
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
		string keyValue = ConvertEx.ToString(summaryRow[tb_ST.__KeyName]);
		var q = new QueryApproval { KeyValue = keyValue,
									AppUser = Loginer.CurrentUser.Account,
									FlagApp = "N" };
		_DAL.Approval(q);
	}

	/// <summary>
	/// 获取客户出库不良品明细 2024.03.02
	/// </summary>
	/// <param name="customerCode"></param>
	/// <param name="woolspec"></param>
	/// <returns></returns>
	public decimal GetCustomerRIQty(string customerCode, string woolspec)
	{
		// Returns the single decimal the DAL computes, with no rounding or defaulting here.
		return _DAL.GetCustomerRIQty(customerCode, woolspec);
	}


	public override void NewBusiness()
	{
		// A new ST header gets only the key marker, period, document date and creator fields.
		// LastUpdatedBy and LastUpdateDate are not set here.
		DataRow newRow = _CurrentBusiness.Tables[tb_ST.__TableName].Rows.Add();
		newRow[tb_ST.__KeyName] = "*自动生成*";
		newRow[tb_ST.Period] = CommonData.Current_Period;
		newRow[tb_ST.DocDate] = DateTime.Now;
		newRow[tb_ST.CreatedBy] = Loginer.CurrentUser.Account;
		newRow[tb_ST.CreationDate] = DateTime.Now;
	}

	public override DataSet CreateSaveData(DataSet sourceData)
	{
		DataBindRow.EndEdit();
		DataSet saveData = new DataSet();
		saveData.Tables.Add(DataBinder.Copy());
		UpdateCommonFieldsValue(saveData.Tables[0]);
		// sourceData must contain the STS table, because the indexer returns null for a missing
		// name and Copy then throws.
		DataTable dt = sourceData.Tables[tb_STS.__TableName].Copy();
		UpdateCommonFieldsValue(dt);
		saveData.Tables.Add(dt);
		return saveData;
	}

	public DataTable Query(QueryST P)
	{
		return _DAL.Query(P);
	}
	
	public DataSet QueryReportData(QueryST P)
	{
		return _DAL.QueryReportData(P);
	}
}
}
