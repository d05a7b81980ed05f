/*
 * Each instance describes a DevExpress memo editor for one field and appends its declaration,
 * creation and settings code as a standalone editor, a repository item, or both, depending on
 * EditorType. The standalone settings write location, name, a fixed-height size and tab index. The
 * repository settings write only the name. Both then pass to AddEditorColorSettings with the
 * matching editor kind. No event code is produced.
 */
using DRAROVIO.Common;
using System.Text;

namespace DRAROVIO.CodeGeneratorCore
{
	/// <summary>
	/// 类名:ConfigMemoEdit
	/// 描述:类对象
	/// </summary>
	public class CG_ConfigMemoEdit : CG_ConfigBaseEdit
	{
		#region 构造函数
		public CG_ConfigMemoEdit()
		{
		}

		public CG_ConfigMemoEdit(TableType tableType, CG_EditorType editorType, string editorPrefix)
			: base(tableType, editorType, editorPrefix)
		{
			IsSupportRepositoryItem = true;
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
			CG_ConfigMemoEdit obj = (CG_ConfigMemoEdit)DataConverter.CloneObject(this);
			return obj;
		}
		#endregion;

		#region GenerateFun
		public override void GenerateDeclareCode(StringBuilder builder)
		{
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.NormalEditor)
				builder.AppendLine("        private DevExpress.XtraEditors.MemoEdit " + EditorName + ";");
			// Both matches both tests, so it writes the standalone field and the
			// RepositoryItemMemoEdit line.
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.RepositoryItemEditor)
				builder.AppendLine("            DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit " + RepositoryName + ";");
		}

		public override void GenerateNewInstanceCode(StringBuilder builder)
		{
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.NormalEditor)
				builder.AppendLine("            this." + EditorName + " = new DevExpress.XtraEditors.MemoEdit();");
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.RepositoryItemEditor)
				builder.AppendLine("            this." + RepositoryName + " = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();");
		}

		/// <summary>
		/// Height is fixed at 21 like the single-line editors, while position and width come from
		/// the caller.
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
		
		/// <summary>
		/// Only the name and colours are emitted for the repository memo. Its other properties keep
		/// the library defaults.
		/// </summary>
		public override void GenerateRepositoryItemSettings(StringBuilder builder,TableType tableType)
		{
			string repositoryName=GetRepositoryName(tableType);
			builder.AppendLine("            this." + repositoryName + ".Name = \"" + repositoryName + "\";");
			AddEditorColorSettings(builder, CG_EditorType.RepositoryItemEditor, tableType);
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
