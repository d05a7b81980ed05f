/*
 * Holds the naming prefixes and layout sizes shared by generated WinForms forms, plus helpers that
 * read settings from the WizardController passed to the constructor. Field lookups walk the
 * wizard's ComponentsMaster list, and captions come either from the field name itself or from the
 * wizard's caption sources. Every helper dereferences _wizard, so the wizard given at construction
 * must be non-null.
 */
using System;
using System.Windows.Forms;

namespace DRAROVIO.CodeGeneratorCore
{
     public class GenerateFormBase
    {
         public const string BLL_NAME = "_BLLInstance";
         public const string SEARCH_EDITOR_PREFIX = "txt_";
         public const string SEARCH_LABEL_PREFIX = "lbl_";
         public const string EDITOR_PREFIX = "txt";
         public const string COLUMN_PREFIX = "col";
         public const string COLUMN_PREFIX_DETAIL = "colD_";
         public const string LABEL_PREFIX = "lbl";
         public const string REPOSITORY_PREFIX_M = "repM_";
         public const string REPOSITORY_PREFIX_D = "repD_";
         public const string SEARCH_PANEL_NAME = "pnlSearch";
         /// <summary>
         /// Together with DEF_EDITOR_ROW this bounds an edit form to 4 editors per row over 7 rows.
         /// </summary>
         public const int DEF_EDITOR_COLUMN = 4;  //单行录入窗最多可容纳录入组件数
         public const int DEF_EDITOR_ROW = 7;     //录入窗最多可容纳行数
         public const int DEF_EDITOR_LEFT = 20;   //录入编辑窗默认左偏移位置
         public const int DEF_EDITOR_TOP = 20;    //录入编辑窗默认上偏移位置
         public const int DEF_EDITOR_WIDTH = 120; //录入编辑器默认视觉宽度
         public const int DEF_EDITOR_HEIGHT = 21; //录入编辑器默认视觉高度
         public const int DEF_EDITOR_ROW_MARGEN = 30; //录入编辑窗默认行间距
         public const int DEF_EDITOR_COL_MARGEN = 30; //录入编辑窗默认列间距

         public const int DEF_LABEL_WIDTH = 80;       //标签默认宽度
         public const int DEF_LABEL_MARGEN = 3;       //标签默认左边距


         public const int DEF_HEADER_PANEL_HEIGHT = 44;//录入编辑窗顶部控制面板高度

         public const int SEARCH_EDITOR_LEFT = 70;    //查询编辑器默认左侧位置
         public const int SEARCH_EDITOR_TOP = 5;      //查询编辑器默认上面位置
         public const int SEARCH_LABEL_WIDTH = 80;    //标签控件默认宽度
         public const int SEARCH_EDITOR_WIDTH = 120;  //查询编辑器默认宽度
         public const int SEARCH_COL_MARGEN = 20;     //查询编辑器默认列间距
         public const int SEARCH_ROW_MARGEN = 24;     //查询编辑器默认行间距
         public const int SEARCH_VERTICAL_CENTER = 16;//上下居中偏移量
         public const int SEARCH_HOR_MAX = 3;         //查询编辑器默认每行个数

        /// <summary>
        /// Shared by every helper below; the constructor stores the argument as given.
        /// </summary>
        protected WizardController _wizard = null;
        public GenerateFormBase(WizardController wizard)
        {
            _wizard = wizard;
        }

        /// <summary>
        /// An empty config list means every field is generated; otherwise the first
        /// case-insensitive name match decides, and a field not listed gets false. Example: with
        /// only "Name" set to generate, "NAME" yields true and "Age" false.
        /// </summary>
        protected bool IsGenerateMaster(string field)
        {
            if (_wizard.ComponentsMaster.Count == 0) return true;
            foreach (GenerateComponentConfigItem item in _wizard.ComponentsMaster)
            {
                if (item.FieldName.ToLower() == field.ToLower())
                    return item.IsGenerateComponent;
            }
            return false;
        }

        protected string GetCaption(string fieldName)
        {
            // IsLabelByFieldName overrides the caption source, so the raw field name becomes the
            // label text.
            if (_wizard.IsLabelByFieldName) return fieldName;
            else return _wizard.FieldCaption.GetCaption(fieldName);
        }

        protected string GetCaptionDetail(string fieldName)
        {
            // Same rule as GetCaption, but reads detail-table captions from FieldCaptionDetail.
            if (_wizard.IsLabelByFieldName) return fieldName;
            else
                return _wizard.FieldCaptionDetail.GetCaption(fieldName);
        }

        /// <summary>
        /// Unlike IsGenerateMaster, matching here is case-sensitive, so "name" will not find
        /// "Name"; null is returned when nothing matches.
        /// </summary>
        protected GenerateComponentConfigItem GetComponentConfig(string field)
        {
            foreach (GenerateComponentConfigItem item in _wizard.ComponentsMaster)
                if (item.FieldName == field) return item;
            return null;
        }
    }
}
