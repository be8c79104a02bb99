/*
 * Declares P/Invoke entry points for four user32 functions. Together they get a window's system
 * menu, show a menu as a popup at a screen point, enable or disable menu items, and post a message
 * to a window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace dnView.Services
{
    internal static class NativeMethods
    {
        #region Static methods

        #region Native methods

        /// <summary>
        /// Only this import sets SetLastError, so Marshal.GetLastWin32Error is meaningful only
        /// after GetSystemMenu. bRevert is marshalled as a Win32 BOOL.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetSystemMenu", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern System.IntPtr GetSystemMenu(System.IntPtr hWnd,
            [MarshalAs(UnmanagedType.Bool)] bool bRevert);

        [DllImport("user32.dll", EntryPoint = "TrackPopupMenuEx")]
        internal static extern int TrackPopupMenuEx(IntPtr hmenu,
            uint fuFlags,
            int x,
            int y,
            IntPtr hwnd,
            IntPtr lptpm);

        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        internal static extern IntPtr PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "EnableMenuItem")]
        internal static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        #endregion

        #endregion
    }
}
