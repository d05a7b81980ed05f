/*
 * Holds the settings for generating a module project and writes its files to disk, recording each
 * outcome in one ResultReport. Each Build method that writes code makes a generator from this
 * object, takes its code text, writes it under OutputPathProjectFile and adds a success or failure
 * entry. BuildProjectFileOutputPath and BuildProjectSubDir create the folders, including the
 * Properties folder that BuildProjectAssembly writes into. The report keeps collecting entries
 * across calls for the life of the instance.
 */
using System;
using System.IO;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// WizardModule 程序功能菜单设计工具的控制类.
    /// </summary>
    public class WizardModule
    {
        public WizardModule()
        {
            // This is the only ResultReport for this object. Report has no setter, so every Build
            // call appends to this same instance.
            _report = new ResultReport();
        }

        ResultReport _report;
        public ResultReport Report
        {
            get => _report;
        }

        string _ProjectName = string.Empty;
        public string ProjectName
        {
            get => _ProjectName;
            set => _ProjectName = value;
        }
        string _ModuleName = string.Empty;
        public string ModuleName
        {
            get => _ModuleName;
            set => _ModuleName = value;
        }

        string _AssemblyName = string.Empty;
        public string AssemblyName
        {
            get => _AssemblyName;
            set => _AssemblyName = value;
        }
        string _AssemblyNameSpace = string.Empty;
        public string AssemblyNameSpace
        {
            get => _AssemblyNameSpace;
            set => _AssemblyNameSpace = value;
        }

        string _OutputPathCompliedDLL = string.Empty;
        public string OutputPathCompliedDLL
        {
            get => _OutputPathCompliedDLL;
            set => _OutputPathCompliedDLL = value;
        }
        string _ModuleEnumItemName = string.Empty;
        public string ModuleEnumItemName
        {
            get => _ModuleEnumItemName;
            set => _ModuleEnumItemName = value;
        }
        string _ModuleID = string.Empty;
        public string ModuleID
        {
            get => _ModuleID;
            set => _ModuleID = value;
        }
        string _ModuleCHNName = string.Empty;
        public string ModuleCHNName
        {
            get => _ModuleCHNName;
            set => _ModuleCHNName = value;
        }

        string _ModuleMainFormName = string.Empty;
        public string ModuleMainFormName
        {
            get => _ModuleMainFormName;
            set => _ModuleMainFormName = value;
        }
        string _ModuleMainFormFullName = string.Empty;
        public string ModuleMainFormFullName
        {
            get => _ModuleMainFormFullName;
            set => _ModuleMainFormFullName = value;
        }
        string _OutputPathProjectFile = string.Empty;
        public string OutputPathProjectFile
        {
            get => _OutputPathProjectFile;
            set => _OutputPathProjectFile = value;
        }

        bool _IsGenerateModuleLibrary = false;
        public bool IsGenerateModuleLibrary
        {
            get => _IsGenerateModuleLibrary;
            set => _IsGenerateModuleLibrary = value;
        }
        bool _IsGenerateModuleMainForm = false;
        public bool IsGenerateModuleMainForm
        {
            get => _IsGenerateModuleMainForm;
            set => _IsGenerateModuleMainForm = value;
        }

        public string GetTestMenuName()
        {
            // ModuleName "Sales" gives "menuTest_Sales", and an unset ModuleName gives
            // "menuTest_".
            return "menuTest_" + ModuleName;
        }

        #region 窗口的生成
        /// <summary>
        /// 生成项目目录
        /// </summary>
        /// <returns></returns>
        public bool BuildProjectFileOutputPath()
        {
            // CreateDirectory also creates missing parent folders and succeeds when the folder
            // already exists, so the result is normally true. A bad or empty path throws instead
            // of returning false, because nothing here catches it.
            DirectoryInfo info = Directory.CreateDirectory(OutputPathProjectFile);
            return info.Exists;
        }

        public void BuildProjectSubDir()
        {
            // Creating a folder that already exists does nothing, so repeated calls leave existing
            // folders as they are; errors propagate to the caller.
            string s = Path.Combine(OutputPathProjectFile, "bin");
            Directory.CreateDirectory(s);
            s = Path.Combine(OutputPathProjectFile, "obj");
            Directory.CreateDirectory(s);
            s = Path.Combine(OutputPathProjectFile, "Properties");
            Directory.CreateDirectory(s);
        }
        /// <summary>
        /// 生成项目文件
        /// </summary>
        /// <returns></returns>
        public bool BuildProjectFile()
        {
            // Creating the generator, generating the code and writing the file all sit inside the
            // try, so any failure is recorded with its message and returned as false instead of
            // thrown.
            try
            {
                GenerateModuleProject generator = new GenerateModuleProject(this);
                string strCode = generator.GenerateProjectCode();
                // The project file is named after AssemblyName, so "Sales.Module" gives
                // Sales.Module.csproj in the project folder.
                string strFileName = AssemblyName + ".csproj";//CSharp项目的扩展名
                string outputFile = Path.Combine(OutputPathProjectFile, strFileName);
                GeneratorTools.WriteFile(strCode, outputFile);
                _report.AddReport(true, "已生成项目文件，输出：" + outputFile);
                return true;
            }
            catch (Exception exp)
            {
                _report.AddReport(false, "生成项目文件失败!" + exp.Message);
                return false;
            }
        }
        /// <summary>
        /// 生成项目相关的Assemble文件
        /// </summary>
        /// <returns></returns>
        public bool BuildProjectAssembly()
        {
            try
            {
                GenerateModuleProject generator = new GenerateModuleProject(this);
                string strCode = generator.GenerateAssemblyCode();
                // A relative path with a backslash, so the file lands in the Properties subfolder
                // of the project folder.
                string strFileName = "Properties\\AssemblyInfo.cs";//C#项目的AssemblyInfo文件
                string outputFile = Path.Combine(OutputPathProjectFile, strFileName);
                GeneratorTools.WriteFile(strCode, outputFile);
                _report.AddReport(true, "已生成AssemblyInfo.cs文件，输出：" + outputFile);
                return true;
            }
            catch (Exception exp)
            {
                _report.AddReport(false, "生成AssemblyInfo.cs文件失败!" + exp.Message);
                return false;
            }
        }

        public bool BuildModuleMainForm()
        {
            // The generator is created outside both try blocks, so an exception from its
            // constructor reaches the caller.
            GenerateModuleMainForm generator = new GenerateModuleMainForm(this);
            // r starts true, and either failing step sets it false. The designer file is still
            // attempted when writing the form source fails.
            bool r = true;
            //生成源码文件
            try
            {
                string strCode = generator.GenerateFormCode();
                // The form source goes to <ModuleMainFormName>.cs and the designer part to
                // <ModuleMainFormName>.Designer.cs, so MainForm gives MainForm.cs and
                // MainForm.Designer.cs.
                string strFileName = ModuleMainFormName + ".cs";
                string outputFile = Path.Combine(OutputPathProjectFile, strFileName);
                GeneratorTools.WriteFile(strCode, outputFile);
                _report.AddReport(true, "已生成窗体的源码，输出：" + outputFile);
            }
            catch (Exception exp)
            {
                r = false;
                _report.AddReport(false, "已生成窗体的源码失败!" + exp.Message);
            }
            //生成设计器源码文件
            try
            {
                string strCode = generator.GenerateFormDesignerCode();
                string strFileName = ModuleMainFormName + ".Designer.cs";
                string outputFile = Path.Combine(OutputPathProjectFile, strFileName);
                GeneratorTools.WriteFile(strCode, outputFile);
                _report.AddReport(true, "已生成窗体的设计器源码，输出：" + outputFile);
            }
            catch
            {
                r = false;
                _report.AddReport(false, "生成窗体的设计器源码失败!");
            }
            return r;
        }
        #endregion
    }
}
