/*
 * Shows status text in a WinForms Label and calls Update so the new text paints at once, even
 * while the UI thread is busy.
 */
using System.Windows.Forms;
using DRAROVIO.Interfaces;

namespace DRAROVIO.Library.CommonClass
{
    public class LoadStatus : IMsg
    {
        private Label _lbl;

        public LoadStatus(Label lbl)
        {
            _lbl = lbl;
        }

        #region IMsg 成员

        public void UpdateMessage(string msg)
        {
            _lbl.Text = msg;
            _lbl.Update();
        }

        #endregion
    }
}
