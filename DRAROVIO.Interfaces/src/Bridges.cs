/*
 * Declares the contracts the client layers use to reach data access: data dictionaries, business
 * documents, users, permissions, logs, messages, configuration, attachments and paged or advanced
 * search. Most reads return ADO.NET DataTable or DataSet objects, so the row shape is not fixed by
 * these signatures. IBridge_DataDict and IBridgeBase_Business share key-based reads, Delete and
 * CheckNoExists. They differ in what a read returns: one table for a dictionary record, a DataSet
 * for a document.
 */
using System;
using System.Data;
using DRAROVIO.Core;

namespace DRAROVIO.Interfaces
{
    /// <summary>
    /// 数据字典的基本桥接：读取和保存
    /// </summary>
    public interface IBridgeBase_DataDict
    {
        DataTable GetSummaryData();
        /// <summary>
        /// Saves a whole DataSet at once and reports only success or failure; IBridge_DataDict adds
        /// UpdateEx, which returns a SaveResultEx instead.
        /// </summary>
        bool Update(DataSet data);
    }

    /// <summary>
    /// 数据字典的桥接，由dalBaseDataDict实现
    /// </summary>
    public interface IBridge_DataDict : IBridgeBase_DataDict
    {
        SaveResultEx UpdateEx(DataSet data);
        /// <summary>
        /// A read-only property apart from the save calls, so a caller reads it in a separate step
        /// rather than from Update's bool.
        /// </summary>
        string LastGeneratedKey { get; }
        DataTable GetDataByKey(string keyValue);
        DataTable GetLookupData();
        DataTable GetDataDictByTableName(string tableName);
        bool Delete(string keyValue);
        bool CheckNoExists(string keyValue);
        DateTime GetServerTime();
    }

    /// <summary>
    /// 业务单据的基本桥接：各单据的桥接接口（IBridge_单据）在此之上加自己的查询
    /// </summary>
    public interface IBridgeBase_Business
    {
        DataSet GetDataByKey(string keyValue);
        bool Delete(string keyValue);
        bool CheckNoExists(string keyValue);
        /// <summary>
        /// Unlike the dictionary Update, this returns a SaveResult instead of a bool.
        /// </summary>
        SaveResult Update(DataSet saveData);
        void ApprovalBusiness(QueryApproval P);
        DataSet QueryReportData(QueryBusinessBase P);
    }

    /// <summary>
    /// 用户登录、登出
    /// </summary>
    public interface IBridge_User
    {
        DataTable Login(LoginUser loginUser);
        void Logout(LoginUser loginUser);
    }

    /// <summary>
    /// 公共数据（升级程序的上传）
    /// </summary>
    public interface IBridge_CommonData
    {
        bool UploadUpgrader(string upgraderName, byte[] body, string version, DateTime uploadTime, string user);
    }

    public interface IBridge_DataFieldConfig
    {
        DataTable GetConfig(string configName);
        /// <summary>
        /// An overload that adds an account, so a configuration can be asked for with or without
        /// one.
        /// </summary>
        DataTable GetConfig(string account, string configName);
    }

    public interface IBridge_EditLogHistory
    {
        bool SaveLog(DataSet dsLogData);
        string[] GetTracedFields(string tableName);
        /// <summary>
        /// Filters by user, table, record key and a from-to date range.
        /// </summary>
        DataSet SearchLog(string logUser, string tableName, string keyValue, DateTime dateFrom, DateTime dateTo);
    }

    public interface IBridge_FieldNameDefs
    {
        DataTable Search(string TableName, string FieldName, string DisplayName);
        DataTable GetFields(string databaseName, string tableName);
        DataTable SyncTable(string DB, string tableName);
        DataTable GetDataBaseList();
        DataTable GetTableNames(string DBName);
        DataTable GetTableFields(string DatasetDB, string DBName, string tableName);
    }

