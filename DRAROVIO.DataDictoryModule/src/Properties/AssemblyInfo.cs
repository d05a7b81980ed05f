using System.Reflection;
using System.Runtime.InteropServices;
using DRAROVIO.Core;

//模块编号、名称和主窗体：程序按此定义加载基础资料模块
[assembly: AssemblyModuleEntry(2, "基础资料", "DRAROVIO.DataDictoryModule.frmModuleMain")]

[assembly: AssemblyTitle("DRAROVIO.DataDictoryModule")]
[assembly: AssemblyDescription("基础资料")]
[assembly: AssemblyProduct("DRAROVIO.DataDictoryModule")]
[assembly: ComVisible(false)]
