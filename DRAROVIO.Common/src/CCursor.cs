/*
 * Switches the Windows Forms cursor between the wait and default shapes, and imports the user32
 * call that reads the screen cursor position.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DRAROVIO.Common
{
    public class CCursor
    {
        [DllImport("user32.dll")]
        public static extern long GetCursorPos(ref Point lpPoint);

        public static void ShowWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Show();
        }

        public static void ShowDefaultCursor()
        {
            Cursor.Current = Cursors.Default;
            Cursor.Show();
        }
    }    
}
