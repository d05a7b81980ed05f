/*
 * Business layer for SO documents, made of a header and an SODetail table, with dalSO doing all
 * persistence for the logged-in user. It follows the same load, new, save and approval flow as the
 * other document classes. It also forwards lookups such as customer fuzzy search, NSO, PO and pack
 * orders and import data. Two further calls adjust dye plan state and quantities when order
 * details change.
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
public class bllSO : bllBaseBusiness
{
	private dalSO _DAL;
	public bllSO()
	{
		_KeyFieldName = tb_SO.__KeyName;
		_SummaryTableName = tb_SO.__TableName;
		_WriteDataLog = false;
		_DAL = new dalSO(Loginer.CurrentUser);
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
		// The key sent is whatever the row holds, so approving before the first save sends the
		// marker text.
		string keyValue = ConvertEx.ToString(summaryRow[tb_SO.__KeyName]);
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
		string keyValue = ConvertEx.ToString(summaryRow[tb_SO.__KeyName]);
		var q = new QueryApproval { KeyValue = keyValue,
									AppUser = Loginer.CurrentUser.Account,
									FlagApp = "N" };
		_DAL.Approval(q);
	}

	public override void NewBusiness()
	{
		// Unlike the other document types, a new SO also gets a fresh row id in f_id from
		// Globals.NewRowID(), a fixed DocSource text and Status 1, alongside the marker key.
		DataRow newRow = _CurrentBusiness.Tables[tb_SO.__TableName].Rows.Add();
		newRow[tb_SO.__KeyName] = "*自动生成*";
		newRow[tb_SO.DocSource] = "电脑端";
		newRow[tb_SO.f_id] = Globals.NewRowID();
		newRow[tb_SO.Period] = CommonData.Current_Period;
		newRow[tb_SO.DocDate] = DateTime.Now;
		newRow[tb_SO.CreatedBy] = Loginer.CurrentUser.Account;
		newRow[tb_SO.CreationDate] = DateTime.Now;
		newRow[tb_SO.LastUpdatedBy] = Loginer.CurrentUser.Account;
		newRow[tb_SO.LastUpdateDate] = DateTime.Now;
		newRow[tb_SO.Status] = 1;
	}

	public override DataSet CreateSaveData(DataSet sourceData)
	{
		DataBindRow.EndEdit();
		DataSet saveData = new DataSet();
		saveData.Tables.Add(DataBinder.Copy());
		UpdateCommonFieldsValue(saveData.Tables[0]);
		// The detail copy comes from the SODetail table of sourceData. Header edits reach the save
		// set only through DataBinder, after EndEdit.
		DataTable dt = sourceData.Tables[tb_SODetail.__TableName].Copy();
		if (dt != null)
		{
			UpdateCommonFieldsValue(dt);
			saveData.Tables.Add(dt);
		}
		return saveData;
	}

	public DataTable Report_SO(QueryReportSO P)
	{
		return _DAL.Report_SO(P);
	}

	public DataTable Query(QuerySO P)
	{
		return _DAL.Query(P);
	}
	
	public DataSet QueryReportData(QuerySO P)
	{
		return _DAL.QueryReportData(P);
	}

	public DataTable FuzzySearch(string CustomerCode)
	{
		return _DAL.FuzzySearch(CustomerCode);
	}

	/// <summary>
	/// 检查配色方案以及计划从表并更新状态 2023.11.14
	/// </summary>
	/// <param name="rowID"></param>
	public void UpdateDyePlaneStatus(string rowID)
	{
		// Only the row id is passed. The DAL decides which plan records are checked and how their
		// status changes.
		_DAL.UpdateDyePlaneStatus(rowID);
	}

	/// <summary>
	/// 当删除染包订单明细时，配色方案和计划从表的已染包数据需要进行同步处理 2023.11.16
	/// </summary>
	/// <param name="rowID"></param>
	/// <param name="qty"></param>
	/// <param name="losQty"></param>
	public void SyncUpdateDyeDetailQty(string rowID, decimal qty, decimal losQty)
	{
		// Forwards unchanged to the DAL method named SyncUpdateDeyDetailQty. qty and losQty are
		// passed as given, so the caller supplies the quantities of the deleted detail.
		_DAL.SyncUpdateDeyDetailQty(rowID, qty, losQty);
	}

	/// <summary>
	/// 2024.02.21 获取客户的所有NSO订单
	/// </summary>
	/// <param name="CustomerCode"></param>
	/// <returns></returns>
	public DataTable GetCustomerNSO(string CustomerCode)
	{
		return _DAL.GetCustomerNSO(CustomerCode);
	}

	/// <summary>
	/// 2025.05.20 从RS中读取对应的SO数据，用于导入
	/// </summary>
	/// <param name="docNo"></param>
	/// <param name="importBatchNo"></param>
	/// <returns></returns>
	public DataSet GetImportData(string docNo, string importBatchNo)
	{
		// Both the document number and the import batch number go to the DAL. It returns a whole
		// DataSet rather than one table.
		return _DAL.GetImportData(docNo, importBatchNo);
	}

	/// <summary>
	/// 2025.05.21 获取客户的所有PO订单
	/// </summary>
	public DataTable GetImportPOBySO(string customerCode)
	{
		return _DAL.GetImportPOBySO(customerCode);
	}

	/// <summary>
	/// 2025.05.21 获取客户的所有PackSO订单
	/// </summary>
	public DataTable GetImportPack(string customerCode)
	{
		// Same pattern as GetImportPOBySO, keyed only by customer code.
		return _DAL.GetImportPack(customerCode);
	}

	/// <summary>
	/// 获取相关SO订单下没有审核的关联包装SO 2025.06.27
	/// </summary>
	/// <param name="relatedOrderRowIndex"></param>
	/// <returns></returns>
	public string GetUnapprovedImportPackDocNo(string relatedOrderRowIndex) => _DAL.GetUnapprovedImportPackDocNo(relatedOrderRowIndex);
}
}
