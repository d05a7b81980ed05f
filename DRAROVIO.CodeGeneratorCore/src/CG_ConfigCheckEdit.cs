/*
 * Each instance describes a DevExpress check box for one field and appends C# designer-style
 * statements for it to a StringBuilder. The declaration and instance methods write the standalone
 * editor, the repository item, or both, depending on EditorType. The settings methods then add
 * position, size, caption and null style. AllowBoundCheckEdit chooses between two modes. When it
 * is false, ValueType decides how CheckedValue and UnCheckedValue are written into
 * ValueChecked/ValueUnchecked. When it is true, no values are written and GenerateEvenMethodName
 * emits a DataBinderTools.BoundCheckEdit call instead.
 */
using DRAROVIO.Common;
using System;
using System.Text;

namespace DRAROVIO.CodeGeneratorCore
{
	/// <summary>
	/// 类名:ConfigCheckEdit
	/// 描述:类对象
	/// </summary>
	public class CG_ConfigCheckEdit : CG_ConfigBaseEdit
	{
		#region 构造函数
		/// <summary>
		/// The parameterless constructor leaves the field initialisers in force: bound mode off,
		/// Boolean value type, and empty checked/unchecked strings.
		/// </summary>
		public CG_ConfigCheckEdit()
		{
		}

		public CG_ConfigCheckEdit(TableType tableType, CG_EditorType editorType, string editorPrefix)
			: base(tableType, editorType, editorPrefix)
		{
			// The full constructor switches to bound mode, so the string defaults set next are
			// kept but not emitted until AllowBoundCheckEdit is turned off.
			AllowBoundCheckEdit = true;
			SetStringDefault();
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
			// The result of DataConverter.CloneObject is cast back to this type, so the clone must
			// be a CG_ConfigCheckEdit or the cast throws.
			CG_ConfigCheckEdit obj = (CG_ConfigCheckEdit)DataConverter.CloneObject(this);
			return obj;
		}

		/// <summary>
		/// These strings are stored, but with ValueType Boolean the settings methods emit literal
		/// true/false and never read them.
		/// </summary>
		public void SetBoolDefault()
		{
			ValueType = CheckValueType.Boolean;
			CheckedValue = "True";
			UnCheckedValue = "False";
		}

		/// <summary>
		/// Selects the string mode, where the editor stores "Y" when checked and "N" when
		/// unchecked.
		/// </summary>
		public void SetStringDefault()
		{
			ValueType = CheckValueType.String;
			CheckedValue = "Y";
			UnCheckedValue = "N";
		}
		#endregion;

