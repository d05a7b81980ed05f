/*
 * Holds the settings for generating a query form: its data source (a table or view, or a stored
 * procedure with parameters), its search conditions, components, names and optional features. The
 * constructor creates the report, both lists and an empty UsingNamespace array. Unlike in
 * WizardController, SearchFunction and ComponentsMaster can be replaced here through setters.
 */
using System.Data;
using System.Collections.Generic;


namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// WizardQueryForm 查询窗体设计器的功能控制器.
    /// </summary>
    public class WizardQueryForm : IWizard
    {
        public WizardQueryForm()
        {
            _report = new ResultReport();
            _SearchFunction = new List<SearchFunctionItem>();
            _FieldItems = new List<GenerateComponentConfigItem>();
            UsingNamespace = new string[] { };
        }
        ResultReport _report;
        List<GenerateComponentConfigItem> _FieldItems;
        List<SearchFunctionItem> _SearchFunction;//查询功能条件列表

        public ResultReport Report
        {
            get => _report;
        }
        /// <summary>
        /// The setter also accepts null, which replaces the list created in the constructor.
        /// </summary>
        public List<SearchFunctionItem> SearchFunction { get => _SearchFunction; set => _SearchFunction = value; }
        public FieldCaption FieldCaption { set; get; }
        public List<GenerateComponentConfigItem> ComponentsMaster { get => _FieldItems; set => _FieldItems = value; }
        public string ConcreteName { get; set; }
        public string FormName { get; set; }
        public string FormCaption { get; set; }
        public string ClassOfBLL { get; set; }
        public string ClassOfDAL { get; set; }
        public string Database { get; set; }
        public string TableViewName { get; set; }
        public string StoreProcedureName { get; set; }
        /// <summary>
        /// Null until assigned, as is TableViewStru; the constructor creates neither.
        /// </summary>
        public List<SPParamItem> StoreProcedureParams { get; set; }

        public DataTable TableViewStru { get; set; }
        public DataSourceType DataSourceType { set; get; }
        public QueryFormType QueryFormType { set; get; }
        public bool IsShowCountAtFirstColumn { get; set; }
        #region 引入的对象定义
        public string[] UsingNamespace { get; set; }
        #endregion
        public bool IsLabelByFieldName { get; set; }
        public bool IsGenSearchFunction { get; set; }
        public bool GenerateAmountSummary { get; set; }//增加支持合计功能
        public bool GeneratePrintButton { set; get; }//增加单据的打印按钮的生成，需要报表模板设计器自动生成对应的报表
        public string FormNamespace { get; set; }//提供WF使用的FormModel的命名空间。
        /// <summary>
        /// 查找指定字段的组件配置项.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public GenerateComponentConfigItem FindComponentConfig(List<GenerateComponentConfigItem> list, string fieldName)
        {
            // Same lookup as WizardController.FindComponentConfig: returns the first item with
            // that FieldName, flagged or not, or null; a null list throws.
            foreach (GenerateComponentConfigItem item in list)
                if (item.FieldName == fieldName) return item;
            return null;
        }


    }


}
