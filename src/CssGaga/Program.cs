/*
 * Keeps the app to a single instance. At startup it scans the running processes for one with the
 * same process name but a different id. If it finds one, it brings that process's main window to
 * the front, restores it and exits. Only when none is found does it start the Windows Forms
 * message loop with Form1.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace CssGaga
{
    static class Program
    {
        [DllImport("User32.dll")]
        public static extern int SetForegroundWindow(IntPtr hwnd);
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_RESTORE = 0xF120;
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        [STAThread]
        static void Main()
        {

            Process currentProcess = Process.GetCurrentProcess();
            foreach (Process tmpProcess in Process.GetProcesses())
            {
                if (tmpProcess.Id != currentProcess.Id &&
                    tmpProcess.ProcessName == currentProcess.ProcessName)
                {
                    SetForegroundWindow(tmpProcess.MainWindowHandle);
                    // WM_SYSCOMMAND with SC_RESTORE un-minimizes the found window, which bringing
                    // it forward alone does not do.
                    SendMessage(tmpProcess.MainWindowHandle, WM_SYSCOMMAND, SC_RESTORE, 0);
                    return;
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
