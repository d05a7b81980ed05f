/*
 * Enumerations shared across the application. Each alias has the same underlying value as Add or
 * ADO, so comparisons treat the alias and its target as one value.
 */
namespace DRAROVIO.Core
{
    /// <summary>
    /// 数据的更新状态。AddNew、Addnew是Add的别名：各窗体用不同的拼写比较同一个状态字段。
    /// </summary>
    public enum UpdateType
    {
        None,
        Add,
        /// <summary>
        /// The aliases do not move the numbering: None is 0, Add is 1, Modify is 2, Import is 3 and
        /// FillRow is 4.
        /// </summary>
        AddNew = Add,
        Addnew = Add,
        Modify,
        Import,
        FillRow
    }

    /// <summary>
    /// 业务层与数据层之间的桥接方式。ADODirect（代码生成器的写法）是ADO的别名。
    /// </summary>
    public enum BridgeType
    {
        ADO,
        /// <summary>
        /// WindowsService follows ADO as 1, and WebServiceBinary is 2.
        /// </summary>
        ADODirect = ADO,
        WindowsService,
        WebServiceBinary
    }

    /// <summary>
    /// 菜单项类型
    /// </summary>
    public enum MenuType
    {
        Menu,
        TopLevelMenuBarItem,
        MenuBarItem,
        LeafMenu,
        ItemOwner,
        DataForm
    }

    /// <summary>
    /// 工具栏按钮组，成员名同时是Ribbon分组的名称
    /// </summary>
    public enum ToolBarGroup
    {
        FileAccess
    }
}
