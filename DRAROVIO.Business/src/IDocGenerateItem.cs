/*
 * Contract for one item that generates a target document: it names the target form and menu,
 * reports whether a document number is needed or already exists, accepts an assigned number and
 * runs generation through a business object.
 */
using System;
using System.Windows.Forms;
using DRAROVIO.Common;

namespace DRAROVIO.Business
{
    public interface IDocGenerateItem
    {
        string ItemCaption { get;}
        string TargetFormName { get;}
        string TargetFormMenuName { get; }
        Type TargetFormType { get;}
        bool IsSuccess { get;}
        bool IsDocNoRequired { get;}
        /// <summary>
        /// 检查ID是否存在
        /// </summary>
        /// <param name="DocNo"></param>
        /// <returns>true:存在 false:不存在</returns>
        bool IsDocNoExists(string DocNo);
        bool Generate(bllBaseBusiness targetBLL);

        void SetDocNo(string DocNo);
    }
}
