/*
 * Each instance describes a DevExpress date editor for one field and emits code for the standalone
 * editor only. The constructor marks repository items unsupported, the declaration and instance
 * methods write only for Both or NormalEditor, and the repository settings method writes nothing.
 * BeginInit and EndInit output must bracket the settings output in the generated code, because
 * each suspends two property objects while they are configured.
 */
using DRAROVIO.Common;
using System.Text;

namespace DRAROVIO.CodeGeneratorCore
{
	/// <summary>
	/// 类名:ConfigDateEdit
	/// 描述:类对象
	/// </summary>
	public class CG_ConfigDateEdit : CG_ConfigBaseEdit
	{
		#region 构造函数
		public CG_ConfigDateEdit()
		{
		}

		public CG_ConfigDateEdit(TableType tableType, CG_EditorType editorType, string editorPrefix)
			: base(tableType, editorType, editorPrefix)
		{
			// No repository editor is produced for dates, whatever EditorType asks for.
			IsSupportRepositoryItem = false;
		}
		#endregion

		#region copy
		/// <summary>
		/// 复制一个对象
		/// </summary>
		/// <returns></returns>
		public override CG_ConfigBaseEdit Copy()
		{
			CG_ConfigDateEdit obj = (CG_ConfigDateEdit)DataConverter.CloneObject(this);
			return obj;
		}
		#endregion;

		#region GenerateFun

		public override void GenerateDeclareCode(StringBuilder builder)
		{
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.NormalEditor)
				builder.AppendLine("        private DevExpress.XtraEditors.DateEdit " + EditorName + ";");
		}

		public override void GenerateNewInstanceCode(StringBuilder builder)
		{
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.NormalEditor)
				builder.AppendLine("           this." + EditorName + " = new DevExpress.XtraEditors.DateEdit();");
		}

		/// <summary>
		/// CalendarTimeProperties is begun before Properties. GenerateEndInit ends them in the same
		/// order.
		/// </summary>
		public override void GenerateBeginInit(StringBuilder builder)
		{
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.NormalEditor)
			{
				builder.AppendLine("            ((System.ComponentModel.ISupportInitialize)(this." + EditorName + ".Properties.CalendarTimeProperties)).BeginInit();");
				builder.AppendLine("            ((System.ComponentModel.ISupportInitialize)(this." + EditorName + ".Properties)).BeginInit();");
			}
		}

		public override void GenerateEndInit(StringBuilder builder)
		{
			// Writes nothing for RepositoryItemEditor, which matches the skipped declaration and
			// instance code.
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.NormalEditor)
			{
				builder.AppendLine("            ((System.ComponentModel.ISupportInitialize)(this." + EditorName + ".Properties.CalendarTimeProperties)).EndInit();");
				builder.AppendLine("            ((System.ComponentModel.ISupportInitialize)(this." + EditorName + ".Properties)).EndInit();");
			}
		}

		public override void GenerateEditorSettings(StringBuilder builder, int left, int top, int width)
		{
			string name = this.EditorName;
			// The editor starts with no date selected.
			builder.AppendLine("            this." + name + ".EditValue = null;");
			builder.AppendLine("            this." + name + ".Location = new System.Drawing.Point(" + left.ToString() + ", " + top.ToString() + ");");
			builder.AppendLine("            this." + name + ".Name = \"" + name + "\";");
			// Each button array is written across two AppendLine calls, so a single generated
			// statement spans two lines.
			builder.AppendLine("            this." + name + ".Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {");
			builder.AppendLine("        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});");
			builder.AppendLine("            this." + name + ".Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {");
			builder.AppendLine("        new DevExpress.XtraEditors.Controls.EditorButton()});");
			// Width comes from the caller and height is fixed at 21. Unlike the other editors, no
			// TabIndex line is written here.
			builder.AppendLine("            this." + name + ".Size = new System.Drawing.Size(" + width.ToString() +  ", " +21.ToString()+ ");");			
			AddEditorColorSettings(builder, CG_EditorType.NormalEditor, this.TableType);
		}

		/// <summary>
		/// Left empty because the constructor marks repository items unsupported.
		/// </summary>
		public override void GenerateRepositoryItemSettings(StringBuilder builder, TableType tableType)
		{
		}

		public override void GenerateEvenMethodName(StringBuilder builder)
		{ 
		}

		public override void GenerateEvenMethodBody(StringBuilder builder)
		{
		}
		#endregion
	}
}
