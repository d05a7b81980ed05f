using System.Data;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DRAROVIO.Business;
using DRAROVIO.Library.PermissionForms;
using DevExpress.XtraEditors.Repository;

namespace DRAROVIO.Library.UserControls
{
    /// <summary>
    /// 图像在PictureEdit控件对象中的展示模式
    /// </summary>
    public enum ImageFillMode
    {
        /// <summary>
        /// Auto fit
        /// </summary>
        Zoom,
        /// <summary>
        /// The top left corner
        /// </summary>
        Title,
        /// <summary>
        /// Only this member has a Description. Its display text "Stretch" differs from the member
        /// name.
        /// </summary>
        [System.ComponentModel.Description("Stretch")]
        Strength,
        /// <summary>
        /// Has no Description, so the member name is the only text for it.
        /// </summary>
        Center,
        /// <summary>
        /// 拉伸到整个区域
        /// </summary>
        Squeeze
    }

    /// <summary>
    /// 扩充的LookupEditor控件的回调接口
    /// </summary>
    /// <param name="clickedRow"></param>
    public delegate void LookupEditorPopupControlClick(DataRow clickedRow);

    /// <summary>
    /// Hands a single string back to the caller.
    /// </summary>
    public delegate void OnReturnString(string RetrunStr);
    /// <summary>
    /// Takes a code and a name and returns a DataTable.
    /// </summary>
    public delegate DataTable OnShowFiltredData(string code, string name);

    /// <summary>
    /// 处理发帖数据的方式，在关闭数据发帖子页面后
    /// </summary>
    /// <param name="data">帖子使用的数据集对象</param>
    public delegate void PostAttachmentData(object data);

}
