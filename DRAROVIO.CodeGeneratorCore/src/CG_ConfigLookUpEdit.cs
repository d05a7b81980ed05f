/*
 * Holds the design-time settings for a DevExpress LookUpEdit and turns them into C# designer code,
 * both for a stand-alone editor and for a grid repository item. DataSourceType selects how the
 * generated code fills the dropdown. With BindingCacheData it uses a property found by reflection
 * (BoundDataSource). With BindingMethod it uses a static method call found by reflection
 * (BoundMethod). With BindingTable it loads a lookup table by name, optionally through a generated
 * Cache_ property. LookupEditColumns supplies the dropdown columns, with empty rows skipped. The
 * event-name pass emits the binding statements. When table caching is on, the event-body pass
 * emits the matching cache property.
 */
using DRAROVIO.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Reflection;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// LookUpEdit输入框的代码辅助构建器类
    /// </summary>
    public class CG_ConfigLookUpEdit : CG_ConfigBaseEdit
    {
        #region 辅助类型

        /// <summary>
        /// 绑定数据源的类型
        /// </summary>
        public enum BindingDataSourceType
        {
            /// <summary>
            /// The values after NoBinding are implicitly 1, 2 and 3. Each value selects exactly one
            /// branch in GenerateEvenMethodNameSub, and NoBinding matches none, so no binding
            /// statement is emitted.
            /// </summary>
            NoBinding    = 0,           //不绑定数据源
            BindingMethod,             //通过方法绑定数据源
            BindingCacheData,          //绑定数据库缓存
            BindingTable               //绑定数据表
        }
        #endregion

        /// <summary>
        /// 绑定数据源的类型
        /// </summary>
        public BindingDataSourceType DataSourceType
        {
            // Decides which of BoundDataSource, BoundMethod or LookUpTableName is read when the
            // binding statement is generated. The other two are ignored.
            get { return _DataSourceType ; }
            set { _DataSourceType  = value; }
        }

        /// <summary>
        /// 绑定数据源的缓存
        /// </summary>
        public CG_ReflectionItem BoundDataSource
        {
            // Read only when DataSourceType is BindingCacheData. Its SourceCode is pasted verbatim
            // as the data-source argument of DataBinder.BindingLookupEditDataSource.
            get { return _BoundDataSource; }
            set { _BoundDataSource = value; }
        }

        /// <summary>
        /// 绑定数据源的方法
        /// </summary>
        public CG_ReflectionItem BoundMethod
        {
            // Read only when DataSourceType is BindingMethod. Its SourceCode is treated as a
            // format string whose {0} is replaced by the editor name.
            get { return _BoundMethod; }
            set { _BoundMethod = value; }
        }
              
        /// <summary>
        /// 数据配置
        /// </summary>
        public List<CG_LookUpEditColumn> LookupEditColumns
        {
            // Column definitions for the dropdown list. Entries whose FieldName and Caption are
            // both empty are skipped when code is generated, so the six default entries produce no
            // columns until they are filled in.
            get { return _LookupEditColumns; }
            set { _LookupEditColumns  = value; }
        }

        /// <summary>
        /// 绑定方法的集合
        /// </summary>
        public List<CG_ReflectionItem> LookUpByMethods
        {
            // No generation method in this class reads this list or LookUpByProperties. Copy hands
            // both to the clone by reference.
            get { return _LookUpByMethods; }
            set { _LookUpByMethods  = value; }
        }

        /// <summary>
        /// 绑定缓存的集合
        /// </summary>
        public List<CG_ReflectionItem> LookUpByProperties
        {
            get { return _LookUpByProperties; }
            set { _LookUpByProperties  = value; }
        }
        
        /// <summary>
        /// 列表名称
        /// </summary>
        public string DisplayMember
        {
            // Written into the generated binding call as a quoted string. When it or ValueMember
            // is empty, the call is still emitted, preceded by a warning comment.
            get { return _DisplayMember; }
            set { _DisplayMember = value; }
        }

        /// <summary>
        /// 值名称
        /// </summary>
        public string ValueMember
        {
            get { return _ValueMember; }
            set { _ValueMember = value; }
        }

        /// <summary>
        /// 快速加载的时候是否启用缓存机制
        /// </summary>
        public bool GenerateCacheCode
        {
            // Only matters with BindingTable. When true, the binding reads `this.Cache_<table>`
            // and GenerateEvenMethodBody emits that property. When false, the binding calls
            // CommonData.GetLookupData directly.
            get { return _GenerateCacheCode; }
            set { _GenerateCacheCode = value; }
        }

        /// <summary>
        /// 将要查找的数据表名
        /// </summary>
        public string LookUpTableName
        {
            // Becomes part of the generated identifier Cache_<name> and is also used as a quoted
            // table name. An empty value disables both the BindingTable binding and the cache
            // property.
            get { return _LookUpTableName; }
            set { _LookUpTableName = value; }
        }

        #region 成员变量

        //绑定数据源的类型
        protected BindingDataSourceType _DataSourceType = BindingDataSourceType.NoBinding;

        //绑定数据源的Property
        protected CG_ReflectionItem _BoundDataSource = null;

        //绑定数据源的方法
        protected CG_ReflectionItem _BoundMethod = null;

        //数据配置
        protected List<CG_LookUpEditColumn> _LookupEditColumns = null;

        //绑定Method所有的单元格集合
        protected List<CG_ReflectionItem> _LookUpByMethods = null;

        //绑定Property所有的单元格集合
        protected List<CG_ReflectionItem> _LookUpByProperties = null;

        //输入框的值名称
        protected string _DisplayMember = string.Empty;

        //输入框的值
        protected string _ValueMember = string.Empty;

        //是否生成Cache代码
        protected bool _GenerateCacheCode = false;

        //将要查找的数据表名
        protected string _LookUpTableName = string.Empty;

        #endregion

        /// <summary>
        /// 反序列化时使用
        /// </summary>
        public CG_ConfigLookUpEdit()
        {

        }

        #region 构造函数
        public CG_ConfigLookUpEdit(TableType tableType, CG_EditorType editorType, string editorPrefix)
            : base(tableType, editorType, editorPrefix)
        {
            // Each editor built through this constructor gets a new GUID as its ConfigKey.
            ConfigKey = Guid.NewGuid().ToString();
            // Starts with six default column entries, all skipped at generation time until
            // FieldName or Caption is set.
            LookupEditColumns = CreateLookUpEditConfigSource();
            LookUpByMethods = null;
            LookUpByProperties = null;
            IsSupportRepositoryItem = true; //该输入框支持RepositoryItem
            DataSourceType = BindingDataSourceType.NoBinding;

        }
        #endregion

        /// <summary>
        /// 必须实现的方法：以便数据源的复制，若没有实现会导致Class_DataEdit设计的时候，DataEditors的值改变反而引起Class_DataList的DataEditors属性也改变。
        /// </summary>
        /// <returns></returns>
        public override CG_ConfigBaseEdit Copy()
        {

            // After the base clone, the reflection items and column list are replaced with objects
            // built by their own Copy methods. As a result, editing the clone's binding or columns
            // does not touch this instance.
            CG_ConfigLookUpEdit t = (CG_ConfigLookUpEdit)DataConverter.CloneObject( this );

            //处理绑定数据源
            t.BoundDataSource = this.BoundDataSource == null ? null : this.BoundDataSource.Copy();

            //处理绑定方法
            t.BoundMethod = this.BoundMethod == null ? null : this.BoundMethod.Copy();
            
            //数据配置
            t.LookupEditColumns = this.LookupEditColumns == null ? null : this.CopyConfigSource();
            // These two lists are assigned by reference, so the clone and the original share the
            // same list objects.
            t.LookUpByMethods = this.LookUpByMethods;
            t.LookUpByProperties = this.LookUpByProperties;

            return t;
        }

        /// <summary>
        /// 创建默认数据配置
        /// </summary>
        public static List<CG_LookUpEditColumn>  CreateLookUpEditConfigSource()
        {
            // Always six entries, created with the arguments 1 through 6.
            List<CG_LookUpEditColumn> source = new List<CG_LookUpEditColumn>();
            source.Add(new CG_LookUpEditColumn(1));
            source.Add(new CG_LookUpEditColumn(2));
            source.Add(new CG_LookUpEditColumn(3));
            source.Add(new CG_LookUpEditColumn(4));
            source.Add(new CG_LookUpEditColumn(5));
            source.Add(new CG_LookUpEditColumn(6));
            return source;
        }

        /// <summary>
        /// 获取列
        /// </summary>
        /// <returns></returns>
        private List<CG_LookUpEditColumn> GetColumns()
        {
            List<CG_LookUpEditColumn> c = new List<CG_LookUpEditColumn>() ;
            foreach (CG_LookUpEditColumn item in LookupEditColumns )
            {
                // An entry is kept when either FieldName or Caption is non-empty. For example, an
                // entry with FieldName "Code" and an empty Caption is still emitted, with an empty
                // caption string.
                if (string.IsNullOrEmpty(item.FieldName) && string.IsNullOrEmpty(item.Caption))
                    continue;
                else
                    c.Add(item);
            }
            return c;
        }

        /// <summary>
        /// 复制数据源
        /// </summary>
        /// <returns></returns>
        public List<CG_LookUpEditColumn> CopyConfigSource()
        {
            // Builds a new list whose elements are per-item copies. LookupEditColumns must not be
            // null here; Copy checks for null before calling this method.
            List<CG_LookUpEditColumn> c = new List<CG_LookUpEditColumn>();
            foreach (CG_LookUpEditColumn item in LookupEditColumns)
                c.Add(item.Copy());
            return c;
        }

        /// <summary>
        /// 生成成员变量
        /// </summary>
        /// <param name="builder"></param>
        public override void GenerateDeclareCode(StringBuilder builder)
        {
            if (EditorType == CG_EditorType.All || EditorType == CG_EditorType.NormalEditor)
                builder.AppendLine("        private DevExpress.XtraEditors.LookUpEdit " + EditorName + ";");

            if (EditorType == CG_EditorType.All || EditorType == CG_EditorType.RepositoryItemEditor)
                builder.AppendLine("        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit " + RepositoryName  + ";");
        }

        /// <summary>
        /// 生成输入框实例
        /// </summary>
        /// <param name="builder"></param>
        public override void GenerateNewInstanceCode(StringBuilder builder)
        {
            if (EditorType == CG_EditorType.All || EditorType == CG_EditorType.NormalEditor)
                builder.AppendLine("            this." + EditorName + " = new DevExpress.XtraEditors.LookUpEdit();");

            if (EditorType == CG_EditorType.All || EditorType == CG_EditorType.RepositoryItemEditor)
                 builder.AppendLine("            this." + RepositoryName  + " = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();");
        }

        /// <summary>
        /// 生成输入框的设置
        /// </summary>
        /// <param name="builder"></param>
        public override void GenerateEditorSettings(StringBuilder builder, int left, int top, int width)
        {
            string s = EditorName;
            builder.AppendLine("            this." + s + ".Location = new System.Drawing.Point(" + left.ToString() + ", " + top.ToString() + ");");
            builder.AppendLine("            this." + s + ".Name = \"" + s + "\";");
            // Uses the predefined Combo button, which gives the editor a dropdown arrow instead of
            // the plain button used by ButtonEdit.
            builder.AppendLine("            this." + s + ".Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });");
            builder.AppendLine("            this." + s + ".Properties.NullText = \"\";");
            // Both the popup width (300) and the editor height (21) are fixed; only the location
            // and width come from the caller.
            builder.AppendLine("            this." + s + ".Properties.PopupWidth = 300;"); // 旧版此行代码不能运行,改为支持DevExpress12.2.5以上版本;
            builder.AppendLine("            this." + s + ".Size = new System.Drawing.Size(" + width.ToString() + ", " + 21.ToString() + ");");
            builder.AppendLine("            this." + s + ".TabIndex = 0;");

            //设置编辑器的只读和禁用颜色
            AddEditorColorSettings(builder, CG_EditorType.NormalEditor , TableType);
            
            //添加数据配置
            List<CG_LookUpEditColumn> columns = GetColumns();
            // With no usable columns, no Columns.AddRange line is generated at all, so the
            // generated dropdown has no explicit column definitions.
            if (columns.Count > 0)
            {
                builder.AppendLine("            this." + s  + ".Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {");
                int i = 0;
                foreach (CG_LookUpEditColumn item in columns)
                {
                    // The first column is written without a leading comma and each later one is
                    // prefixed by ",". Because Append adds no line breaks, all columns land on one
                    // generated line. For example, two columns give `...LookUpColumnInfo("Code",
                    // 80, "编号"),            new ...LookUpColumnInfo("Name", 120, "名称")});`.
                    if (i == 0)
                        builder.Append("            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(\"" + item.FieldName + "\", " + item.Width.ToString() + ", \"" + item.Caption + "\")");
                    else
                    {
                        builder.Append(",");
                        builder.Append("            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(\"" + item.FieldName + "\", " + item.Width.ToString() + ", \"" + item.Caption + "\")");
                    }
                    i++;
                }
                builder.AppendLine("});");
            }

        }

        /// <summary>
        /// 生成RepositoryItem的设置
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="tableType"></param>
        public override void GenerateRepositoryItemSettings(StringBuilder builder, TableType tableType)
        {
            // Mirrors GenerateEditorSettings, but the settings go directly on the repository item
            // instead of through `.Properties`, and AutoHeight is turned off so the editor fits
            // the grid cell.
            string s = GetRepositoryName(tableType);
            builder.AppendLine("            this." + s + ".Name = \"" + s + "\";");
            builder.AppendLine("            this." + s + ".Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });");
            builder.AppendLine("            this." + s + ".NullText = \"\";");
            builder.AppendLine("            this." + s + ".PopupWidth = 300;");     // 旧版此行代码不能运行,改为支持DevExpress12.2.5以上版本;
            builder.AppendLine("            this." + s + ".AutoHeight = false;");

            //设置编辑器的只读和禁用颜色
            AddEditorColorSettings(builder, CG_EditorType.RepositoryItemEditor  , tableType );


            //添加数据配置
            List<CG_LookUpEditColumn> columns = GetColumns();
            if (columns.Count > 0)
            {
                // Uses the same comma-joining loop as the stand-alone editor, so both variants
                // receive an identical column list.
                builder.AppendLine("            this." + s  +  ".Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {");
                int i = 0;
                foreach (CG_LookUpEditColumn item in columns)
                {
                    if (i == 0)
                        builder.Append("            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(\"" + item.FieldName + "\", " + item.Width.ToString() + ", \"" + item.Caption + "\")");
                    else
                    {
                        builder.Append(",");
                        builder.Append("            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(\"" + item.FieldName + "\", " + item.Width.ToString() + ", \"" + item.Caption + "\")");
                    }
                    i++;
                }
                builder.AppendLine("});");
            }
        }

        /// <summary>
        /// 生成输入框事件方法签名
        /// </summary>
        /// <param name="builder"></param>
        public override void GenerateEvenMethodName(StringBuilder builder)
        {

            // A master-table lookup gets two binding statements, one for the stand-alone editor
            // and one for the master repository item. A detail-table lookup gets only the detail
            // repository binding. Any other TableType produces nothing.
            if (this.TableType == DRAROVIO.CodeGeneratorCore.TableType.Master)
            {
                string s = EditorName;
                GenerateEvenMethodNameSub(builder, s, CG_EditorType.NormalEditor);
                s = GetRepositoryName(DRAROVIO.CodeGeneratorCore.TableType.Master);
                GenerateEvenMethodNameSub(builder, s, CG_EditorType.RepositoryItemEditor);
            }

            if (this.TableType == DRAROVIO.CodeGeneratorCore.TableType.Detail)
            {
                string s = GetRepositoryName(DRAROVIO.CodeGeneratorCore.TableType.Detail);
                GenerateEvenMethodNameSub(builder, s, CG_EditorType.RepositoryItemEditor);
            }

        }

        /// <summary>
        /// 生成绑定数据源事件
        /// </summary>
        /// <param name="builder"></param>
        private void GenerateEvenMethodNameSub(StringBuilder builder, string editorName, CG_EditorType editorType)
        {
            string s = "";

            // Only one branch runs. Each branch also requires its source to be present: a non-null
            // reflection item, or a non-empty table name. If the source is missing, nothing is
            // emitted even when DataSourceType is set.
            if (DataSourceType == BindingDataSourceType.BindingCacheData && BoundDataSource != null)
            {
                s = "DataBinder.BindingLookupEditDataSource({0}, {1}, \"{2}\", \"{3}\");";
                // For example, editor "txtUnit", SourceCode "DataDictCache.Cache.Units",
                // DisplayMember "Name" and ValueMember "Code" produce
                // `DataBinder.BindingLookupEditDataSource(txtUnit, DataDictCache.Cache.Units,
                // "Name", "Code");`.
                s = string.Format(s, editorName, BoundDataSource.SourceCode, DisplayMember, ValueMember);
                if (string.IsNullOrEmpty(DisplayMember) || string.IsNullOrEmpty(ValueMember))
                    builder.AppendLine("            //注意：您没有配置LookupEdit组件的DisplayMember及ValueMember属性!");
                builder.AppendLine("            " + s);
            }
            else if (DataSourceType == BindingDataSourceType.BindingMethod && BoundMethod != null)
            {
                // Method items from CG_LookUpByMethod carry a {0} placeholder for the editor. For
                // example, "Binder.LoadUnits({0});" with editor "txtUnit" becomes
                // "Binder.LoadUnits(txtUnit);". An empty SourceCode emits nothing.
                s = string.Format(BoundMethod.SourceCode, editorName);
                if (s != "")
                {
                     builder.AppendLine("            " + s);
                }

            }
            else if (DataSourceType == BindingDataSourceType.BindingTable && LookUpTableName != "")
            { 
                if (GenerateCacheCode)
                {
                    // Refers to the Cache_<table> property generated by GenerateEvenMethodBody,
                    // which runs under the same three conditions. The binding therefore always has
                    // a matching property in the same output.
                    string cacheName = "this.Cache_" + LookUpTableName;
                    s = "DataBinder.BindingLookupEditDataSource({0}, {1}, \"{2}\", \"{3}\");";
                    s = string.Format(s, editorName, cacheName, DisplayMember, ValueMember);
                    if (string.IsNullOrEmpty(DisplayMember) || string.IsNullOrEmpty(ValueMember))
                        builder.AppendLine("            //注意：您没有配置LookupEdit组件的DisplayMember及ValueMember属性!");
                    builder.AppendLine("            " + s);
                }
                else
                {
                    // Without caching, the generated code queries the lookup table on every
                    // binding. For example, table "Unit" gives `CommonData.GetLookupData("Unit")`
                    // as the data-source argument.
                    string cacheName = "CommonData.GetLookupData(\"" + LookUpTableName + "\")";
                    s = "DataBinder.BindingLookupEditDataSource({0}, {1}, \"{2}\", \"{3}\");";
                    s = string.Format(s, editorName, cacheName, DisplayMember, ValueMember);
                    if (string.IsNullOrEmpty(DisplayMember) || string.IsNullOrEmpty(ValueMember))
                        builder.AppendLine("            //注意：您没有配置LookupEdit组件的DisplayMember及ValueMember属性!");
                    builder.AppendLine("            " + s);
                }
            }
        }

        /// <summary>
        /// 生成输入框的相关事件~MethodBody
        /// </summary>
        /// <param name="builder"></param>
        public override void GenerateEvenMethodBody(StringBuilder builder)
        {
            // These conditions must match the cached BindingTable branch of
            // GenerateEvenMethodNameSub. Otherwise the generated `this.Cache_<table>` reference
            // would have no property behind it.
            if (DataSourceType == BindingDataSourceType.BindingTable && GenerateCacheCode && LookUpTableName != "")
            { 
                builder.AppendLine("");
                builder.AppendLine("        /// <summary>");
                builder.AppendLine("        /// 此属性由生成器自动生成，请将代码复制到DataDictCache.cs文件, 并去掉 [Cache_] 前缀");
                builder.AppendLine("        /// 若编译不通过，引用：using DRAROVIO.CodeGeneratorCore;");
                builder.AppendLine("        /// </summary>");
                // This is the attribute CG_LookUpByProperty.Load looks for. Once the property is
                // moved into a type scanned by that loader, it can be selected as a
                // BindingCacheData source.
                builder.AppendLine("        [CG_LookupDataSourceAttribute(\"数据表:" + LookUpTableName + "\")]");
                builder.AppendLine("        public DataTable Cache_" + LookUpTableName);
                builder.AppendLine("        {");
                builder.AppendLine("            get");
                builder.AppendLine("            {");              
                // The generated getter looks up the table in DataDictCache.Cache first. On a miss,
                // it loads the table, sets its TableName to the same name passed to FindFromCache,
                // and adds it to the cache, so later reads of that table name go through the
                // cache.
                builder.AppendLine("                DataTable dt = DataDictCache.Cache.FindFromCache(\"" + LookUpTableName + "\");");
                builder.AppendLine("                if (dt == null)");
                builder.AppendLine("                {");
                builder.AppendLine("                    dt = CommonData.GetLookupData(\"" + LookUpTableName + "\");");
                builder.AppendLine("                    dt.TableName = \"" + LookUpTableName + "\";");
                builder.AppendLine("                    DataDictCache.Cache.AddToCache(dt);");
                builder.AppendLine("                }");
                builder.AppendLine("                return dt;");
                builder.AppendLine("            }");
                builder.AppendLine("        }");
                builder.AppendLine("");
            }
        }
    }
}