		#region GenerateFun
		public override void GenerateDeclareCode(StringBuilder builder)
		{
			// Both passes each test, so it produces two declarations: the CheckEdit field and the
			// RepositoryItemCheckEdit field.
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.NormalEditor)
				builder.AppendLine("        private DevExpress.XtraEditors.CheckEdit " + EditorName + ";");
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.RepositoryItemEditor)
				builder.AppendLine("        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit " + RepositoryName + ";");
		}

		public override void GenerateNewInstanceCode(StringBuilder builder)
		{
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.NormalEditor)
				builder.AppendLine("            this." + EditorName + " = new DevExpress.XtraEditors.CheckEdit();");
			if (EditorType == CG_EditorType.Both || EditorType == CG_EditorType.RepositoryItemEditor)
				builder.AppendLine("            this." + RepositoryName + " = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();");
		}

		#region CheckValueType
		/// <summary>
		/// Decides how the checked/unchecked values are written: Boolean as literal true/false, Int
		/// inserted unquoted, String wrapped in double quotes.
		/// </summary>
		public enum CheckValueType
		{
			Boolean = 0,
			String = 1,
			Int = 2
		}
		#endregion

		#region Private
		/// <summary>
		/// Backing fields. Their initialisers are the state seen by objects built with the
		/// parameterless constructor.
		/// </summary>
		protected bool _AllowBoundCheckEdit = false;
		protected CheckValueType _ValueType = CheckValueType.Boolean;
		protected string _CheckedValue = string.Empty;
		protected string _UnCheckedValue = string.Empty;
		#endregion
		#region Property


		public bool AllowBoundCheckEdit
		{
			get { return _AllowBoundCheckEdit; }
			set { _AllowBoundCheckEdit = value; }
		}

		public CheckValueType ValueType
		{
			get { return _ValueType; }
			set { _ValueType = value; }
		}

		public string CheckedValue
		{
			get { return _CheckedValue; }
			set { _CheckedValue = value; }
		}

		public string UnCheckedValue
		{
			get { return _UnCheckedValue; }
			set { _UnCheckedValue = value; }
		}
		#endregion
		/// <summary>
		/// Width comes from the caller and height is fixed at 21. For example, left 10, top 20,
		/// width 120 gives Point(10, 20) and Size(120, 21).
		/// </summary>
		public override void GenerateEditorSettings(StringBuilder builder, int left, int top, int width)
		{
			string name = this.EditorName;
			builder.AppendLine("            this." + name + ".EditValue = true;");
			builder.AppendLine("            this." + name + ".Location = new System.Drawing.Point(" + left.ToString() + ", " + top.ToString() + ");");
			builder.AppendLine("            this." + name + ".Name = \"" + name + "\";");
			builder.AppendLine("            this." + name + ".Properties.Caption = \"" + this.FieldCaption + "\";");
			builder.AppendLine("            this." + name + ".Size = new System.Drawing.Size(" + width.ToString() + ", " + 21.ToString()+ ");");
			builder.AppendLine("            this." + name + ".TabIndex = 0;");
			builder.AppendLine("            this." + name + ".Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;");
			AddEditorColorSettings(builder, CG_EditorType.NormalEditor, this.TableType);
			// Explicit values are written only outside bound mode, so bound editors keep whatever
			// DataBinderTools.BoundCheckEdit sets up.
			if (!AllowBoundCheckEdit)
			{
				if (ValueType == CheckValueType.Boolean)
				{
					builder.AppendLine("            this." + name + ".Properties.ValueChecked = true;");
					builder.AppendLine("            this." + name + ".Properties.ValueUnchecked = false;");
				}
				if (ValueType == CheckValueType.Int)
				{
					// Int values are pasted as raw text, so CheckedValue "1" yields "ValueChecked
					// = 1;". An empty value leaves nothing after the equals sign.
					builder.AppendLine("            this." + name + ".Properties.ValueChecked = " + CheckedValue + ";");
					builder.AppendLine("            this." + name + ".Properties.ValueUnchecked = " + UnCheckedValue + ";");
				}
				if (ValueType == CheckValueType.String)
				{
					// String values are placed between quotes exactly as stored: "Y" yields
					// ValueChecked = "Y".
					builder.AppendLine("            this." + name + ".Properties.ValueChecked = \"" + CheckedValue + "\";");
					builder.AppendLine("            this." + name + ".Properties.ValueUnchecked = \"" + UnCheckedValue + "\";");
				}
			}
		}

		/// <summary>
		/// The name comes from GetRepositoryName(tableType) rather than RepositoryName, and the
		/// caption is always the fixed text "Check".
		/// </summary>
		public override void GenerateRepositoryItemSettings(StringBuilder builder, TableType tableType)
		{
			string repositoryName = GetRepositoryName(tableType);
			builder.AppendLine("            this." + repositoryName + ".Name = \"" + repositoryName + "\";");
			builder.AppendLine("            this." + repositoryName + ".AutoHeight = false;");
			builder.AppendLine("            this." + repositoryName + ".Caption = \"Check\";");
			builder.AppendLine("            this." + repositoryName + ".NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;");
			AddEditorColorSettings(builder, CG_EditorType.RepositoryItemEditor, tableType);
			if (!AllowBoundCheckEdit)
			{
				if (ValueType == CheckValueType.Boolean)
				{
					builder.AppendLine("            this." + repositoryName + ".ValueChecked = true;");
					builder.AppendLine("            this." + repositoryName + ".ValueUnchecked = false;");
				}
				if (ValueType == CheckValueType.Int)
				{
					builder.AppendLine("            this." + repositoryName + ".ValueChecked = " + CheckedValue + ";");
					builder.AppendLine("            this." + repositoryName + ".ValueUnchecked = " + UnCheckedValue + ";");
				}
				if (ValueType == CheckValueType.String)
				{
					builder.AppendLine("            this." + repositoryName + ".ValueChecked = \"" + CheckedValue + "\";");
					builder.AppendLine("            this." + repositoryName + ".ValueUnchecked = \"" + UnCheckedValue + "\";");
				}
			}
		}

		/// <summary>
		/// Bound mode emits this call, and it is the only case that does, mirroring the skipped
		/// value lines in both settings methods.
		/// </summary>
		public override void GenerateEvenMethodName(StringBuilder builder)
		{
			if (AllowBoundCheckEdit)
			{
				string name = this.EditorName;
				builder.AppendLine("            DataBinderTools.BoundCheckEdit(" + name + ");");
			}
		}

		public override void GenerateEvenMethodBody(StringBuilder builder)
		{
		}
		#endregion
	}
}
