/*
 * Generates the C# designer code for a DevExpress ButtonEdit field, either as a stand-alone
 * editor, as a repository item for grid cells, or both, depending on EditorType. The code
 * generator appends text to a shared StringBuilder in separate passes: field declarations,
 * instantiation, property settings, event wiring, and event handler bodies. The wiring pass and
 * the handler-body pass must pick the same target name. Otherwise the generated `+=` lines would
 * refer to handler methods that were never emitted. Color settings for read-only and disabled
 * states are delegated to the base class's AddEditorColorSettings.
 */
using DRAROVIO.Common;
using System.Collections.Generic;
using System.Text;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// ButtonEdit输入框的代码辅助构建器类
    /// </summary>
    public class CG_ConfigButtonEdit : CG_ConfigBaseEdit
    {
        /// <summary>
        /// 是否生成点击事件的代码
        /// </summary>
        public bool AllowGenDefaultEvent
        {
            get { return _AllowGenDefaultEvent; }
            set { _AllowGenDefaultEvent = value; }
        }
        /// <summary>
        /// Defaults to false, so an instance built with the parameterless constructor produces no
        /// event code unless the flag is set afterwards. The three-argument constructor turns it
        /// on.
        /// </summary>
        private bool _AllowGenDefaultEvent = false;

        /// <summary>
        /// 反序列化时使用
        /// </summary>
        public CG_ConfigButtonEdit()
        {
        }

        public CG_ConfigButtonEdit(TableType tableType, CG_EditorType editorType, string editorPrefix)
            : base(tableType, editorType, editorPrefix)
        {           
            // New editors created from the designer get the ButtonClick and Validating stubs by
            // default and are marked as usable inside a grid through a repository item.
            AllowGenDefaultEvent = true;
            IsSupportRepositoryItem = true;
        }

        /// <summary>
        /// 必须实现的方法：以便数据源的复制，若没有实现会导致Class_DataEdit设计的时候，DataEditors的值改变反而引起Class_DataList的DataEditors属性也改变。
        /// </summary>
        /// <returns></returns>
        public override CG_ConfigBaseEdit Copy()
        {
            CG_ConfigButtonEdit t = (CG_ConfigButtonEdit)DataConverter.CloneObject(this );
            return t;

        }

        public override void GenerateDeclareCode(StringBuilder builder)
        {
            // CG_EditorType.All emits both declarations. NormalEditor emits only the ButtonEdit
            // field, and RepositoryItemEditor emits only the RepositoryItemButtonEdit field.
            // GenerateNewInstanceCode below follows the same rule, so each declared field is also
            // instantiated.
            if (EditorType == CG_EditorType.All || EditorType == CG_EditorType.NormalEditor)
                builder.AppendLine("        private DevExpress.XtraEditors.ButtonEdit " + EditorName + ";");

            if (EditorType == CG_EditorType.All || EditorType == CG_EditorType.RepositoryItemEditor)
                builder.AppendLine("        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit " + RepositoryName  + ";");
        }

        //创建输入框的新实例~NewInstance
        public override void GenerateNewInstanceCode(StringBuilder builder)
        {
            if (EditorType == CG_EditorType.All || EditorType == CG_EditorType.NormalEditor)
                builder.AppendLine("            this." + EditorName + " = new DevExpress.XtraEditors.ButtonEdit();");

            if (EditorType == CG_EditorType.All || EditorType == CG_EditorType.RepositoryItemEditor)
                builder.AppendLine("            this." + RepositoryName + " = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();");

        }

        //生成输入框的设置~EditorSettings
        public override void GenerateEditorSettings(StringBuilder builder, int left, int top, int width)
        {
            string s = EditorName;
            builder.AppendLine("            this." + s + ".Location = new System.Drawing.Point(" + left.ToString() + ", " + top.ToString() + ");");
            builder.AppendLine("            this." + s + ".Name = \"" + s + "\";");
            // Adds a single EditorButton built with no arguments, which gives the editor its one
            // clickable button.
            builder.AppendLine("            this." + s + ".Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });");
            // The height is fixed at 21 pixels, so only the width comes from the caller's layout.
            builder.AppendLine("            this." + s + ".Size = new System.Drawing.Size(" + width.ToString() + ", " + 21.ToString() + ");");
            // Every stand-alone ButtonEdit gets TabIndex 0 from this method.
            builder.AppendLine("            this." + s + ".TabIndex = 0;");

            //设置编辑器的只读和禁用颜色
            AddEditorColorSettings(builder, CG_EditorType.NormalEditor, TableType);
        }

        /// <summary>
        /// 生成RepositoryItem的设置
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="tableType"></param>
        public override void GenerateRepositoryItemSettings(StringBuilder builder, TableType tableType)
        {
            // The repository name is derived from the tableType argument rather than from the
            // TableType property. This lets the caller ask for the master or the detail variant
            // explicitly.
            string s = GetRepositoryName(tableType);
            builder.AppendLine("            this." + s + ".Name = \"" + s + "\";");
            builder.AppendLine("            this." + s + ".Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });");
            // Repository items set `AutoHeight = false` so the editor's height follows the grid
            // cell, whereas the stand-alone editor gets the fixed 21-pixel height.
            builder.AppendLine("            this." + s + ".AutoHeight = false;");

            //设置编辑器的只读和禁用颜色
            AddEditorColorSettings(builder, CG_EditorType.RepositoryItemEditor, tableType);
        }

        /// <summary>
        /// 生成输入框事件方法签名
        /// </summary>
        /// <param name="builder"></param>
        public override void GenerateEvenMethodName(StringBuilder builder)
        {

            string s = EditorName;
            // Event handlers attach to the repository item when the editor is repository-only or
            // belongs to a detail table. Otherwise they attach to the stand-alone editor. For
            // example, a master-table editor with EditorType All and EditorName "txtCode" wires
            // `this.txtCode.ButtonClick`.
            if (EditorType == CG_EditorType.RepositoryItemEditor || this.TableType == DRAROVIO.CodeGeneratorCore.TableType.Detail)
                s = GetRepositoryName(this.TableType);
            if (this.AllowGenDefaultEvent)
            {
                builder.AppendLine("            this." + s + ".ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this." + s + "_ButtonClick);");
                // Both the ButtonClick and the Validating handler names are built as
                // "<name>_ButtonClick" and "<name>_Validating". GenerateEvenMethodBody must
                // produce methods with exactly these names.
                builder.AppendLine("            this." + s + ".Validating += new System.ComponentModel.CancelEventHandler(this." + s + "_Validating);");
            }

        }

        /// <summary>
        /// 生成输入框的相关事件~MethodBody
        /// </summary>
        /// <param name="builder"></param>
        public override void GenerateEvenMethodBody(StringBuilder builder)
        {
            string s = EditorName;
            // Repeats the name choice from GenerateEvenMethodName. Keep the two conditions
            // identical so the wired handlers match the emitted methods.
            if (EditorType == CG_EditorType.RepositoryItemEditor || this.TableType == DRAROVIO.CodeGeneratorCore.TableType.Detail)
                s = GetRepositoryName(this.TableType);

            if (this.AllowGenDefaultEvent)
            {
                builder.AppendLine("        ");
                // Emits placeholder handlers that only show a message. The generated class must
                // provide a Msg type with ShowInformation for this code to compile.
                builder.AppendLine("        private void " + s + "_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)");
                builder.AppendLine("        {");
                builder.AppendLine("            //事件的代码");
                builder.AppendLine("            Msg.ShowInformation(\"响应" + s + "_ButtonClick事件,请在此实现功能！\");");
                builder.AppendLine("        }");

                builder.AppendLine("        ");
                // CancelEventArgs is written unqualified, so the generated file needs `using
                // System.ComponentModel` to compile.
                builder.AppendLine("        private void " + s + "_Validating(object sender, CancelEventArgs e)");
                builder.AppendLine("        {");
                builder.AppendLine("            //事件的代码");
                // The generated handler checks IsAddOrEditMode, a member the target form class
                // must expose. This keeps the message from appearing whenever focus leaves the box
                // while the form is in view mode.
                builder.AppendLine("            if (this.IsAddOrEditMode)//输入框失去焦点(移出)立即触发Validating事件，因此必须是新增修改状态做处理.");
                builder.AppendLine("            {");
                builder.AppendLine("                Msg.ShowInformation(\"响应" + s + "_Validating事件,请在此实现功能！\");");
                builder.AppendLine("            }");
                builder.AppendLine("        }");
            }
        }
    }
}
