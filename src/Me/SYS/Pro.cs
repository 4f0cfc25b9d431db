using System;
using System.Diagnostics;

namespace Me.SYS
{
    public class Pro
    {
        /// <summary>
        /// Kills every process whose name matches case-insensitively. The first exception stops the
        /// loop and returns false.
        /// </summary>
        public static bool Kill(string ProcessName)
        {
            try
            {
                Process[] mp = Process.GetProcesses();
                foreach (Process pr in mp)
                {
                    if (pr.ProcessName.ToLower() == ProcessName.ToLower())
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
