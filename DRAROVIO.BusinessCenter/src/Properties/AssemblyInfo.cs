using System.Reflection;
using System.Runtime.InteropServices;
using DRAROVIO.Core;

//模块编号、名称和主窗体：程序按此定义加载业务中心模块
[assembly: AssemblyModuleEntry(3, "业务中心", "DRAROVIO.BusinessCenter.frmModuleMain")]

[assembly: AssemblyTitle("DRAROVIO.BusinessCenter")]
[assembly: AssemblyDescription("业务中心")]
[assembly: AssemblyProduct("DRAROVIO.BusinessCenter")]
[assembly: ComVisible(false)]
