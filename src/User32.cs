/*
 * Declares the user32 entry points and metric indices the program calls; the virtual-screen
 * metrics give the rectangle spanning all monitors.
 */
using System;
using System.Runtime.InteropServices;

namespace TELNOTEC
{
    /// <summary>
    /// The few functions of user32 the software calls
    /// </summary>
    public static class User32
    {
        public enum SystemMetric
        {
            SM_CXVSCROLL = 2,
            /// <summary>
            /// The virtual screen's origin can be negative when a monitor lies left of or above the
            /// primary one.
            /// </summary>
            SM_XVIRTUALSCREEN = 76,
            SM_YVIRTUALSCREEN = 77,
            SM_CXVIRTUALSCREEN = 78,
            SM_CYVIRTUALSCREEN = 79
        }

        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(SystemMetric smIndex);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
    }
}
