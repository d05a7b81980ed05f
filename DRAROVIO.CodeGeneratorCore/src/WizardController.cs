/*
 * Holds everything a code-generation wizard collects about a master table and an optional detail
 * table, for the generators to read. The constructor creates the search, validation and component
 * lists. The search and validation lists have only getters, so callers fill these same instances,
 * while the component lists can be replaced. GetDocNoFieldName and HasColumnConfig query a table
 * in the ORMTools mapping layout by its column names. Detail-table support is switched on by
 * TableViewNameDetail alone, through HasBusinessDetail.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DRAROVIO.CodeGeneratorCore
{
	/// <summary>
	/// WizardController ORM设计器的设计器功能控制器.
	/// </summary>
	public class WizardController:IWizard
	{
        /// <summary>
        /// Per-field component settings for the master and detail tables. Only items flagged
        /// IsGenerateComponent count toward the component totals and toward IsExists.
        /// </summary>
        List<GenerateComponentConfigItem> _FieldItemsMaster;
        List<GenerateComponentConfigItem> _FieldItemsDetail;
        List<SearchFunctionItem> _SearchFunction;//查询功能条件列表
        List<ValidateItem> _ValidateItems;
        List<ValidateItem> _ValidateDetailItems;
        /// <summary>
        /// All five lists are created here, so readers such as GenerateModelInstance can iterate
        /// SearchFunction without a null check.
        /// </summary>
        public WizardController(){
            _SearchFunction = new List<SearchFunctionItem>();
            _ValidateItems = new List<ValidateItem>();
            _ValidateDetailItems = new List<ValidateItem>();

            _FieldItemsMaster = new List<GenerateComponentConfigItem>();
            _FieldItemsDetail = new List<GenerateComponentConfigItem>();

        }
        /// <summary>
        /// These two start as empty strings, whereas string fields below such as _Database and
        /// _ConcreteName start null until set.
        /// </summary>
        public string FormNamespace { get; set; } = string.Empty;
        public string FormName { get; set; } = string.Empty;
        bool _IsGeneratedORM;
        bool _IsMasterTable;
        bool _IsConcurrentSupport;
        string _Database; //主表数据库名
        string _TableViewName;//主表名称
        string _ConcreteName;//表的具体名称，用于类名称的拼接
        string _ClassOfORM;//类名称
        string _ClassOfBLL;//类名称
        string _ClassOfDAL;//类名称
        string _OutputFolder;

        ORMModuleType _ORMType;
        ORMModuleType _ORMTypeDetail;

        DataTable _TableViewStru;
        DataTable _TableViewStruDetail;

        string _PrimaryKey;
        string _PrimaryKeyDetail;

        /// <summary>
        /// The list instance is fixed, but GenerateQueryModel.GenerateModelInstance turns its
        /// contents, in order, into initializer lines.
        /// </summary>
        public List<SearchFunctionItem> SearchFunction
        {
            get => _SearchFunction;
        }
        public List<ValidateItem> ValidateItems
        {
            get => _ValidateItems;
        }
        public List<ValidateItem> ValidateDetailItems
        {
            get => _ValidateDetailItems;
        }
        /// <summary>
        /// The setter accepts null. GetCount4Generate then reports 0, but IsExists throws
        /// NullReferenceException when given a null list.
        /// </summary>
        public List<GenerateComponentConfigItem> ComponentsMaster
        {
            get => _FieldItemsMaster;
            set => _FieldItemsMaster = value;
        }
        public List<GenerateComponentConfigItem> ComponentsDetail
        {
            get => _FieldItemsDetail;
            set => _FieldItemsDetail = value;
        }
        public bool IsGeneratedORM
        {
            get => _IsGeneratedORM;
            set => _IsGeneratedORM = value;
        }
        public bool IsMasterTable
        {
            get => _IsMasterTable;
            set => _IsMasterTable = value;
        }
        public bool IsConcurrentSupport
        {
            get => _IsConcurrentSupport;
            set => _IsConcurrentSupport = value;
        }
        public bool IsLabelByFieldName { get; set; }
        public bool IsGenSearchFunction { get; set; }

        public string Database
        {
            get => _Database;
            set => _Database = value;
        }
        public string TableViewName
        {
            get => _TableViewName;
            set => _TableViewName = value;
        }
        public string ConcreteName
        {
            get => _ConcreteName;
            set => _ConcreteName = value;
        }
        public string ClassOfORM
        {
            get => _ClassOfORM;
            set => _ClassOfORM = value;
        }
        public string ClassOfBLL
        {
            get => _ClassOfBLL;
            set => _ClassOfBLL = value;
        }
        public string ClassOfDAL
        {
            get => _ClassOfDAL;
            set => _ClassOfDAL = value;
        }
        public string OutputFolder
        {
            get => _OutputFolder;
            set => _OutputFolder = value;
        }
        public string WcfInterfaceName { get; set; }//Wcf的接口名称

        public ORMModuleType ORMType
        {
            get => _ORMType;
            set => _ORMType = value;
        }
        public ORMModuleType ORMTypeDetail
        {
            get => _ORMTypeDetail;
            set => _ORMTypeDetail = value;
        }
        public DataTable TableViewStru
        {
            get => _TableViewStru;
            set => _TableViewStru = value;
        }
        public DataTable TableViewStruDetail
        {
            get => _TableViewStruDetail;
            set => _TableViewStruDetail = value;
        }
        public string PrimaryKey
        {
            get => _PrimaryKey;
            set => _PrimaryKey = value;
        }
        public string PrimaryKeyDetail
        {
            get => _PrimaryKeyDetail;
            set => _PrimaryKeyDetail = value;
        }
        public int GetMasterComponentCount()
        {
            return GetCount4Generate(_FieldItemsMaster);
        }
        public int GetDetailComponentCount()
        {
            return GetCount4Generate(_FieldItemsDetail);
        }
        /// <summary>
        /// Counts the items flagged IsGenerateComponent, so five items with three flagged gives 3.
        /// A null list gives 0 rather than throwing.
        /// </summary>
        public int GetCount4Generate(List<GenerateComponentConfigItem> items)
        {
            if (items != null)
            {
                int k = 0;
                foreach (GenerateComponentConfigItem item in items)
                    if (item.IsGenerateComponent) k++;
                return k;
            }
            else return 0;
        }
        /// <summary>
        /// True only if a same-named item is also flagged for generation; a matching but unflagged
        /// item gives false.
        /// </summary>
        public bool IsExists(List<GenerateComponentConfigItem> items, string field)
        {
            foreach (GenerateComponentConfigItem item in items)
                if (item.FieldName == field && item.IsGenerateComponent) return true;
            return false;
        }

        bool _IsShowCountAtFirstColumn = false;//是否在GRID里加序列号列
        int _EditorColumnCount = 0; //编辑项生成列数	0:--DEF--1列,1:1列,2:2列,3:3列
        int _EditorGenerateDirection = 0;//编辑项生成方向	0:--DEF--从左到右,1:从左到右,2:从上到下
        int _EditorRowCount = 0;//每列最大行数

        bool _IsAllowDataOperateLog = false;//是否由选项控制允许数据操作日志。

        public bool IsShowCountAtFirstColumn
        {
            get => _IsShowCountAtFirstColumn;
            set => _IsShowCountAtFirstColumn = value;
        }
        public int EditorColumnCount
        {
            get => _EditorColumnCount;
            set => _EditorColumnCount = value;
        }
        public int EditorGenerateDirection
        {
            get => _EditorGenerateDirection;
            set => _EditorGenerateDirection = value;
        }
        public int EditorRowCount
        {
            get => _EditorRowCount;
            set => _EditorRowCount = value;
        }
        public bool IsAllowDataOperateLog
        {
            get => _IsAllowDataOperateLog;
            set => _IsAllowDataOperateLog = value;
        }

        public bool IsSystemDB { get; set; } = false;

        bool _IsValidation = false;
        public bool IsValidation
        {
            get => _IsValidation;
            set => _IsValidation = value;
        }

        /// <summary>
        /// For each row, reads the value in column fieldName, looks up its caption and writes it
        /// into column captionFieldName, so both columns must exist. AcceptChanges then marks every
        /// row unchanged, so these edits do not show as modifications in the table's row states.
        /// </summary>
        public static void SetFieldCaption(DataTable dtStru, FieldCaption fieldCaption, string fieldName, string captionFieldName)
        {
            string fieldVal;
            foreach (DataRow row in dtStru.Rows)
            {
                fieldVal = row[fieldName].ToString();
                row[captionFieldName] = fieldCaption.GetCaption(fieldVal);
            }
            dtStru.AcceptChanges();
        }
        /// <summary>
        /// Caption sources for the master and detail structures; both are null until set.
        /// </summary>
        FieldCaption _FieldCaption = null;
        FieldCaption _FieldCaptionDetail = null;
        public FieldCaption FieldCaption
        {
            get => _FieldCaption;
            set => _FieldCaption = value;
        }
        public FieldCaption FieldCaptionDetail
        {
            get => _FieldCaptionDetail;
            set => _FieldCaptionDetail = value;
        }

        #region 支持带从表的业务单据
        string _TableViewNameDetail = string.Empty;
        public string TableViewNameDetail
        {
            get => _TableViewNameDetail;
            set => _TableViewNameDetail = value;
        }
        /// <summary>
        /// Derived only from the detail table name. The default empty string, or null, means there
        /// is no detail table.
        /// </summary>
        public bool HasBusinessDetail
        {
            get => !string.IsNullOrEmpty(TableViewNameDetail);
        }
        string _DetailSortField = string.Empty;
        public string DetailSortField
        {
            get => _DetailSortField;
            set => _DetailSortField = value;
        }
        string _ClassOfORMDetail = string.Empty;
        public string ClassOfORMDetail
        {
            get => _ClassOfORMDetail;
            set => _ClassOfORMDetail = value;
        }
        bool _IsDetailSupportAutoSort = false;
        public bool IsDetailSupportAutoSort
        {
            get => _IsDetailSupportAutoSort;
            set => _IsDetailSupportAutoSort = value;
        }

        #endregion
        #region 支持流水号的自动生成
        /// <summary>
        /// Document-number generation is off by default, with no prefix, no generation type and no
        /// field name.
        /// </summary>
        bool _IsAutoDocNo = false;
        string _DocNoPrefixChar = string.Empty;
        DocNoGenType _DocNoGenType = DocNoGenType.None;
        string _DocNoFieldName = string.Empty;

        public bool IsAutoDocNo
        {
            get => _IsAutoDocNo;
            set => _IsAutoDocNo = value;
        }
        public string DocNoPrefixChar
        {
            get => _DocNoPrefixChar;
            set => _DocNoPrefixChar = value;
        }
        public DocNoGenType DocNoGenType
        {
            get => _DocNoGenType;
            set => _DocNoGenType = value;
        }
        /// <summary>
        /// GenerateModelInstance compares this name with each search item's FieldName to decide
        /// which field gets the document-number expression.
        /// </summary>
        public string DocNoFieldName
        {
            get => _DocNoFieldName;
            set => _DocNoFieldName = value;
        }
        #endregion

        #region 增加从表自动带出主表Master的默认属性属性
        bool _SetMasterRowDefaultValue = false;
        public bool SetMasterRowDefaultValue
        {
            get => _SetMasterRowDefaultValue;
            set => _SetMasterRowDefaultValue = value;
        }
        #endregion

        #region 增加对于影子表(Bridge Table)的生成模式
        bool _IsSupportBridge = false;
        int _BridgeTypes = 0;//支持一键多选的种类，每种O/R/T/N/U建议一个类别
        public bool IsSupportBridge
        {
            get => _IsSupportBridge;
            set => _IsSupportBridge = value;
        }
        public int BridgeTypes
        {
            get => _BridgeTypes;
            set => _BridgeTypes = value;
        }
        #endregion

        #region 连续新增功能
        bool _IsDetailGridNextAndNew = false;
        public bool IsDetailGridNextAndNew
        {
            get => _IsDetailGridNextAndNew;
            set => _IsDetailGridNextAndNew = value;
        }
        #endregion

        #region 引入的对象定义
        /// <summary>
        /// Both arrays start empty, not null, so generators can loop over them without checks.
        /// </summary>
        public string[] UsingNamespaceBusinessForm { get; set; } = new string[] { };
        public string[] UsingNamespaceDataDictForm { get; set; } = new string[] { };
        #endregion
        #region 业务流水号相关

        /// <summary>
        /// 获取流水号字段名
        /// </summary>
        /// <param name="ORMConfigTable"></param>
        /// <returns></returns>
        public string GetDocNoFieldName(DataTable ORMConfigTable)
        {
            // Expects at most one row flagged colIsNumberKey. One row gives its colName, none
            // gives an empty string, and two or more throw. The filter needs a boolean
            // colIsNumberKey column, as ORMTools.CreateTempTable defines.
            DataRow[] rows = ORMConfigTable.Select("colIsNumberKey=True");
            if (rows.Length == 1)
                return rows[0]["colName"].ToString();
            else if (rows.Length > 1)
                throw new Exception("流水号字段名只能配置一项!");
            else
                return "";
        }
        /// <summary>
        /// 是否有指定字段的数据表列配置。
        /// </summary>
        /// <param name="ORMConfigTable"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public bool HasColumnConfig(DataTable ORMConfigTable, string fieldName)
        {
            // fieldName names a boolean column of the config table, not a field value. For
            // example, "colIsForeignKey" gives true when any row has that flag set. A column name
            // the table lacks makes Select throw an EvaluateException.
            DataRow[] rows = ORMConfigTable.Select(fieldName + "=True");
            return rows.Length > 0;
        }
        #endregion
        public GenerateComponentConfigItem FindComponentConfig(List<GenerateComponentConfigItem> list, string fieldName)
        {
            // Returns the first item with the same FieldName, whether or not it is flagged for
            // generation, or null when none matches.
            foreach (GenerateComponentConfigItem item in list)
                if (item.FieldName == fieldName) return item;
            return null;
        }
    }
}
