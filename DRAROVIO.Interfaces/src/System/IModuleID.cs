/*
 * Gives each module a numeric ID starting at 1 and a display name, both of which must agree with
 * what the module's assembly declares in AssemblyModuleEntry.
 */
namespace DRAROVIO.Interfaces
{
    /// <summary>
    /// 模块编号，与各模块程序集AssemblyModuleEntry的编号相同。代码生成器生成的模块在这里加一项。
    /// </summary>
    public enum ModuleID
    {
        SystemModule = 1,
        DataDictoryModule = 2,
        BusinessCenter = 3
    }

    /// <summary>
    /// 模块名称，与各模块程序集AssemblyModuleEntry的名称相同
    /// </summary>
    public static class ModuleNames
    {
        public const string SystemModule = "系统管理";
        public const string DataDictoryModule = "基础资料";
        public const string BusinessCenter = "业务中心";
    }
}
