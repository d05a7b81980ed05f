/*
 * Each instance describes a DevExpress combo box for one field and appends C# source that
 * declares, creates and configures it, as a standalone editor, a repository item, or both. Both
 * settings methods add a combo dropdown button and disable text typing. They then write the
 * DropDownList entries as a single Items.AddRange call of quoted string literals. No event code is
 * produced.
 */
using DRAROVIO.Common;
using System.Text;

namespace DRAROVIO.CodeGeneratorCore
{
	/// <summary>
	/// 类名:ConfigComboBoxEdit
	/// 描述:类对象
	/// </summary>
	public class CG_ConfigComboBoxEdit : CG_ConfigBaseEdit
	{
		#region Private Var
		/// <summary>
		/// Stays null until set. A null array and an empty array both cause the AddRange statement
		/// to be left out.
		/// </summary>
		string[] _DropDownList = null;
		#endregion

		#region 构造函数
		public CG_ConfigComboBoxEdit()
		{
		}

		public CG_ConfigComboBoxEdit(TableType tableType, CG_EditorType editorType, string editorPrefix)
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
			// The clone from DataConverter.CloneObject is cast back to this type before being
			// returned as the base type.
			CG_ConfigComboBoxEdit obj = (CG_ConfigComboBoxEdit)DataConverter.CloneObject(this);
			return obj;
		}
		#endregion;

		#region Property
		public string[] DropDownList
		{
			get { return _DropDownList; }
			set { _DropDownList = value; }
		}
		#endregion

		#region GenerateFun
		public override void GenerateDeclareCode(StringBuilder builder)
		{
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.NormalEditor)
				builder.AppendLine("        private DevExpress.XtraEditors.ComboBoxEdit " + EditorName + ";");
			// This line is indented as a statement and has no access modifier, unlike the
			// standalone editor's field line above.
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.RepositoryItemEditor)
				builder.AppendLine("            DevExpress.XtraEditors.Repository.RepositoryItemComboBox " + RepositoryName + ";");
		}

		public override void GenerateNewInstanceCode(StringBuilder builder)
		{
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.NormalEditor)
				builder.AppendLine("            this." + EditorName + " = new DevExpress.XtraEditors.ComboBoxEdit();");
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.RepositoryItemEditor)
				builder.AppendLine("            this." + RepositoryName + " = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();");
		}
        /// <summary>
        /// The repository item is configured directly, without the Properties prefix that the
        /// standalone editor uses.
        /// </summary>
        public override void GenerateRepositoryItemSettings(StringBuilder builder, TableType tableType)
        { 
            {
                string repositoryName=  GetRepositoryName(tableType); 
                builder.AppendLine("            this." + repositoryName + ".Name = \"" + repositoryName + "\";");
                builder.AppendLine("            this." + repositoryName + ".AutoHeight = false;");
                builder.AppendLine("            this." + repositoryName + ".Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });");
                builder.AppendLine("            this." + repositoryName + ".TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;");
                AddEditorColorSettings(builder, CG_EditorType.RepositoryItemEditor, tableType);

                // The item list is skipped when it is null or has no elements, so no empty
                // AddRange call is written.
                if (DropDownList != null && DropDownList.Length > 0)
                {
                    // Append keeps every item on the same line as the opening brace; the
                    // AppendLine after the loop closes the statement.
                    builder.Append("            this." + repositoryName + ".Items.AddRange(new object[] {");
                    // n counts written items so that a comma goes before every item except the
                    // first. For example, {"A","B"} becomes new object[] {"A","B"}.
                    int n = 0;
                    foreach (string str in DropDownList)
                    {
                        if (n == 0)
                            builder.Append("\"" + str + "\"" );
                        else
                        {
                            builder.Append("," );
                            builder.Append("\"" + str + "\"" );
                        }
                        n++;
                    }
                    builder.AppendLine("});");
                }
            }
        }

		/// <summary>
		/// The height is fixed at 21 and the width and position come from the caller. TabIndex is
		/// always written as 0.
		/// </summary>
		public override void GenerateEditorSettings(StringBuilder builder, int left, int top, int width)
		{
            string name = this.EditorName;
            builder.AppendLine("            this." + name + ".Location = new System.Drawing.Point(" + left.ToString() + ", " + top.ToString() + ");");
            builder.AppendLine("            this." + name + ".Name = \"" + name + "\";");
            builder.AppendLine("            this." + name + ".Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });");
            builder.AppendLine("            this." + name + ".Size = new System.Drawing.Size(" + width.ToString() + ", " + 21.ToString() + ");");
            builder.AppendLine("            this." + name + ".Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;");
            builder.AppendLine("            this." + EditorName + ".TabIndex = 0;");
            AddEditorColorSettings(builder, CG_EditorType.NormalEditor, this.TableType); 
            // Same item logic as the repository version, but it writes to Properties.Items.
            if (DropDownList != null && DropDownList.Length > 0)
            {
                builder.Append("            this." + name + ".Properties.Items.AddRange(new object[] {");
                int n = 0;
                foreach (string str in DropDownList)
                {
                    if (n == 0)
                        builder.Append("\"" + str + "\"" );
                    else
                    {
                        builder.Append("," );
                        builder.Append("\"" + str + "\"" );
                    }
                    n++;
                }
				builder.AppendLine("});");
			}
		}

		/// <summary>
		/// No event handlers are wired for combo boxes.
		/// </summary>
		public override void GenerateEvenMethodName(StringBuilder builder)
		{
		}

		public override void GenerateEvenMethodBody(StringBuilder builder)
		{
		}
		#endregion
	}
}
