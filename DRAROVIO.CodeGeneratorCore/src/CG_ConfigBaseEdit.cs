/*
 * Holds the settings for one data field's editor and writes C# source lines for it into a
 * StringBuilder. Each instance keeps a field name, an editor prefix, a Master or Detail table type
 * and colours, and builds from them the member names used in every emitted line. GenerateBeginInit
 * and GenerateEndInit write matching ISupportInitialize BeginInit and EndInit calls, while
 * subclasses supply declaration, instantiation, settings, event and copy code through the abstract
 * members. AddEditorColorSettings is a shared helper for subclasses that writes appearance colour
 * lines.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;


namespace DRAROVIO.CodeGeneratorCore
    {
    public abstract class CG_ConfigBaseEdit
        {
        /// <summary>
        /// Leaves every field at its initializer: ConfigKey is empty, EditorType is All, TableType
        /// is Master and AllowEditEditor is false, which is the opposite of what the other
        /// constructor sets.
        /// </summary>
        public CG_ConfigBaseEdit()
            {
            

            }

        /// <summary>
        /// Gives each configuration a new GUID string as its ConfigKey, so two configurations built
        /// this way get different keys. FieldName is not set here, so until it is assigned,
        /// EditorName is just the prefix and RepositoryName is just "repM_" or "repD_".
        /// </summary>
        public CG_ConfigBaseEdit(TableType tableType,CG_EditorType editorType, string editorPrefix)
            {
            this.IsByManualConfig = false;
            this.ConfigKey = Guid.NewGuid().ToString();
            this.EditorPrefix = editorPrefix;
            this.TableType = tableType;
          
            this.EditorType = editorType;
            this.AllowEditColumn = false;
            this.AllowEditEditor = true;
            this.IsSupportRepositoryItem = false;
            }

        /// <summary>
        /// The two checks are independent, so All writes both lines, with the editor line first.
        /// For example, prefix "txt", field "Name" and Master give BeginInit on
        /// this.txtName.Properties and on this.repM_Name.
        /// </summary>
        public virtual void GenerateBeginInit(StringBuilder builder)
            {
            if (this.EditorType == CG_EditorType.All || this.EditorType ==CG_EditorType.NormalEditor)
                builder.AppendLine("            ((System.ComponentModel.ISupportInitialize)(this." + this.EditorName + ".Properties)).BeginInit();");
            if (this.EditorType == CG_EditorType.All || this.EditorType ==CG_EditorType.RepositoryItemEditor)
                builder.AppendLine("            ((System.ComponentModel.ISupportInitialize)(this." + this.RepositoryName + ")).BeginInit();");
            }

        /// <summary>
        /// Uses the same tests as GenerateBeginInit, so each EndInit matches a BeginInit only if
        /// EditorType, FieldName and TableType are unchanged between the two calls.
        /// </summary>
        public virtual void GenerateEndInit(StringBuilder builder)
            {
            if (this.EditorType == CG_EditorType.All || this.EditorType ==CG_EditorType.NormalEditor)
                builder.AppendLine("            ((System.ComponentModel.ISupportInitialize)(this." + this.EditorName + ".Properties)).EndInit();");
            if (this.EditorType == CG_EditorType.All || this.EditorType ==CG_EditorType.RepositoryItemEditor)
                builder.AppendLine("            ((System.ComponentModel.ISupportInitialize)(this." + this.RepositoryName + ")).EndInit();");
            }


        #region Properties
        /// <summary>
        /// Defaults to empty and is replaced with a GUID string by the parameterised constructor.
        /// </summary>
        protected string _ConfigKey = string.Empty;
        public string ConfigKey
            {
            get { return _ConfigKey; }
            set { _ConfigKey = value; }
            }

        protected string _FieldName = string.Empty;
        public string FieldName
            {
            get { return _FieldName; }
            set { _FieldName = value; }
            }

        protected string _FieldCaption = string.Empty;
        public string FieldCaption
            {
            get { return _FieldCaption; }
            set { _FieldCaption = value; }
            }
        /// <summary>
        /// The field default is false, but the parameterised constructor turns it on.
        /// </summary>
        protected bool _AllowEditEditor = false;
        public bool AllowEditEditor
            {
            get { return _AllowEditEditor; }
            set { _AllowEditEditor = value; }
            }
        protected bool _AllowEditColumn = false;
        public bool AllowEditColumn
            {
            get { return _AllowEditColumn; }
            set { _AllowEditColumn = value; }
            }
        protected bool _ColumnVisible = false;
        public bool ColumnVisible
            {
            get { return _ColumnVisible; }
            set { _ColumnVisible = value; }
            }
        protected Color _ForeColorEditor = Color.Black;
        public Color ForeColorEditor
            {
            get { return _ForeColorEditor; }
            set { _ForeColorEditor = value; }
            }
        protected Color _BackColorEditor = Color.White;
        public Color BackColorEditor
            {
            get { return _BackColorEditor; }
            set { _BackColorEditor = value; }
            }
        protected Color _ForeColorColumn = Color.Black;
        public Color ForeColorColumn
            {
            get { return _ForeColorColumn; }
            set { _ForeColorColumn = value; }
            }
        protected Color _BackColorColumn = Color.White;
        public Color BackColorColumn
            {
            get { return _BackColorColumn; }
            set { _BackColorColumn = value; }
            }
        protected CG_EditorType _EditorType = CG_EditorType.All;
        public CG_EditorType EditorType
            {
            get { return _EditorType; }
            set { _EditorType = value; }
            }
        protected TableType _TableType = TableType.Master;
        public TableType TableType
            {
            get { return _TableType; }
            set { _TableType = value; }
            }
        protected bool _IsSupportRepositoryItem = false;

        public bool IsSupportRepositoryItem
            {
            get { return _IsSupportRepositoryItem; }
            set { _IsSupportRepositoryItem = value; }
            }

        protected bool _IsByManualConfig = false;
        public bool IsByManualConfig
            {
            get { return _IsByManualConfig; }
            set { _IsByManualConfig = value; }
            }

        /// <summary>
        /// The result is the prefix joined directly to the field name with no separator, for
        /// example "txt" + "Name" gives "txtName".
        /// </summary>
        public string EditorName
            {
            get
                {

                return this.EditorPrefix + this.FieldName;
                }
            }
        protected string _EditorPrefix = string.Empty;
        public string EditorPrefix
            {
            get { return _EditorPrefix; }
            set { _EditorPrefix = value; }
            }
        /// <summary>
        /// Uses the instance's own TableType. GetRepositoryName lets callers build the name for
        /// another table type.
        /// </summary>
        public string RepositoryName
            {
            get
                {
                return GetRepositoryName(this.TableType);
                }
            }

        /// <summary>
        /// Master gives "repM_" + FieldName and Detail gives "repD_" + FieldName. Any other
        /// TableType gives an empty string.
        /// </summary>
        protected string GetRepositoryName(TableType tableType)
            {
            if (tableType==TableType.Master)
                return "repM_" + this.FieldName;
            else if (TableType.Detail==tableType)
                return "repD_" + this.FieldName;
            else
                return "";
            }
        #endregion

        #region Method

        #region abstract Method
        public abstract void GenerateDeclareCode(StringBuilder builder);
        public abstract void GenerateNewInstanceCode(StringBuilder builder);
        /// <summary>
        /// left, top and width come from the caller, so the position and width of the emitted
        /// editor are chosen outside this class.
        /// </summary>
        public abstract void GenerateEditorSettings(StringBuilder builder, int left, int top, int width);
        /// <summary>
        /// Takes the table type as a parameter rather than reading TableType, so one configuration
        /// can write repository settings for either table.
        /// </summary>
        public abstract void GenerateRepositoryItemSettings(StringBuilder builder, TableType tableType);
        public abstract void GenerateEvenMethodName(StringBuilder builder);
        public abstract void GenerateEvenMethodBody(StringBuilder builder);

        public abstract CG_ConfigBaseEdit Copy();
        /// <summary>
        /// Each branch checks for exactly one editor kind, so passing All writes no lines at all,
        /// unlike the Begin/EndInit methods. Colours are written as ARGB integers, for example
        /// White gives FromArgb(-1).
        /// </summary>
        protected virtual void AddEditorColorSettings(StringBuilder builder,
                                                      CG_EditorType editorType,
                                                      TableType tableType)
            {
            int backcolor = this.BackColorEditor.ToArgb();
            // The name is built from the tableType argument, not from the instance's TableType.
            string repositoryName=GetRepositoryName(tableType);
            string editorName = this.EditorName;
            // A colour is skipped only when its ARGB value is 0, meaning fully transparent black.
            // The default White (-1) is nonzero, so it is still written.
            if (backcolor != 0)
                {
                if (editorType == CG_EditorType.NormalEditor)
                    {
                    builder.AppendLine("            this." + editorName + ".Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(" + backcolor.ToString() + ");");
                    builder.AppendLine("            this." + editorName + ".Properties.Appearance.Options.UseBackColor = true;");
                    }
                if (editorType == CG_EditorType.RepositoryItemEditor)
                    {
                    builder.AppendLine("            this." + repositoryName + ".Appearance.BackColor = System.Drawing.Color.FromArgb(" + backcolor.ToString() + ");");
                    builder.AppendLine("            this." + repositoryName + ".Appearance.Options.UseBackColor = true;");
                    }
                }
            // Uses the same zero test for the fore colour. The default Black is -16777216, which
            // is nonzero, so it is written and UseForeColor is set to true.
            int forecolor = this.ForeColorEditor.ToArgb();
            if (forecolor != 0)
                {
                if (editorType == CG_EditorType.NormalEditor)
                    {
                    builder.AppendLine("            this." + editorName + ".Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(" + forecolor.ToString() + ");");
                    builder.AppendLine("            this." + editorName + ".Properties.Appearance.Options.UseForeColor = true;");
                    }
                if (editorType == CG_EditorType.RepositoryItemEditor)
                    {
                    builder.AppendLine("            this." + repositoryName + ".Appearance.ForeColor = System.Drawing.Color.FromArgb(" + forecolor.ToString() + ");");
                    builder.AppendLine("            this." + repositoryName + ".Appearance.Options.UseForeColor = true;");
                    }
                }
            }
        #endregion
        #endregion


        }


    }
