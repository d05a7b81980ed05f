/*
 * Each instance describes a DevExpress text box for one field and emits code for the standalone
 * editor only. The constructor marks repository items unsupported, and the declaration, instance
 * and init methods write only when EditorType is Both or NormalEditor. The generated code must
 * place the BeginInit and EndInit lines on Properties around the settings lines, which give
 * position, name, a 21-pixel-high size and colours.
 */
using DRAROVIO.Common;
using System.Text;
using System.Drawing;
using System.ComponentModel;

namespace DRAROVIO.CodeGeneratorCore
{
	/// <summary>
	/// 类名:ConfigTextEdit
	/// 描述:类对象
	/// </summary>
	public class CG_ConfigTextEdit : CG_ConfigBaseEdit
	{
		#region 构造函数
		public CG_ConfigTextEdit()
		{
		}

		public CG_ConfigTextEdit(TableType tableType, CG_EditorType editorType, string editorPrefix)
			: base(tableType, editorType, editorPrefix)
		{
			// Repository items are turned off, so only the standalone TextEdit is generated.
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
			// The clone from DataConverter.CloneObject is cast back to this type.
			CG_ConfigTextEdit obj = (CG_ConfigTextEdit)DataConverter.CloneObject(this);
			return obj;
		}
		#endregion;

		#region GenerateFun

		public override void GenerateDeclareCode(StringBuilder builder)
		{
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.NormalEditor)
			{
				builder.AppendLine("        private DevExpress.XtraEditors.TextEdit " + EditorName + ";");
			}
		}

		public override void GenerateNewInstanceCode(StringBuilder builder)
		{
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.NormalEditor)
			{
				builder.AppendLine("            this." + EditorName + " = new DevExpress.XtraEditors.TextEdit();");
			}
		}

		/// <summary>
		/// Writes nothing for RepositoryItemEditor. The matching EndInit uses the same condition,
		/// so the two lines always come as a pair.
		/// </summary>
		public override void GenerateBeginInit(StringBuilder builder)
		{
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.NormalEditor)
				builder.AppendLine("            ((System.ComponentModel.ISupportInitialize)(this." + EditorName + ".Properties)).BeginInit();");               
		}

		public override void GenerateEndInit(StringBuilder builder)
		{
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.NormalEditor)
				builder.AppendLine("            ((System.ComponentModel.ISupportInitialize)(this." + EditorName + ".Properties)).EndInit();");
		}

		/// <summary>
		/// Left empty because the constructor marks repository items unsupported.
		/// </summary>
		public override void GenerateRepositoryItemSettings(StringBuilder builder, TableType tableType)
		{
		}

		/// <summary>
		/// Width comes from the caller and height is fixed at 21. For example, width 200 gives
		/// Size(200, 21). TabIndex is always written as 0.
		/// </summary>
		public override void GenerateEditorSettings(StringBuilder builder, int left, int top, int width)
		{
			string name = this.EditorName;
			builder.AppendLine("            this." + name + ".Location = new System.Drawing.Point(" + left.ToString() + ", " + top.ToString() + ");");
			builder.AppendLine("            this." + name + ".Name = \"" + name + "\";");
			builder.AppendLine("            this." + name + ".Size = new System.Drawing.Size(" + width.ToString() + ", " + 21.ToString()+ ");");
			builder.AppendLine("            this." + EditorName + ".TabIndex = 0;");
			AddEditorColorSettings(builder, CG_EditorType.NormalEditor, this.TableType);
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
