/*
 * Builds, as text, the two project-level files a generated module needs: AssemblyInfo.cs source
 * and an MSBuild .csproj. Both methods read names from the WizardModule given to the constructor
 * and splice them in unescaped. The project file lists the main form's two source files only when
 * IsGenerateModuleMainForm is set, and it names them after ModuleMainFormName, so the files
 * holding the form halves must be saved under those names. Each call creates new GUIDs, so
 * repeated calls return different text.
 */
using System;
using System.Text;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 生成支持模块项目文件代码的组件
    /// </summary>
    public class GenerateModuleProject
    {
        /// <summary>
        /// 向导数据的存储对象
        /// </summary>
        private WizardModule _wizard;

        /// <summary>
        /// Stores the wizard reference without a null check, so a null wizard fails only when a
        /// Generate method first reads from it.
        /// </summary>
        public GenerateModuleProject(WizardModule wizard)
        {
            _wizard = wizard;
        }



        /// <summary>
        /// 生成程序集信息类的代码
        /// </summary>
        public string GenerateAssemblyCode()
        {
            // Each call starts an empty builder, so the output holds only this file and nothing
            // carries over from earlier calls.
            StringBuilder lines = new StringBuilder();

            //注释头
            GeneratorTools.CreateComment(lines, "AssemblyInfo.cs文件");

            //生成代码
            lines.AppendLine("using System.Reflection;");
            lines.AppendLine("using System.Runtime.CompilerServices;");
            lines.AppendLine("using System.Runtime.InteropServices;");
            // The generated file imports DRAROVIO.Core and DRAROVIO.Interfaces so that the
            // unqualified AssemblyModuleEntry, ModuleID and ModuleNames in the attribute line
            // below resolve.
            lines.AppendLine("using DRAROVIO.Core;");
            lines.AppendLine("using DRAROVIO.Interfaces;");
            lines.AppendLine("");
            lines.AppendLine("//------------------------------------------------------------------------------");
            lines.AppendLine("//代码生成器特别提示您：");
            lines.AppendLine("//------------------------------------------------------------------------------");
            // In this C# literal each doubled backslash is one backslash, so the emitted note
            // shows \System\IModuleID.cs. The folder is prefixed with ProjectName, so "Demo" names
            // Demo.Interfaces.
            lines.AppendLine("//请将下面两行代码移动到 " + _wizard.ProjectName + ".Interfaces 模块下面的\\System\\IModuleID.cs文件内");
            lines.AppendLine("//");
            // These two lines are emitted as comments for the user to paste into ModuleID and
            // ModuleNames by hand. The wizard's ModuleID is turned into text by the string
            // concatenation, whatever its type.
            lines.AppendLine("//    " + _wizard.ModuleName + " = " + _wizard.ModuleID + ";  // 请将此行代码添加到 ModuleID 枚举类型中,注意序号不要重复!");
            lines.AppendLine("//    public const string " + _wizard.ModuleName + " = \"" + _wizard.ModuleCHNName + "\";  // 请将此行代码添加到 ModuleNames 静态类中!");
            lines.AppendLine("//");
            lines.AppendLine("//亲爱的用户，编译不能通过是吗？请看上面的提示...编译通过后,还需要在帐套数据库的sys_ModuleFileList表添加一条记录,告诉系统加载此模块.");
            // Unlike the notes above, this attribute is live code. It references ModuleID and
            // ModuleNames members by ModuleEnumItemName, so the generated project compiles only
            // once those members exist. The main form's full type name goes in as a quoted string.
            lines.AppendLine("[assembly: AssemblyModuleEntry((int)ModuleID." + _wizard.ModuleEnumItemName + ", ModuleNames." + _wizard.ModuleEnumItemName + ", \"" + _wizard.ModuleMainFormFullName + "\")]");
            lines.AppendLine("//");
            lines.AppendLine("//------------------------------------------------------------------------------");
            lines.AppendLine("//");
            lines.AppendLine("[assembly: AssemblyTitle(\"" + _wizard.AssemblyName + "\")]");
            lines.AppendLine("[assembly: AssemblyDescription(\"此程序集由代码生成器自动生成\")]");
            lines.AppendLine("[assembly: AssemblyConfiguration(\"\")]");
            lines.AppendLine("[assembly: AssemblyCompany(\"示例软件公司\")]");
            lines.AppendLine("[assembly: AssemblyProduct(\"" + _wizard.AssemblyName + "\")]");
            lines.AppendLine("[assembly: AssemblyCopyright(\"Copyright 示例软件© " + DateTime.Today.Year.ToString() + "\")]");
            lines.AppendLine("[assembly: AssemblyTrademark(\"\")]");
            lines.AppendLine("[assembly: AssemblyCulture(\"\")]");
            lines.AppendLine("");
            lines.AppendLine("// 将 ComVisible 设置为 false 使此程序集中的类型");
            lines.AppendLine("// 对 COM 组件不可见。如果需要从 COM 访问此程序集中的类型，");
            lines.AppendLine("// 则将该类型上的 ComVisible 特性设置为 true。");
            lines.AppendLine("[assembly: ComVisible(false)]");
            lines.AppendLine("");
            lines.AppendLine("// 如果此项目向 COM 公开，则下列 GUID 用于类型库的 ID");
            // Guid.NewGuid gives a fresh type-library id on every call, so two generations of the
            // same module differ here.
            lines.AppendLine("[assembly: Guid(\"" + Guid.NewGuid().ToString() + "\")]");
            lines.AppendLine("");
            lines.AppendLine("// 程序集的版本信息由下面四个值组成:");
            lines.AppendLine("//");
            lines.AppendLine("//      主版本");
            lines.AppendLine("//      次版本 ");
            lines.AppendLine("//      内部版本号");
            lines.AppendLine("//      修订号");
            lines.AppendLine("//");
            lines.AppendLine("// 可以指定所有这些值，也可以使用“内部版本号”和“修订号”的默认值，");
            lines.AppendLine("// 方法是按如下所示使用“*”:");
            lines.AppendLine("// [assembly: AssemblyVersion(\"1.0.*\")]");
            lines.AppendLine("[assembly: AssemblyVersion(\"1.0.0.0\")]");
            lines.AppendLine("[assembly: AssemblyFileVersion(\"1.0.0.0\")]");
            lines.AppendLine("");

            return lines.ToString();
        }

        /// <summary>
        /// 生成支持模块引用的项目文件代码
        /// </summary>
        public string GenerateProjectCode()
        {
            // No comment header is written for this file, because an XML declaration, when
            // present, must be the very first thing in the document.
            StringBuilder lines = new StringBuilder();

            //生成代码
            lines.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            // ToolsVersion 4.0 and the 2003 MSBuild namespace give the classic, non-SDK project
            // format, with TargetFrameworkVersion v4.5 set below.
            lines.AppendLine("<Project ToolsVersion=\"4.0\" DefaultTargets=\"Build\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">");
            lines.AppendLine("  <PropertyGroup>");
            lines.AppendLine("    <Configuration Condition=\" '$(Configuration)' == '' \">Debug</Configuration>");
            lines.AppendLine("    <Platform Condition=\" '$(Platform)' == '' \">AnyCPU</Platform>");
            lines.AppendLine("    <ProductVersion>8.0.30703</ProductVersion>");
            lines.AppendLine("    <SchemaVersion>2.0</SchemaVersion>");
            // The project GUID is new on each call, upper-cased and wrapped in braces, which is
            // the form ProjectGuid uses in such project files.
            lines.AppendLine("    <ProjectGuid>{" + Guid.NewGuid().ToString().ToUpper() + "}</ProjectGuid>");
            lines.AppendLine("    <OutputType>Library</OutputType>");
            lines.AppendLine("    <AppDesignerFolder>Properties</AppDesignerFolder>");
            // Wizard values go into element text without XML escaping, so a name containing & or <
            // would make the generated file invalid XML.
            lines.AppendLine("    <RootNamespace>" + _wizard.AssemblyNameSpace + "</RootNamespace>");
            lines.AppendLine("    <AssemblyName>" + _wizard.AssemblyName + "</AssemblyName>");
            lines.AppendLine("    <TargetFrameworkVersion>v4.5</TargetFrameworkVersion>");
            lines.AppendLine("    <FileAlignment>512</FileAlignment>");
            lines.AppendLine("  </PropertyGroup>");
            lines.AppendLine("  <PropertyGroup Condition=\" '$(Configuration)|$(Platform)' == 'Debug|AnyCPU' \">");
            lines.AppendLine("    <DebugSymbols>true</DebugSymbols>");
            lines.AppendLine("    <DebugType>full</DebugType>");
            lines.AppendLine("    <Optimize>false</Optimize>");
            // Only the Debug configuration takes its output folder from the wizard. Release always
            // writes to bin\Release\. Both configurations are selected by Platform AnyCPU and
            // build with PlatformTarget x86.
            lines.AppendLine("    <OutputPath>" + _wizard.OutputPathCompliedDLL + "</OutputPath>");
            lines.AppendLine("    <DefineConstants>DEBUG;TRACE</DefineConstants>");
            lines.AppendLine("    <ErrorReport>prompt</ErrorReport>");
            lines.AppendLine("    <WarningLevel>4</WarningLevel>");
            lines.AppendLine("    <PlatformTarget>x86</PlatformTarget>");
            lines.AppendLine("  </PropertyGroup>");
            lines.AppendLine("  <PropertyGroup Condition=\" '$(Configuration)|$(Platform)' == 'Release|AnyCPU' \">");
            lines.AppendLine("    <DebugType>pdbonly</DebugType>");
            lines.AppendLine("    <Optimize>true</Optimize>");
            lines.AppendLine("    <OutputPath>bin\\Release\\</OutputPath>");
            lines.AppendLine("    <DefineConstants>TRACE</DefineConstants>");
            lines.AppendLine("    <ErrorReport>prompt</ErrorReport>");
            lines.AppendLine("    <WarningLevel>4</WarningLevel>");
            lines.AppendLine("    <PlatformTarget>x86</PlatformTarget>");
            lines.AppendLine("  </PropertyGroup>");
            lines.AppendLine("  <ItemGroup>");
            // File references use a HintPath relative to the project folder with SpecificVersion
            // False, so MSBuild accepts the named assembly found there regardless of version.
            // DRAROVIO.DB is a fixed name, while the following ones are named after ProjectName.
            lines.AppendLine("    <Reference Include=\"DRAROVIO.DB, Version=1.0.0.0, Culture=neutral, processorArchitecture=MSIL\">");
            lines.AppendLine("      <SpecificVersion>False</SpecificVersion>");
            lines.AppendLine("      <HintPath>.\\DRAROVIO.DB.dll</HintPath>");
            lines.AppendLine("    </Reference>");
            lines.AppendLine("    <Reference Include=\"" + _wizard.ProjectName + ".Common, Version=1.0.0.0, Culture=neutral, processorArchitecture=x86\">");
            lines.AppendLine("      <SpecificVersion>False</SpecificVersion>");
            lines.AppendLine("      <HintPath>.\\" + _wizard.ProjectName + ".Common.dll</HintPath>");
            lines.AppendLine("    </Reference>");
            lines.AppendLine("    <Reference Include=\"" + _wizard.ProjectName + ".DataAccess, Version=1.0.0.0, Culture=neutral, processorArchitecture=x86\">");
            lines.AppendLine("      <SpecificVersion>False</SpecificVersion>");
            lines.AppendLine("      <HintPath>.\\" + _wizard.ProjectName + ".DataAccess.dll</HintPath>");
            lines.AppendLine("    </Reference>");
            lines.AppendLine("    <Reference Include=\"" + _wizard.ProjectName + ".Business, Version=1.0.0.0, Culture=neutral, processorArchitecture=x86\">");
            lines.AppendLine("      <SpecificVersion>False</SpecificVersion>");
            lines.AppendLine("      <HintPath>.\\" + _wizard.ProjectName + ".Business.dll</HintPath>");
            lines.AppendLine("    </Reference>");
            lines.AppendLine("    <Reference Include=\"" + _wizard.ProjectName + ".Language, Version=1.0.0.0, Culture=neutral, processorArchitecture=x86\">");
            lines.AppendLine("      <SpecificVersion>False</SpecificVersion>");
            lines.AppendLine("      <HintPath>.\\" + _wizard.ProjectName + ".Language.dll</HintPath>");
            lines.AppendLine("    </Reference>");
            lines.AppendLine("    <Reference Include=\"" + _wizard.ProjectName + ".Library, Version=1.0.0.0, Culture=neutral, processorArchitecture=x86\">");
            lines.AppendLine("      <SpecificVersion>False</SpecificVersion>");
            lines.AppendLine("      <HintPath>.\\" + _wizard.ProjectName + ".Library.dll</HintPath>");
            lines.AppendLine("    </Reference>");
            // The Include name uses ProjectName, but the HintPath always points to
            // DRAROVIO.Core.dll.
            lines.AppendLine("    <Reference Include=\"" + _wizard.ProjectName + ".Core, Version=1.0.0.0, Culture=neutral, processorArchitecture=x86\">");
            lines.AppendLine("      <SpecificVersion>False</SpecificVersion>");
            lines.AppendLine("      <HintPath>.\\DRAROVIO.Core.dll</HintPath>");
            lines.AppendLine("    </Reference>");
            lines.AppendLine("    <Reference Include=\"DevExpress.Data.v17.2, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a, processorArchitecture=MSIL\" />");
            lines.AppendLine("    <Reference Include=\"DevExpress.Utils.v17.2, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a, processorArchitecture=MSIL\" />");
            lines.AppendLine("    <Reference Include=\"DevExpress.XtraBars.v17.2, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a, processorArchitecture=MSIL\" />");
            lines.AppendLine("    <Reference Include=\"DevExpress.XtraEditors.v17.2, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a, processorArchitecture=MSIL\" />");
            lines.AppendLine("    <Reference Include=\"DevExpress.XtraGrid.v17.2, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a, processorArchitecture=MSIL\" />");
            lines.AppendLine("    <Reference Include=\"DevExpress.XtraNavBar.v17.2, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a, processorArchitecture=MSIL\" />");
            lines.AppendLine("    <Reference Include=\"DevExpress.XtraTreeList.v17.2, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a, processorArchitecture=MSIL\" />");
            lines.AppendLine("    <Reference Include=\"DevExpress.XtraLayout.v17.2, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a, processorArchitecture=MSIL\" />");
            lines.AppendLine("    <Reference Include=\"DevExpress.XtraPrinting.v17.2, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a, processorArchitecture=MSIL\" /> ");
            lines.AppendLine("    <Reference Include=\"System\" />");
            lines.AppendLine("    <Reference Include=\"System.Core\" />");
            lines.AppendLine("    <Reference Include=\"System.Drawing\" />");
            lines.AppendLine("    <Reference Include=\"System.Windows.Forms\" />");
            lines.AppendLine("    <Reference Include=\"System.Xml.Linq\" />");
            lines.AppendLine("    <Reference Include=\"System.Data.DataSetExtensions\" />");
            lines.AppendLine("    <Reference Include=\"Microsoft.CSharp\" />");
            lines.AppendLine("    <Reference Include=\"System.Data\" />");
            lines.AppendLine("    <Reference Include=\"System.Xml\" />");
            lines.AppendLine("  </ItemGroup>");


            lines.AppendLine("  <ItemGroup>");

            // With IsGenerateModuleMainForm false, the project's only Compile entry is
            // Properties\AssemblyInfo.cs.
            if (_wizard.IsGenerateModuleMainForm)
            {
                // SubType Form makes Visual Studio open this file in the form designer. The name
                // must match the file holding the GenerateFormCode output, so ModuleMainFormName
                // "frmDemoMain" needs frmDemoMain.cs.
                lines.AppendLine("    <Compile Include=\"" + _wizard.ModuleMainFormName + ".cs\">");
                lines.AppendLine("      <SubType>Form</SubType>");
                lines.AppendLine("    </Compile>");

                lines.AppendLine("    <Compile Include=\"" + _wizard.ModuleMainFormName + ".Designer.cs\">");
                // DependentUpon nests the designer file under the form file in Visual Studio. Both
                // entries derive from ModuleMainFormName, so the pair always stays consistent with
                // each other.
                lines.AppendLine("      <DependentUpon>" + _wizard.ModuleMainFormName + ".cs</DependentUpon>");
                lines.AppendLine("    </Compile>");
            }



            // This path lies under the AppDesignerFolder value Properties set above, where the
            // GenerateAssemblyCode output is expected to be saved.
            lines.AppendLine("    <Compile Include=\"Properties\\AssemblyInfo.cs\" />");

            lines.AppendLine("  </ItemGroup>");
            lines.AppendLine("  <ItemGroup>");
            // Project references assume sibling folders, so with ProjectName "Demo" the first one
            // resolves to ..\Demo.Core\Demo.Core.csproj. The Project GUIDs are fixed literals,
            // identical in every generated project, unlike the ProjectGuid created on each call.
            lines.AppendLine("    <ProjectReference Include=\"..\\" + _wizard.ProjectName + ".Core\\" + _wizard.ProjectName + ".Core.csproj\">");
            lines.AppendLine("      <Project>{2A59861C-5D4D-4768-B31F-7F59A8517DAE}</Project>");
            lines.AppendLine("      <Name>" + _wizard.ProjectName + ".Core</Name>");
            lines.AppendLine("    </ProjectReference>");
            lines.AppendLine("    <ProjectReference Include=\"..\\" + _wizard.ProjectName + ".DataAccess\\" + _wizard.ProjectName + ".DataAccess.csproj\">");
            lines.AppendLine("      <Project>{D1317673-F72E-404C-B7FA-D5B09EF40665}</Project>");
            lines.AppendLine("      <Name>" + _wizard.ProjectName + ".DataAccess</Name>");
            lines.AppendLine("    </ProjectReference>");
            lines.AppendLine("    <ProjectReference Include=\"..\\" + _wizard.ProjectName + ".Business\\" + _wizard.ProjectName + ".Business.csproj\">");
            lines.AppendLine("      <Project>{A674DB78-C6CB-409B-893D-728ABF88EC84}</Project>");
            lines.AppendLine("      <Name>" + _wizard.ProjectName + ".Business</Name>");
            lines.AppendLine("    </ProjectReference>");
            lines.AppendLine("    <ProjectReference Include=\"..\\" + _wizard.ProjectName + ".Common\\" + _wizard.ProjectName + ".Common.csproj\">");
            lines.AppendLine("      <Project>{269ECEFF-B6C2-4708-86BA-AFBB1A2B045C}</Project>");
            lines.AppendLine("      <Name>" + _wizard.ProjectName + ".Common</Name>");
            lines.AppendLine("    </ProjectReference>");
            lines.AppendLine("    <ProjectReference Include=\"..\\" + _wizard.ProjectName + ".Interfaces\\" + _wizard.ProjectName + ".Interfaces.csproj\">");
            lines.AppendLine("      <Project>{E96FA431-A247-49F3-892B-03E411957180}</Project>");
            lines.AppendLine("      <Name>" + _wizard.ProjectName + ".Interfaces</Name>");
            lines.AppendLine("    </ProjectReference>");
            lines.AppendLine("    <ProjectReference Include=\"..\\" + _wizard.ProjectName + ".Language\\" + _wizard.ProjectName + ".Language.csproj\">");
            lines.AppendLine("      <Project>{1349450F-E526-4949-9D63-7BFD0B0F04EB}</Project>");
            lines.AppendLine("      <Name>" + _wizard.ProjectName + ".Language</Name>");
            lines.AppendLine("    </ProjectReference>");
            lines.AppendLine("    <ProjectReference Include=\"..\\" + _wizard.ProjectName + ".Library\\" + _wizard.ProjectName + ".Library.csproj\">");
            lines.AppendLine("      <Project>{CC733F2A-65DE-411F-9093-71CD3A5D9B27}</Project>");
            lines.AppendLine("      <Name>" + _wizard.ProjectName + ".Library</Name>");
            lines.AppendLine("    </ProjectReference>");
            lines.AppendLine("    <ProjectReference Include=\"..\\" + _wizard.ProjectName + ".Models\\" + _wizard.ProjectName + ".Models.csproj\">");
            lines.AppendLine("      <Project>{2CF256B2-F5E0-4670-8644-08DDF65B0009}</Project>");
            lines.AppendLine("      <Name>" + _wizard.ProjectName + ".Models</Name>");
            lines.AppendLine("    </ProjectReference>");
            lines.AppendLine("  </ItemGroup>");
            // Importing Microsoft.CSharp.targets supplies the build targets. The BeforeBuild and
            // AfterBuild targets below sit inside an XML comment and do nothing.
            lines.AppendLine("  <Import Project=\"$(MSBuildToolsPath)\\Microsoft.CSharp.targets\" />");
            lines.AppendLine("  <!-- To modify your build process, add your task inside one of the targets below and uncomment it. ");
            lines.AppendLine("       Other similar extension points exist, see Microsoft.Common.targets.");
            lines.AppendLine("  <Target Name=\"BeforeBuild\">");
            lines.AppendLine("  </Target>");
            lines.AppendLine("  <Target Name=\"AfterBuild\">");
            lines.AppendLine("  </Target>");
            lines.AppendLine("  -->");
            lines.AppendLine("</Project>");

            // Returns the full .csproj text; nothing in this method writes it to disk.
            return lines.ToString();
        }
    }
}