    public interface IBridge_Log
    {
        /// <summary>
        /// Record IDs arrive packed in one string rather than an array, and the result is an int,
        /// not a bool.
        /// </summary>
        int DeleteOperateLog(string isids);
        int DeleteLoginLog(string isids);
        DataTable QueryLoginLog(string loginType, string loginUser, string loginIP, string loginMAC, DateTime LoginD1, DateTime LoginD2);
        DataTable QueryOperateLog(string Content, DateTime Date1, DateTime Date2, string OperateType, string User);
        void WriteLog(object content);
    }

    public interface IBridge_MessageCenter
    {
        DataTable GetMessage(string account);
        void MakeRead(string messageID, string account);
        void SendMessage(string message, int accountGroupType, string accountOrGroup);
        DataTable GetMessageTopDays(int days);
        string GetBroadcastMessage();
        void Broadcast(string message, string messageType);
        DataTable GetBroadcast();
        bool DeleteMessage(string messageId);
        bool DeleteBroadcast(int isid);
    }

    public interface IBridge_Permission
    {
        DataTable GetModuleData();
        DataTable GetFormTagName();
        bool Init();
        DataSet GetRoleOwners(string roleID);
        DataTable GetRoleAction(string roleID);
        DataTable GetActionData();
        DataTable GetMenuData();
        DataTable GetMenuPicker();
        DataTable GetRoleData();
        int GetUserActions(string account, string menuName);
        DataTable GetUserActionsList(string account);
        bool IsExistsAction(int actionValue);
        bool IsExistsRole(string roleID);
    }

    public interface IBridge_CustomModule
    {
        DataTable GetCustomAction(string Account);
        DataTable GetRowIndexAOrderID(string Account);
        bool Exist(string Account, string FormFullName, string MenuName);
        bool Delete(string Account, string FormFullName, string MenuName);
    }

    public interface IBridge_AttachFile
    {
        DataTable GetData(string docID);
    }

    /// <summary>
    /// Declares no members, so any class can implement it without adding code.
    /// </summary>
    public interface IBridge_UserGroup
    {
    }

    public interface IBridge_UserRole
    {
        bool DeleteUserRole(string account, string roleID);
    }

    /// <summary>
    /// 单据附件的存储
    /// </summary>
    public interface IAttachmentStorage
    {
        /// <summary>
        /// Settable, so a caller can hand over or replace the whole attachment table; the other
        /// members work on single files named by string.
        /// </summary>
        DataTable AttachmentStorage { get; set; }
        void AddFile(string fileFullName);
        void DeleteAll();
        void DeleteFile(string fileName);
        bool Exists(string fileName);
        byte[] GetFile(string fileName);
        void Save();
        void SaveAs(string fileName);
    }

    /// <summary>
    /// 显示加载进度的消息
    /// </summary>
    public interface IMsg
    {
        void UpdateMessage(string msg);
    }

    /// <summary>
    /// 分页查询的数据缓存
    /// </summary>
    public interface IMyPageDataCache
    {
    }

    /// <summary>
    /// 支持高级查询的业务对象
    /// </summary>
    public interface ISupportAdvancedSearch
    {
        object AdvancedSearch(string where);
    }

    /// <summary>
    /// 支持分页查询的业务对象
    /// </summary>
    public interface ISupportPageSearch
    {
        /// <summary>
        /// Page number and page size are passed apart from the conditions; the page count comes
        /// only through TotalPages, not with the returned table.
        /// </summary>
        DataTable QueryByPage(object[] conditions, int pageNo, int pageSize);
        int TotalPages { get; }
    }
}

namespace DRAROVIO.Interfaces.Bridge
{
    using System.Data;

    /// <summary>
    /// Lives in the nested DRAROVIO.Interfaces.Bridge namespace, so callers must import that
    /// namespace, not just DRAROVIO.Interfaces.
    /// </summary>
    public interface IBridge_DocNoRule
    {
        DataTable Search(string DocCode);
        /// <summary>
        /// Checks by document code; the Ex suffix sets it apart from the key-based CheckNoExists in
        /// the other bridges.
        /// </summary>
        bool CheckNoExistsEx(string docCode);
    }
}
