using System.Reflection;
using System.Runtime.InteropServices;
using DRAROVIO.Core;

//模块编号、名称和主窗体：程序按此定义加载系统管理模块
[assembly: AssemblyModuleEntry(1, "系统管理", "DRAROVIO.SystemModule.frmModuleMain")]

[assembly: AssemblyTitle("DRAROVIO.SystemModule")]
[assembly: AssemblyDescription("系统管理")]
[assembly: AssemblyProduct("DRAROVIO.SystemModule")]
[assembly: ComVisible(false)]
