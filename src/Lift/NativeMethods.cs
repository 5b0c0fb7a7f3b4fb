/*
 * Declares the user32 SendMessage call and the WM_SETREDRAW message number, so code can send raw
 * window messages.
 */
using System;
using System.Runtime.InteropServices;

namespace Lift
{
    /// <summary>
    /// Windows API 声明
    /// </summary>
    internal static class NativeMethods
    {
        public const int WM_SETREDRAW = 0x0B;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, uint wParam, int lParam);
    }
}
