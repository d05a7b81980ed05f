/*
 * Defines the two marker attributes that the reflection loaders look for.
 * CG_LookupDataSourceAttribute marks properties for CG_LookUpByProperty, and
 * CG_LookupDataBoundAttribute marks methods for CG_LookUpByMethod. Their constructor arguments
 * supply the display name, and for methods the editor type, copied into each discovered
 * CG_ReflectionItem.
 */
using System;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 用于生成代码的辅助属性，用于对LookupEdit数据源类的识别,仅用于属性上。
    /// </summary>
    public class CG_LookupDataSourceAttribute : Attribute
    {
        private string _DataName = string.Empty;
        /// <summary>
        /// 需要绑定的数据源名称,如缓存名称，方法名称，数据表名称，或者其他更详细功能的说明
        /// </summary>
        public string DataName
        {
            get { return _DataName; }
            set { _DataName = value; }
        }
       
        /// <summary>
        /// CG_LookUpByProperty copies this value into CG_ReflectionItem.DataName, so it is the text
        /// shown when choosing a cache source.
        /// </summary>
        public CG_LookupDataSourceAttribute(string dataName)
        {
            DataName = dataName;
        }
    }

    /// <summary>
    /// 用于生成代码的辅助属性，用于对LookupEdit数据绑定方法类的识别,仅用于方法上。
    /// </summary>
    public class CG_LookupDataBoundAttribute : Attribute
    {
        private string _BoundName = string.Empty;
        /// <summary>
        /// 需要绑定的数据方法，如缓存名称，方法名称，数据表名称，或者其他更详细功能的说明
        /// </summary>
        public string BoundName
        {
            get { return _BoundName; }
            set { _BoundName = value; }
        }

        private CG_EditorType _EditorType = CG_EditorType.All ;

        /// <summary>
        /// 指示加载项适应的编辑器类型
        /// </summary>
        public CG_EditorType EditorType
        {
            get { return _EditorType; }
            set { _EditorType = value; }
        }

        /// <summary>
        /// BoundName becomes the item's DataName and editorType its EditorType in
        /// CG_LookUpByMethod.Load. The _EditorType field initializer is always overwritten by this
        /// constructor.
        /// </summary>
        public CG_LookupDataBoundAttribute(string boundName, CG_EditorType editorType)
        {
            BoundName = boundName;
            EditorType = editorType;
        }
    }
}
