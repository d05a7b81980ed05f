/*
 * A single data source found by reflection: a display name, a C# snippet that produces the data,
 * the editor kind it suits, and an identifying key. Both reflection loaders create these items,
 * and CG_ConfigLookUpEdit stores one as its bound source and copies it when the editor
 * configuration is cloned.
 */
using System;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 数据项，可以表示为通过方法获得的数据项，也可以是属性获得的数据项
    /// </summary>
    public class CG_ReflectionItem
    {
        private string _DataKey = string.Empty;
        private string _DataName = string.Empty;
        private string _SourceCode = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CG_ReflectionItem()
        {
            // Every new item gets a fresh GUID key. Copy overwrites it with the source item's key,
            // so copies keep the original's identity.
            DataKey = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 编辑器KEY
        /// </summary>
        public string DataKey
        {
            get { return _DataKey; }
            set { _DataKey = value; }
        }

        /// <summary>
        /// 编辑器名称
        /// </summary>
        public string DataName
        {
            get { return _DataName; }
            set { _DataName = value; }
        }

        /// <summary>
        /// 编辑器属性，即，一段C#的语句，可以作为需要绑定的数据源
        /// </summary>
        public string SourceCode
        {
            // Method items hold a format string with a {0} slot for the editor name; property
            // items hold a plain expression. The two are consumed differently by
            // CG_ConfigLookUpEdit.
            get { return _SourceCode; }
            set { _SourceCode = value; ; }
        }

        private CG_EditorType _EditorType = CG_EditorType.All;
        /// <summary>
        /// 指示加载项适应的编辑器类型
        /// </summary>
        public CG_EditorType EditorType
        {
            get { return _EditorType; }
            set { _EditorType = value; }
        }

        /// <summary>
        /// Produces a separate object with the same key, name, editor type and snippet.
        /// CG_ConfigLookUpEdit.Copy relies on this to keep the clone's bound source independent.
        /// </summary>
        public CG_ReflectionItem Copy()
        {
            CG_ReflectionItem item = new CG_ReflectionItem();
            item.DataKey = this.DataKey;
            item.DataName = this.DataName;
            item.EditorType = this.EditorType;
            item.SourceCode = this.SourceCode;
            return item;
        }

    }
}
