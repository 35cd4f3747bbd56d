/*
 * Installs process-wide error dialogs and finds and raises another running copy of the program.
 * The static constructor runs on first use of the class, hooking WinForms thread exceptions and
 * AppDomain unhandled exceptions so each is shown in a message box with its stack trace. Because
 * SetUnhandledExceptionMode must run before any window exists, the class should be touched before
 * the first form is created. GetOtherInstance finds a peer process, and ActivateWindow shows and
 * focuses that process's main window.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.Diagnostics;

namespace Interop
{
    static class ProcessWindows
    {
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        static ProcessWindows()
        {
            Application.ThreadException += OnThreadException;
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        public static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Only Exception objects are shown; anything else thrown is ignored here.
            if (e.ExceptionObject is Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace
                        ,"发生了未知错误!"
                        ,MessageBoxButtons.OK
                        , MessageBoxIcon.Error
                );
            }

        }
        public static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message + "\n\n" + e.Exception.StackTrace
                    , "错误"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error
            );
        }

        /// <summary>
        /// Matches processes by name, skipping the current id. A peer with the same executable path
        /// is always returned. With check true, the first peer with the same name is returned even
        /// if its path differs. Example: a copy started from another folder is found only when
        /// check is true.
        /// </summary>
        static public Process GetOtherInstance(bool check = false)
        {
            try
            {
                Process thisproc = Process.GetCurrentProcess();
                Process[] AllProcesses = Process.GetProcessesByName(thisproc.ProcessName);
                foreach (var proc in AllProcesses)
                {
                    try
                    {
                        if (proc.Id != thisproc.Id)
                        {
                            if (proc.MainModule.FileName == thisproc.MainModule.FileName)
                            {
                                return proc;
                            }
                            if (check)
                                return proc;
                        }
                    }
                    catch { }
                };
                return null;
            }
            catch { return null; }
        }
        public static void ActivateWindow(Process proc)
        {
            // Command 1 is SW_SHOWNORMAL, which restores a minimized window before it is brought
            // to the front.
            ShowWindowAsync(proc.MainWindowHandle, 1);
            SetForegroundWindow(proc.MainWindowHandle);
        }
    }
}
