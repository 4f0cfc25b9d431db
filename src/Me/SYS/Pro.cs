using System;
using System.Diagnostics;

namespace Me.SYS
{
    public class Pro
    {
        /// <summary>
        /// Kills every process whose name matches case-insensitively and that shows no window, such
        /// as a hidden Word left by automation; a program the user has open on screen is kept. The
        /// first exception stops the loop and returns false.
        /// </summary>
        public static bool Kill(string ProcessName)
        {
            try
            {
                Process[] mp = Process.GetProcesses();
                foreach (Process pr in mp)
                {
                    if (pr.ProcessName.ToLower() == ProcessName.ToLower() && pr.MainWindowHandle == IntPtr.Zero)
                    {
                        pr.Kill();
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
