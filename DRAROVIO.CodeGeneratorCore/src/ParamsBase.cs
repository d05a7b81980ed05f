/*
 * Parameter containers for generating business-logic layer classes. The base class holds naming,
 * namespace, search and bridging options shared by all generated business classes.
 * Params4BusinessBLL adds master/detail settings and a WCF interface name, while
 * Params4DataDictBLL adds nothing. String and array fields start as empty values, so consumers can
 * read or iterate them without null checks until a setter assigns null.
 */
using System.Collections.Generic;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// Each option is a plain get/set pair with no validation; whatever a setter receives,
    /// including null, is returned unchanged.
    /// </summary>
    public class ParamsBaseBLL
    {
        //搜索表的相关字段
        protected List<SearchFunctionItem> _SearchFunctionItems;
        protected string _ConcretelyName = "";
        protected string _BLL_Name = "";
        protected string _DAL_Name = "";
        protected string _ORM_Name = "";
        protected string _BLL_Namespace = "";
        /// <summary>
        /// Starts as an empty array so a generator looping over the namespaces emits nothing by
        /// default.
        /// </summary>
        protected string[] _UsingNamespace = new string[0];
        private bool _IsSupportBridge = false;
        /// <summary>
        /// Stored as a plain int with no range enforced here.
        /// </summary>
        private int _BridgeTypes = 0;
        private bool _IsMultiBridge = false;
        private bool _IsAllowDataOperateLog = false;
        public ParamsBaseBLL()
        {
            // The search-item list is created empty in the constructor, so it is non-null unless
            // replaced through the setter.
            _SearchFunctionItems = new List<SearchFunctionItem>();
        }

        public string ConcretelyName
        {
            get { return _ConcretelyName; }
            set { _ConcretelyName = value; }
        }
        public string BLL_Name
        {
            get { return _BLL_Name; }
            set { _BLL_Name = value; }
        }
        public string DAL_Name
        {
            get { return _DAL_Name; }
            set { _DAL_Name = value; }
        }
        public string ORM_Name
        {
            get { return _ORM_Name; }
            set { _ORM_Name = value; }
        }

        public string BLL_Namespace
        {
            get { return _BLL_Namespace; }
            set { _BLL_Namespace = value; }
        }

        public string[] UsingNamespace
        {
            get { return _UsingNamespace; }
            set { _UsingNamespace = value; }
        }

        public List<SearchFunctionItem> SearchFunctionItems
        {
            get { return _SearchFunctionItems; }
            set { _SearchFunctionItems = value; }
        }

        /// <summary>
        /// 业务对象是否支持快速加载方式
        /// </summary>
        public bool IsSupportBridge
        {
            get { return _IsSupportBridge; }
            set { _IsSupportBridge = value; }
        }

        /// <summary>
        /// 快速加载的类别
        /// </summary>
        public int BridgeTypes
        {
            get { return _BridgeTypes; }
            set { _BridgeTypes = value; }
        }

        /// <summary>
        /// 是否支持组合式桥接
        /// </summary>
        public bool IsMultiBridge
        {
            get { return _IsMultiBridge; }
            set { _IsMultiBridge = value; }
        }

        /// <summary>
        /// 是否有数据操作关联日志
        /// </summary>
        public bool IsAllowDataOperateLog
        {
            get { return _IsAllowDataOperateLog; }
            set { _IsAllowDataOperateLog = value; }
        }
    }

    public class Params4BusinessBLL : ParamsBaseBLL
    {
        //明显区分Master,Detail,Bindling
        private string[] _DetailTableNames = null;

        private bool _SetMasterRowDefaultValue = false;
        public Params4BusinessBLL()
        {
            // Starts empty rather than null, so a master-only business object has zero detail
            // tables.
            _DetailTableNames = new string[0];
        }

        public string[] DetailTableNames
        {
            get { return _DetailTableNames; }
            set { _DetailTableNames = value; }
        }

        public bool SetMasterRowDefaultValue
        {
            get { return _SetMasterRowDefaultValue; }
            set { _SetMasterRowDefaultValue = value; }
        }

        /// <summary>
        /// An auto-property with no initializer, so unlike the string fields above it defaults to
        /// null.
        /// </summary>
        public string WcfInterfaceName { get; set; }
    }

    /// <summary>
    /// Adds no members; it only gives dictionary business classes their own parameter type,
    /// separate from Params4BusinessBLL.
    /// </summary>
    public class Params4DataDictBLL : ParamsBaseBLL
    {
        public Params4DataDictBLL()
        { }
    }
}
