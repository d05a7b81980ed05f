/*
 * Business layer for PlaneSI documents, made of a header and a PlaneSIs detail table, with
 * loading, saving, deleting, approval and queries passed to dalPlaneSI for the logged-in user.
 * Besides the shared load, new, save and approval flow, DoImportData fills the current document
 * from a two-table DataSet. It writes straight into _CurrentBusiness, which must already hold both
 * tables.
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
public class bllPlaneSI : bllBaseBusiness
{
	private dalPlaneSI _DAL;
	public bllPlaneSI()
	{
		_KeyFieldName = tb_PlaneSI.__KeyName;
		_SummaryTableName = tb_PlaneSI.__TableName;
		_WriteDataLog = false;
		_DAL = new dalPlaneSI(Loginer.CurrentUser);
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
		summaryRow["FlagApp"] = "Y";
		string keyValue = ConvertEx.ToString(summaryRow[tb_PlaneSI.__KeyName]);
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
		string keyValue = ConvertEx.ToString(summaryRow[tb_PlaneSI.__KeyName]);
		var q = new QueryApproval { KeyValue = keyValue,
									AppUser = Loginer.CurrentUser.Account,
									FlagApp = "N" };
		_DAL.Approval(q);
	}

	public override void NewBusiness()
	{
		DataRow newRow = _CurrentBusiness.Tables[tb_PlaneSI.__TableName].Rows.Add();
		newRow[tb_PlaneSI.__KeyName] = "*自动生成*";
		newRow[tb_PlaneSI.Period] = CommonData.Current_Period;
		newRow[tb_PlaneSI.DocDate] = DateTime.Now;
		newRow[tb_PlaneSI.CreatedBy] = Loginer.CurrentUser.Account;
		newRow[tb_PlaneSI.CreationDate] = DateTime.Now;
		newRow[tb_PlaneSI.LastUpdatedBy] = Loginer.CurrentUser.Account;
		newRow[tb_PlaneSI.LastUpdateDate] = DateTime.Now;
	}

	public override DataSet CreateSaveData(DataSet sourceData)
	{
		DataBindRow.EndEdit();
		DataSet saveData = new DataSet();
		saveData.Tables.Add(DataBinder.Copy());
		UpdateCommonFieldsValue(saveData.Tables[0]);
		// Detail rows come from the PlaneSIs table of sourceData, not from DataBinder. The header
		// copy stays at index 0.
		DataTable dt = sourceData.Tables[tb_PlaneSIs.__TableName].Copy();
		if (dt != null)
		{
			UpdateCommonFieldsValue(dt);
			saveData.Tables.Add(dt);
		}
		return saveData;
	}

	public DataTable Query(QueryPlaneSI P)
	{
		return _DAL.Query(P);
	}
	
	public DataSet QueryReportData(QueryPlaneSI P)
	{
		return _DAL.QueryReportData(P);
	}

	public DataSet GetPlaneCustomer(QueryPlaneSI P)
	{
		return _DAL.GetPlaneCustomer(P);
	}

	/// <summary>
	/// data.Tables[0] holds the plan, and only the PlaneID of its first row is read. data.Tables[1]
	/// holds one row per customer.
	/// </summary>
	public void DoImportData(DataSet data, UpdateType updateType)
	{
		DataTable dt = data.Tables[0];
		DataTable dtPlaneCustomer = data.Tables[1];
		
		DataTable dtPlaneSI = _CurrentBusiness.Tables[tb_PlaneSI.__TableName];
		DataTable dtPlaneSIs = _CurrentBusiness.Tables[tb_PlaneSIs.__TableName];

		// Only FillRow rewrites header row 0, so that mode needs an existing header row and at
		// least one row in Tables[0]. Other update types keep the header and only append details.
		// CreatedBy here is AccountName, while NewBusiness uses Account.
		if (updateType == UpdateType.FillRow)
		{
			dtPlaneSI.Rows[0][tb_PlaneSI.__KeyName] = "*自动生成*";
			dtPlaneSI.Rows[0][tb_PlaneSI.DocDate] = DateTime.Now;
			dtPlaneSI.Rows[0][tb_PlaneSI.RefPlaneID] = dt.Rows[0]["PlaneID"];
			dtPlaneSI.Rows[0][tb_PlaneSI.CreatedBy] = Loginer.CurrentUser.AccountName;
			dtPlaneSI.Rows[0][tb_PlaneSI.CreationDate] = DateTime.Now;
		}

		// Each customer row appends one detail row, with some source columns renamed: WT goes to
		// RefWT, RowID to VatRowID and ColorGUID to ColorRowID. Existing detail rows are kept, so
		// running the import twice adds the rows twice.
		foreach (DataRow row in dtPlaneCustomer.Rows)
		{
			DataRow newRow = dtPlaneSIs.Rows.Add();
			newRow[tb_PlaneSIs.CustomerCode] = row["CustomerCode"];
			newRow[tb_PlaneSIs.CustomerName] = row["CustomerName"];
			newRow[tb_PlaneSIs.VatName] = row["VatName"];
			newRow[tb_PlaneSIs.RefWT] = row["WT"];
			newRow[tb_PlaneSIs.WoolSpec] = row["WoolSpec"];
			newRow[tb_PlaneSIs.ProductCode] = row["ProductCode"];
			newRow[tb_PlaneSIs.VatRowID] = row["RowID"];
			newRow[tb_PlaneSIs.ColorRowID] = row["ColorGUID"];
			newRow[tb_PlaneSIs.CreatedBy] = Loginer.CurrentUser.AccountName;
			newRow[tb_PlaneSIs.CreationDate] = DateTime.Now;
		}
	}
}
}
