/*
 * Defines an assembly-level attribute that carries a module's number, its display name and the
 * full class name of its main form. All three values are set only through the constructor, and
 * AttributeUsage allows the attribute only on assemblies.
 */
using System;

namespace DRAROVIO.Core
{
    /// <summary>
    /// 模块程序集的入口：[assembly: AssemblyModuleEntry(模块编号, 模块名称, "模块主窗体的完整类名")]。
    /// 模块管理器只把带有此属性的程序集当作模块加载。
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class AssemblyModuleEntry : Attribute
    {
        public AssemblyModuleEntry(int moduleID, string moduleName, string moduleEntryNameSpace)
        {
            ModuleID = moduleID;
            ModuleName = moduleName;
            ModuleEntryNameSpace = moduleEntryNameSpace;
        }

        public int ModuleID { get; private set; }

        public string ModuleName { get; private set; }

        /// <summary>
        /// 模块主窗体的完整类名
        /// </summary>
        public string ModuleEntryNameSpace { get; private set; }
    }
}
