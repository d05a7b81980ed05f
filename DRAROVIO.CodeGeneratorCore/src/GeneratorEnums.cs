/*
 * Enums that steer the generator. ConfigMatchType names are compared as text with
 * SearchFunctionItem.MatchType. DocNoGenType and ORMModuleType decide which lines
 * GenerateDAL_DataDict writes into the generated DAL.
 */
namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 生成的编辑组件的种类：普通编辑框、表格的RepositoryItem，或两者都生成
    /// </summary>
    public enum CG_EditorType
    {
        /// <summary>
        /// All is 0 and Both shares that value; the remaining members count up from NormalEditor at
        /// 1 to RepositoryItem at 6.
        /// </summary>
        All,
        /// <summary>
        /// All的别名：各编辑框配置用Both与All比较同一个“两者都生成”的状态
        /// </summary>
        Both = All,
        NormalEditor,
        RepositoryItemEditor,
        LookUpEdit,
        RepositoryItemLookUpEdit,
        CheckEdit,
        RepositoryItem
    }

    /// <summary>
    /// 编辑组件所属的表：主表或明细表
    /// </summary>
    public enum TableType
    {
        Master,
        Detail
    }

    /// <summary>
    /// 查询条件的匹配方式，成员名与SearchFunctionItem.MatchType保存的文字相同
    /// </summary>
    public enum ConfigMatchType
    {
        /// <summary>
        /// The member names are matched as text against saved MatchType values, so renaming one
        /// stops that operator from being found.
        /// </summary>
        精确匹配,
        模糊匹配,
        大于,
        大于或等于,
        小于,
        小于或等于,
        不等于
    }

    /// <summary>
    /// 单据号码的生成方式
    /// </summary>
    public enum DocNoGenType
    {
        None,
        /// <summary>
        /// BySN makes the generated DAL use UpdateKeyMode.OnlyDocumentNo, and ByGuid makes it use
        /// OnlyGuid.
        /// </summary>
        BySN,
        ByGuid
    }

    /// <summary>
    /// 数据层保存数据时SQL命令的生成方式：按表字段(GenerateSqlCmdByTableFields)或按对象类(GenerateSqlCmdByObjectClass)
    /// </summary>
    public enum ORMModuleType
    {
        /// <summary>
        /// GenerateTableFields makes CreateSqlGenerator return GenerateSqlCmdByTableFields; any
        /// other value returns GenerateSqlCmdByObjectClass.
        /// </summary>
        GenerateTableFields,
        GenerateObjectClass
    }

    /// <summary>
    /// 查询窗体的数据来源(设置它的查询窗体设计器不在本项目中，没有代码读取其成员)
    /// </summary>
    public enum DataSourceType
    {
    }

    /// <summary>
    /// 查询窗体的样式(设置它的查询窗体设计器不在本项目中，没有代码读取其成员)
    /// </summary>
    public enum QueryFormType
    {
    }
}
