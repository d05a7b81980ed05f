/*
 * Builds, as text, the two halves of a WinForms partial class for a module's main form, with every
 * name taken from the WizardModule passed to the constructor. GenerateFormCode produces the
 * hand-edited half: the constructor, the menu permission tags, the menu-to-button mapping, the
 * security override and a click handler. GenerateFormDesignerCode produces the designer half,
 * which declares and lays out the controls. The halves compile together only because both read the
 * same wizard fields and both call GetTestMenuName, so the control fields, the handler name and
 * the namespace match. Each call starts a new StringBuilder and returns the finished source
 * string.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 生成支持模块主窗体类文件代码的组件
    /// </summary>
    public class GenerateModuleMainForm
    {
        /// <summary>
        /// 向导数据的存储对象
        /// </summary>
        private WizardModule _wizard;

        /// <summary>
        /// 构造方法:生成支持模块主窗体类文件代码的组件
        /// </summary>
        public GenerateModuleMainForm(WizardModule wizard)
        {
            // Keeps the reference without checking it, so a null wizard fails only later, with a
            // NullReferenceException on the first member read inside either Generate method.
            _wizard = wizard;
        }

        /// <summary>
        /// 生成模块主窗体的代码
        /// </summary>
        public string GenerateFormCode()
        {
            // Order matters here: the using lines from
            // GlobalsGenerator.UsingNamespace4ModuleMainForm come first, then the comment header,
            // then the namespace block. This keeps the using directives ahead of the namespace
            // declaration, as C# requires.
            StringBuilder lines = new StringBuilder();

            //using代码
            foreach (string s in GlobalsGenerator.UsingNamespace4ModuleMainForm) lines.AppendLine(s);

            //注释头
            GeneratorTools.CreateComment(lines, _wizard.ModuleCHNName + "的模块主窗体源码");

            // Read once and reused for the field, the Tag line, the mapping call and the handler
            // name. The designer half calls this again and must get the same name, or its field
            // and event wiring will not match this half.
            string testMenuName = _wizard.GetTestMenuName();

            //生成代码
            lines.AppendLine("namespace " + _wizard.AssemblyNameSpace);
            // Wizard values are spliced in without escaping or checks. C# treats a null string as
            // empty in concatenation, so a null ModuleEnumItemName still produces text, for
            // example the bare field name "menuMain".
            lines.AppendLine("{");
            lines.AppendLine("    /// <summary>");
            lines.AppendLine("    /// " + _wizard.ModuleCHNName + "的模块主窗体");
            lines.AppendLine("    /// </summary>");
            // Only this half names the base class frmBaseModule. The designer half declares the
            // same partial class without one, which C# accepts because stating the base in one
            // part is enough. Example: ModuleMainFormName "frmDemoMain" yields "public partial
            // class frmDemoMain : frmBaseModule".
            lines.AppendLine("    public partial class " + _wizard.ModuleMainFormName + " : frmBaseModule");
            lines.AppendLine("    {");
            lines.AppendLine("        public " + _wizard.ModuleMainFormName + "()");
            lines.AppendLine("        {");
            // InitializeComponent is emitted first so the designer-created controls exist before
            // the following lines touch menuMain and menuStripMain.
            lines.AppendLine("            InitializeComponent();");
            lines.AppendLine("");
            // The ModuleID enum member is cast to int for _ModuleID. Both it and the ModuleNames
            // constant are looked up by ModuleEnumItemName, so those members must exist in
            // DRAROVIO.Interfaces for the output to compile.
            lines.AppendLine("            _ModuleID = (int)DRAROVIO.Interfaces.ModuleID." + _wizard.ModuleEnumItemName + "; //设置模块编号");
            lines.AppendLine("            _ModuleName = DRAROVIO.Interfaces.ModuleNames." + _wizard.ModuleEnumItemName + ";//设置模块名称");
            // This runs after InitializeComponent, so at runtime it replaces the Text the designer
            // half sets from ModuleCHNName with the ModuleNames constant.
            lines.AppendLine("            menuMain" + _wizard.ModuleEnumItemName + ".Text = DRAROVIO.Interfaces.ModuleNames." + _wizard.ModuleEnumItemName + "; //与AssemblyModuleEntry.ModuleName定义相同");
            lines.AppendLine("");
            lines.AppendLine("            this.MainMenuStrip = this.menuStripMain;");
            // In the generated constructor, the menu-to-button mapping is set up before the menu
            // tags are assigned.
            lines.AppendLine("            this.SetMenuButtonRelations();");
            lines.AppendLine("            this.SetMenuTag();");
            lines.AppendLine("        }");
            lines.AppendLine("");
            lines.AppendLine("        /// <summary>");
            lines.AppendLine("        /// 定义菜单与窗体的功能权限。");
            lines.AppendLine("        /// </summary>");
            lines.AppendLine("        private void SetMenuTag()");
            lines.AppendLine("        {");
            lines.AppendLine("            //模块主菜单的标记,不指定权限=AuthorityCategory.NONE");
            // The module's top menu gets MenuType.ItemOwner with AuthorityCategory.NONE, while the
            // sample item below gets MenuType.DataForm with MASTER_ACTION. Both carry the same
            // module id.
            lines.AppendLine("            menuMain" + _wizard.ModuleEnumItemName + ".Tag = new MenuItemTag(MenuType.ItemOwner, (int)DRAROVIO.Interfaces.ModuleID." + _wizard.ModuleEnumItemName + ", AuthorityCategory.NONE);");
            lines.AppendLine("");
            lines.AppendLine("            //示范:数据窗体指定权限");
            lines.AppendLine("            " + testMenuName + ".Tag = new MenuItemTag(MenuType.DataForm, (int)DRAROVIO.Interfaces.ModuleID." + _wizard.ModuleEnumItemName + ", AuthorityCategory.MASTER_ACTION);");
            lines.AppendLine("");
            lines.AppendLine("            //在这里添加其它菜单");
            // These extra Tag lines are emitted as comments, so they serve as templates for the
            // user and have no effect until uncommented.
            lines.AppendLine("            //menu1.Tag = new MenuItemTag(MenuType.DataForm, (int)DRAROVIO.Interfaces.ModuleID." + _wizard.ModuleEnumItemName + ", AuthorityCategory.BUSINESS_ACTION_VALUE);");
            lines.AppendLine("            //menu2.Tag = new MenuItemTag(MenuType.DataForm, (int)DRAROVIO.Interfaces.ModuleID." + _wizard.ModuleEnumItemName + ", AuthorityCategory.BUSINESS_ACTION_VALUE);");
            lines.AppendLine("            //menuN.Tag = new MenuItemTag(MenuType.DataForm, (int)DRAROVIO.Interfaces.ModuleID." + _wizard.ModuleEnumItemName + ", AuthorityCategory.MASTER_ACTION);");
            lines.AppendLine("        }");
            lines.AppendLine("");
            lines.AppendLine("        /// <summary>");
            lines.AppendLine("        /// 设置菜单与按钮的对应关系(1对1)");
            lines.AppendLine("        /// </summary>");
            lines.AppendLine("        private void SetMenuButtonRelations()");
            lines.AppendLine("        {");
            // Pairs the sample menu item with btnTestForm, the button that only the designer half
            // declares.
            lines.AppendLine("            AddToMapControl(" + testMenuName + ", btnTestForm);");
            lines.AppendLine("        }");
            lines.AppendLine("");
            lines.AppendLine("        /// <summary>");
            lines.AppendLine("        /// 设置模块主窗体容器中所有组件的使用权限(隐藏或禁用).");
            lines.AppendLine("        /// </summary>");
            lines.AppendLine("        /// <param name=\"securityInfo\">主菜单对象</param>");
            lines.AppendLine("        public override void SetSecurity(object securityInfo)");
            lines.AppendLine("        {");
            // base.SetSecurity runs before SetButtonVisiableByMapping, so whatever the base class
            // applies is in place when the mapping-based button step runs.
            lines.AppendLine("            base.SetSecurity(securityInfo);");
            lines.AppendLine("");
            lines.AppendLine("            SetButtonVisiableByMapping();");
            lines.AppendLine("");
            lines.AppendLine("            //其它权限设置");
            lines.AppendLine("            //btnTestForm.Visible = " + testMenuName + ".Enabled;");
            lines.AppendLine("        }");
            lines.AppendLine("");
            // The handler name is testMenuName plus "_Click". The designer half subscribes both
            // the menu item and btnTestForm to exactly this name.
            lines.AppendLine("        private void " + testMenuName + "_Click(object sender, EventArgs e)");
            lines.AppendLine("        {");
            lines.AppendLine("            //测试开打一个数据窗体");
            // The as-cast yields null when MdiParent is not an IMdiForm. The clicked menu item is
            // passed along with the form type frmBaseDataDictionary.
            lines.AppendLine("            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmBaseDataDictionary), " + testMenuName + ");");
            lines.AppendLine("        }");
            lines.AppendLine("    }");
            lines.AppendLine("}");
            return lines.ToString();
        }

        /// <summary>
        /// 生成模块主窗体的"Windows 窗体设计器生成的代码".(C#专属)
        /// </summary>
        public string GenerateFormDesignerCode()
        {
            // Nothing is appended before the comment header, so the designer output has no using
            // lines. That is why every type it emits is fully qualified (System.Windows.Forms,
            // System.Drawing, DevExpress.XtraEditors).
            StringBuilder lines = new StringBuilder();

            //注释头
            GeneratorTools.CreateComment(lines, _wizard.ModuleMainFormName + ".Designer.cs文件");

            // Must match the name GenerateFormCode uses, because the field declaration, the Name
            // property and the Click wiring below all derive from it.
            string testMenuName = _wizard.GetTestMenuName();

            //生成代码
            lines.AppendLine("namespace " + _wizard.AssemblyNameSpace);
            lines.AppendLine("{");
            // Uses the same namespace and class name as GenerateFormCode, so the compiler merges
            // the two parts into one class.
            lines.AppendLine("    partial class " + _wizard.ModuleMainFormName);
            lines.AppendLine("    {");
            lines.AppendLine("        /// <summary>");
            lines.AppendLine("        /// 必需的设计器变量。");
            lines.AppendLine("        /// </summary>");
            lines.AppendLine("        private System.ComponentModel.IContainer components = null;");
            lines.AppendLine("");
            lines.AppendLine("        /// <summary>");
            lines.AppendLine("        /// 清理所有正在使用的资源。");
            lines.AppendLine("        /// </summary>");
            lines.AppendLine("        /// <param name=\"disposing\">如果应释放托管资源，为 true；否则为 false。</param>");
            lines.AppendLine("        protected override void Dispose(bool disposing)");
            lines.AppendLine("        {");
            // The emitted Dispose releases components only when disposing is true and components
            // is non-null, then calls base.Dispose in every case.
            lines.AppendLine("            if (disposing && (components != null))");
            lines.AppendLine("            {");
            lines.AppendLine("                components.Dispose();");
            lines.AppendLine("            }");
            lines.AppendLine("            base.Dispose(disposing);");
            lines.AppendLine("        }");
            lines.AppendLine("");
            lines.AppendLine("        #region Windows 窗体设计器生成的代码");
            lines.AppendLine("");
            lines.AppendLine("        /// <summary>");
            lines.AppendLine("        /// 设计器支持所需的方法 - 不要");
            lines.AppendLine("        /// 使用代码编辑器修改此方法的内容。");
            lines.AppendLine("        /// </summary>");
            lines.AppendLine("        private void InitializeComponent()");
            lines.AppendLine("        {");
            lines.AppendLine("            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(" + _wizard.ModuleMainFormName + "));");
            // Every control is created before layout is suspended and before any property is set.
            // pnlContainer is not declared anywhere in this output, so the class needs it as an
            // inherited member or from another part.
            lines.AppendLine("            this.menuStripMain = new System.Windows.Forms.MenuStrip();");
            lines.AppendLine("            this.menuMain" + _wizard.ModuleEnumItemName + " = new System.Windows.Forms.ToolStripMenuItem();");
            lines.AppendLine("            this." + testMenuName + " = new System.Windows.Forms.ToolStripMenuItem();");
            lines.AppendLine("            this.btnTestForm = new DevExpress.XtraEditors.SimpleButton();");
            // The BeginInit and SuspendLayout calls here pair with EndInit and ResumeLayout at the
            // end, so layout is held off until all properties and child controls are set.
            lines.AppendLine("            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();");
            lines.AppendLine("            this.pnlContainer.SuspendLayout();");
            lines.AppendLine("            this.menuStripMain.SuspendLayout();");
            lines.AppendLine("            this.SuspendLayout();");
            lines.AppendLine("            // ");
            lines.AppendLine("            // pnlContainer");
            lines.AppendLine("            // ");
            lines.AppendLine("            this.pnlContainer.Controls.Add(this.btnTestForm);");
            lines.AppendLine("            this.pnlContainer.Controls.Add(this.menuStripMain);");
            lines.AppendLine("            // ");
            lines.AppendLine("            // menuStripMain");
            lines.AppendLine("            // ");
            lines.AppendLine("            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {");
            // The AddRange array is split across two emitted lines. Only the module's top menu
            // goes onto the strip, and the sample item is nested under it further down.
            lines.AppendLine("            this.menuMain" + _wizard.ModuleEnumItemName + "});");
            lines.AppendLine("            this.menuStripMain.Location = new System.Drawing.Point(2, 2);");
            lines.AppendLine("            this.menuStripMain.Name = \"menuStripMain\";");
            lines.AppendLine("            this.menuStripMain.Size = new System.Drawing.Size(678, 25);");
            lines.AppendLine("            this.menuStripMain.TabIndex = 0;");
            lines.AppendLine("            // ");
            lines.AppendLine("            // menuMain" + _wizard.ModuleEnumItemName);
            lines.AppendLine("            // ");
            lines.AppendLine("            this.menuMain" + _wizard.ModuleEnumItemName + ".DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {");
            lines.AppendLine("            this." + testMenuName + "});");
            lines.AppendLine("            this.menuMain" + _wizard.ModuleEnumItemName + ".Name = \"menuMain" + _wizard.ModuleEnumItemName + "\";");
            lines.AppendLine("            this.menuMain" + _wizard.ModuleEnumItemName + ".Size = new System.Drawing.Size(92, 21);");
            // ModuleCHNName is written between quotes without escaping, so it must not contain a
            // double quote or backslash for the output to compile. At runtime the constructor in
            // the other half overwrites this Text.
            lines.AppendLine("            this.menuMain" + _wizard.ModuleEnumItemName + ".Text = \"" + _wizard.ModuleCHNName + "\";");
            lines.AppendLine("            // ");
            lines.AppendLine("            // " + testMenuName);
            lines.AppendLine("            // ");
            lines.AppendLine("            this." + testMenuName + ".Name = \"" + testMenuName + "\";");
            lines.AppendLine("            this." + testMenuName + ".Size = new System.Drawing.Size(152, 22);");
            lines.AppendLine("            this." + testMenuName + ".Text = \"打开窗体\";");
            lines.AppendLine("            this." + testMenuName + ".Click += new System.EventHandler(this." + testMenuName + "_Click);");
            lines.AppendLine("            // ");
            lines.AppendLine("            // btnTestForm");
            lines.AppendLine("            // ");
            lines.AppendLine("            this.btnTestForm.Location = new System.Drawing.Point(52, 60);");
            lines.AppendLine("            this.btnTestForm.Name = \"btnTestForm\";");
            lines.AppendLine("            this.btnTestForm.Size = new System.Drawing.Size(97, 86);");
            lines.AppendLine("            this.btnTestForm.TabIndex = 1;");
            lines.AppendLine("            this.btnTestForm.Text = \"打开窗体\";");
            // The button is wired to the menu item's handler, so clicking either one opens the
            // same child form.
            lines.AppendLine("            this.btnTestForm.Click += new System.EventHandler(this." + testMenuName + "_Click);");
            lines.AppendLine("            // ");
            lines.AppendLine("            // " + _wizard.ModuleMainFormName);
            lines.AppendLine("            // ");
            // The layout values are fixed: a 682x397 client area, a 678x25 strip at (2,2) and a
            // 97x86 button at (52,60), with AutoScaleDimensions of 7x14.
            lines.AppendLine("            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);");
            lines.AppendLine("            this.ClientSize = new System.Drawing.Size(682, 397);");
            lines.AppendLine("            this.MainMenuStrip = this.menuStripMain;");
            lines.AppendLine("            this.Name = \"" + _wizard.ModuleMainFormName + "\";");
            lines.AppendLine("            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();");
            lines.AppendLine("            this.pnlContainer.ResumeLayout(false);");
            lines.AppendLine("            this.pnlContainer.PerformLayout();");
            lines.AppendLine("            this.menuStripMain.ResumeLayout(false);");
            lines.AppendLine("            this.menuStripMain.PerformLayout();");
            // ResumeLayout(false) skips an immediate layout of the form itself, while the
            // PerformLayout calls above lay out the panel and the strip once their children are in
            // place.
            lines.AppendLine("            this.ResumeLayout(false);");
            lines.AppendLine("");
            lines.AppendLine("        }");
            lines.AppendLine("");
            lines.AppendLine("        #endregion");
            lines.AppendLine("");
            // These field names repeat exactly those assigned in InitializeComponent and used by
            // the other half: menuStripMain, btnTestForm, menuMain plus ModuleEnumItemName, and
            // the test menu name.
            lines.AppendLine("        private System.Windows.Forms.MenuStrip menuStripMain;");
            lines.AppendLine("        private System.Windows.Forms.ToolStripMenuItem menuMain" + _wizard.ModuleEnumItemName + ";");
            lines.AppendLine("        private System.Windows.Forms.ToolStripMenuItem " + testMenuName + ";");
            lines.AppendLine("        private DevExpress.XtraEditors.SimpleButton btnTestForm;");
            lines.AppendLine("");
            lines.AppendLine("    }");
            lines.AppendLine("}");


            // The string is complete source for the .Designer.cs half and compiles only together
            // with GenerateFormCode output from the same wizard.
            return lines.ToString();
        }


    }
}
