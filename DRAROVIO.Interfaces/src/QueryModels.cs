/*
 * Plain serializable parameter and result classes for business document queries, approval,
 * customer dye sync and saves; none of them holds any logic. Every query class derives from the
 * empty QueryBusinessBase, so one parameter of that type can accept any of them. The Serializable
 * attribute marks them for runtime serialization. Their DateTime properties are value types, so a
 * date that is never set holds DateTime.MinValue rather than null. Their string properties default
 * to null.
 */
using System;

namespace DRAROVIO.Interfaces
{
    /// <summary>
    /// 业务单据查询条件的基类
    /// </summary>
    [Serializable]
    public class QueryBusinessBase
    {
    }

    /// <summary>
    /// 单据审核的参数
    /// </summary>
    [Serializable]
    public class QueryApproval
    {
        /// <summary>
        /// These four values are plain settable properties with no validation, so a null key, an
        /// empty user or an unset AppDate (DateTime.MinValue) reaches the receiver unchanged.
        /// </summary>
        public string KeyValue { get; set; }
        public string AppUser { get; set; }
        public string FlagApp { get; set; }
        public DateTime AppDate { get; set; }
    }

    /// <summary>
    /// QuerySO, QueryPO, QueryFinance, QueryInventory and QueryReturnBack have the same four
    /// properties but are separate types with no shared members, so a change to one is not carried
    /// over to the others.
    /// </summary>
    [Serializable]
    public class QuerySO : QueryBusinessBase
    {
        public string DocNo { get; set; }
        /// <summary>
        /// The range is two independent values, and nothing here requires FromDocDate to be earlier
        /// than EndDocDate.
        /// </summary>
        public DateTime FromDocDate { get; set; }
        public DateTime EndDocDate { get; set; }
        public string CustomerCode { get; set; }
    }

    [Serializable]
    public class QueryPO : QueryBusinessBase
    {
        public string DocNo { get; set; }
        public DateTime FromDocDate { get; set; }
        public DateTime EndDocDate { get; set; }
        public string CustomerCode { get; set; }
    }

    [Serializable]
    public class QueryFinance : QueryBusinessBase
    {
        public string DocNo { get; set; }
        public DateTime FromDocDate { get; set; }
        public DateTime EndDocDate { get; set; }
        public string CustomerCode { get; set; }
    }

    [Serializable]
    public class QueryInventory : QueryBusinessBase
    {
        public string DocNo { get; set; }
        public DateTime FromDocDate { get; set; }
        public DateTime EndDocDate { get; set; }
        public string CustomerCode { get; set; }
    }

    [Serializable]
    public class QueryReturnBack : QueryBusinessBase
    {
        public string DocNo { get; set; }
        public DateTime FromDocDate { get; set; }
        public DateTime EndDocDate { get; set; }
        public string CustomerCode { get; set; }
    }

    [Serializable]
    public class QueryDyeSI : QueryBusinessBase
    {
        /// <summary>
        /// QueryDyeSI and QueryTransfer have no CustomerCode and keep only the document number and
        /// the date range.
        /// </summary>
        public string DocNo { get; set; }
        public DateTime FromDocDate { get; set; }
        public DateTime EndDocDate { get; set; }
    }

    [Serializable]
    public class QueryTransfer : QueryBusinessBase
    {
        public string DocNo { get; set; }
        public DateTime FromDocDate { get; set; }
        public DateTime EndDocDate { get; set; }
    }

    [Serializable]
    public class QueryST : QueryBusinessBase
    {
        /// <summary>
        /// QueryST filters by the date range alone and has no document number.
        /// </summary>
        public DateTime FromDocDate { get; set; }
        public DateTime EndDocDate { get; set; }
    }

    [Serializable]
    public class QueryPlaneSI : QueryBusinessBase
    {
        public string DocNo { get; set; }
        public DateTime FromDocDate { get; set; }
        public DateTime EndDocDate { get; set; }
        /// <summary>
        /// Besides the number and the dates, two string filters are passed through as given,
        /// including null or empty.
        /// </summary>
        public string RefPlaneID { get; set; }
        public string WorkType { get; set; }
    }

    [Serializable]
    public class QueryDyePlaneNew : QueryBusinessBase
    {
        public string PlaneID { get; set; }
        public DateTime FromDocDate { get; set; }
        public DateTime EndDocDate { get; set; }
    }

    [Serializable]
    public class QueryCustomerColor : QueryBusinessBase
    {
        public string ColorID { get; set; }
        public string CustomerCode { get; set; }
    }

    [Serializable]
    public class Querycustomer_order : QueryBusinessBase
    {
        /// <summary>
        /// Querycustomer_order uses its own names, including the lower-case f_ prefixed ones, so
        /// anything that reads criteria by property name must use these names exactly.
        /// </summary>
        public DateTime Start_order_date { get; set; }
        public DateTime End_order_date { get; set; }
        public string f_order_code { get; set; }
        public string f_customer_code { get; set; }
    }

    [Serializable]
    public class QueryReportSO : QueryBusinessBase
    {
        /// <summary>
        /// The report criteria use StartDate and EndDate instead of FromDocDate and EndDocDate.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string CustomerCode { get; set; }
        public string Spec { get; set; }
    }

    [Serializable]
    public class QueryReportPO : QueryBusinessBase
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// The customer property here is named CutomerCode, not CustomerCode as in QueryReportSO,
        /// and callers must use it as it stands.
        /// </summary>
        public string CutomerCode { get; set; }
        public string WoolSpec { get; set; }
    }

    [Serializable]
    public class QueryReportTransfer : QueryBusinessBase
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// QueryReportTransfer takes two customer codes, CustomerF and CustomerT, instead of one.
        /// </summary>
        public string CustomerF { get; set; }
        public string CustomerT { get; set; }
        public string WoolSpec { get; set; }
    }

    /// <summary>
    /// 同步客户染色回执的参数
    /// </summary>
    [Serializable]
    public class SyncCustomerDyeRI
    {
        /// <summary>
        /// isid is a 64-bit integer, unlike the string keys elsewhere in these classes, and Qty is
        /// decimal so fractional quantities stay exact.
        /// </summary>
        public long isid { get; set; }
        public string BatchNo { get; set; }
        public string ContactNo { get; set; }
        public string CustomerCode { get; set; }
        public string VatName { get; set; }
        public string WoolSpec { get; set; }
        public string Color { get; set; }
        public string ColorRowID { get; set; }
        public string ColorID { get; set; }
        public decimal Qty { get; set; }
        public string Remark { get; set; }
        public string ProductCode { get; set; }
    }

    /// <summary>
    /// 业务单据保存的结果
    /// </summary>
    [Serializable]
    public class SaveResult
    {
        /// <summary>
        /// Success and DocNo are independent settable values, and nothing here ties a non-empty
        /// DocNo to Success being true.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 保存后的单据号（主表主键）
        /// </summary>
        public string DocNo { get; set; }
    }

    /// <summary>
    /// 数据字典保存的结果
    /// </summary>
    [Serializable]
    public class SaveResultEx
    {
        /// <summary>
        /// Mirrors SaveResult for dictionary data, and GeneratedKey stays null unless the producer
        /// sets it.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 保存时生成的主键
        /// </summary>
        public string GeneratedKey { get; set; }
    }
}
