/*
 * Restarts the program by starting the entry assembly's file again and then ending the current
 * process. InitLocation must be called first to record that path.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace DRAROVIO.Library
{
    public static class ApplicationHelper
    {
        private static string _location;
        public static void InitLocation()
        {
            _location = System.Reflection.Assembly.GetEntryAssembly().Location;
        }
        public static void Restart()
        {
            // Without a stored path, Restart throws before starting anything.
            if (string.IsNullOrEmpty(_location))
                throw new ArgumentException("请先调用 ApplicationHelper.InitLocation 方法");

            Process.Start(_location);
            Application.Exit();
            // Ends the process with code 0 right after asking the message loop to exit.
            Environment.Exit(0);
        }
    }
}
