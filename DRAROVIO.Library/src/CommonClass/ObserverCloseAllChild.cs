/*
 * Closes every MDI child of the main form given at construction when notified, but leaves module
 * containers and forms implementing IModuleBase open.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DRAROVIO.Core;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 观察者：关闭主窗体的全部子窗体（模块容器及模块主窗体除外）
    /// </summary>
    public class ObserverCloseAllChild : IObserver
    {
        private Form _MainForm;

        public ObserverCloseAllChild(Form mainForm)
        {
            _MainForm = mainForm;
        }

        public void Notify()
        {
            // The loop runs over its own list, so closing children inside the loop cannot change
            // what is being enumerated.
            List<Form> children = new List<Form>(_MainForm.MdiChildren);
            foreach (Form child in children)
            {
                if (child is frmModuleContainer || child is IModuleBase) continue;
                child.Close();
            }
        }
    }
}
