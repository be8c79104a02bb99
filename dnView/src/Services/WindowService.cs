using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Xml.Serialization;

namespace dnView.Services
{
    /// <summary>
    /// The windows of dnView beside the host program: the window active last, the owner of a
    /// dialog, the placement a window is restored to, the messages to the host's window, and the
    /// size of a maximized window.
    /// </summary>
    public static class WindowService
    {
        #region Properties

        /// <summary>
        /// The dnView window activated last; null once it is closed.
        /// </summary>
        public static Window CurrentActivatedWindow { get; set; }

        #endregion

        #region Methods

        public static void SetCurrentActivatedWindowToNullWhenReferenzedWindowCloses(object sender, EventArgs e)
        {
            if (ReferenceEquals(sender, CurrentActivatedWindow))
            {
                CurrentActivatedWindow = null;
            }
        }

        /// <summary>
        /// The window an owner object stands for: the window itself, or the window that holds the
        /// element; null for anything else.
        /// </summary>
        public static Window GetOwnerWindow(object owner) => owner as Window ?? (owner is DependencyObject element ? Window.GetWindow(element) : null);

        public static IntPtr GetWindowHandle(Window window) => new WindowInteropHelper(window).Handle;

        public static bool IsWindowEnabled(Window window) => window?.IsEnabled == true;

        /// <summary>
        /// True when the control is shown and lies, at least in part, inside its window.
        /// </summary>
        public static bool IsControlVisibleToUser(this Control control)
        {
            if (control == null || !control.IsVisible || !(Window.GetWindow(control) is Window window))
            {
                return false;
            }

            Rect bounds = control.TransformToAncestor(window).TransformBounds(new Rect(0, 0, control.ActualWidth, control.ActualHeight));
            return new Rect(0, 0, window.ActualWidth, window.ActualHeight).IntersectsWith(bounds);
        }

        /// <summary>
        /// Hands the focus back to the host program's window.
        /// </summary>
        public static void SetFocusToFoxPro() => SetForegroundWindow(ExeStart.AppGlob.DotNet2VfpHwnd);

        /// <summary>
        /// Puts the window over the host program's main window.
        /// </summary>
        public static void SetWindowPositionToFoxPro(Window window)
        {
            if (GetWindowRect(ExeStart.AppGlob.DotNet2VfpHwnd, out RECT rect))
            {
                window.Left = rect.Left;
                window.Top = rect.Top;
            }
        }

        /// <summary>
        /// Sends the text to the host program's window as WM_COPYDATA, with the sender's handle.
        /// </summary>
        public static void SendMessage(IntPtr targetHandle, IntPtr senderHandle, string message)
        {
            byte[] bytes = Encoding.Default.GetBytes(message + "\0");
            IntPtr data = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                Marshal.Copy(bytes, 0, data, bytes.Length);
                var copyData = new COPYDATASTRUCT { dwData = IntPtr.Zero, cbData = bytes.Length, lpData = data };
                SendMessage(targetHandle, WM_COPYDATA, senderHandle, ref copyData);
            }
            finally
            {
                Marshal.FreeHGlobal(data);
            }
        }

        /// <summary>
        /// The window's placement (state, normal position, minimized and maximized position) as
        /// XML.
        /// </summary>
        public static string GetPlacement(IntPtr handle)
        {
            var placement = new WINDOWPLACEMENT { length = Marshal.SizeOf(typeof(WINDOWPLACEMENT)) };
            GetWindowPlacement(handle, ref placement);
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(WINDOWPLACEMENT)).Serialize(writer, placement);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Restores the placement GetPlacement gave; a minimized window comes back in its normal
        /// state.
        /// </summary>
        public static void SetPlacement(IntPtr handle, string placementXml)
        {
            WINDOWPLACEMENT placement;
            using (var reader = new StringReader(placementXml))
            {
                placement = (WINDOWPLACEMENT)new XmlSerializer(typeof(WINDOWPLACEMENT)).Deserialize(reader);
            }

            placement.length = Marshal.SizeOf(typeof(WINDOWPLACEMENT));
            placement.flags = 0;
            placement.showCmd = placement.showCmd == SW_SHOWMINIMIZED ? SW_SHOWNORMAL : placement.showCmd;
            SetWindowPlacement(handle, ref placement);
        }

        public static string ConvertPlacementXmlToBase64String(string placementXml) => Convert.ToBase64String(Encoding.UTF8.GetBytes(placementXml));

        public static string GetPlacementXmlFromBase64String(string base64) => Encoding.UTF8.GetString(Convert.FromBase64String(base64));

        /// <summary>
        /// Answers WM_GETMINMAXINFO: a maximized window fills the work area of its monitor, so the
        /// task bar stays visible.
        /// </summary>
        public static void WmGetMinMaxInfo(IntPtr hwnd, IntPtr lParam)
        {
            var minMaxInfo = (MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(MINMAXINFO));
            IntPtr monitor = MonitorFromWindow(hwnd, MONITOR_DEFAULTTONEAREST);
            if (monitor != IntPtr.Zero)
            {
                var monitorInfo = new MONITORINFO { cbSize = Marshal.SizeOf(typeof(MONITORINFO)) };
                GetMonitorInfo(monitor, monitorInfo);
                RECT work = monitorInfo.rcWork;
                RECT screen = monitorInfo.rcMonitor;
                minMaxInfo.ptMaxPosition.X = Math.Abs(work.Left - screen.Left);
                minMaxInfo.ptMaxPosition.Y = Math.Abs(work.Top - screen.Top);
                minMaxInfo.ptMaxSize.X = Math.Abs(work.Right - work.Left);
                minMaxInfo.ptMaxSize.Y = Math.Abs(work.Bottom - work.Top);
            }

            Marshal.StructureToPtr(minMaxInfo, lParam, true);
        }

        public static IntPtr GetCurrentProcess() => Process.GetCurrentProcess().Handle;

        public static bool SetProcessWorkingSetSize(IntPtr process, int minimumSize, int maximumSize) => SetProcessWorkingSetSizeNative(process, minimumSize, maximumSize);

        /// <summary>
        /// The name of the terminal session ("Console" at the machine itself).
        /// </summary>
        public static string GetSessionName() => Environment.GetEnvironmentVariable("SESSIONNAME");

        public static bool CheckIfRunningInRemote() => SystemParameters.IsRemoteSession;

        #endregion

        #region Native

        private const int WM_COPYDATA = 0x004A;
        private const int SW_SHOWNORMAL = 1;
        private const int SW_SHOWMINIMIZED = 2;
        private const int MONITOR_DEFAULTTONEAREST = 2;

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        [DllImport("user32.dll")]
        private static extern bool GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT placement);

        [DllImport("user32.dll")]
        private static extern bool SetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT placement);

        [DllImport("user32.dll")]
        private static extern IntPtr MonitorFromWindow(IntPtr hwnd, int flags);

        [DllImport("user32.dll")]
        private static extern bool GetMonitorInfo(IntPtr monitor, MONITORINFO info);

        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        private static extern bool SetProcessWorkingSetSizeNative(IntPtr process, int minimumSize, int maximumSize);

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPLACEMENT
        {
            public int length;
            public int flags;
            public int showCmd;
            public POINT minPosition;
            public POINT maxPosition;
            public RECT normalPosition;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct MINMAXINFO
        {
            public POINT ptReserved;
            public POINT ptMaxSize;
            public POINT ptMaxPosition;
            public POINT ptMinTrackSize;
            public POINT ptMaxTrackSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        private class MONITORINFO
        {
            public int cbSize;
            public RECT rcMonitor;
            public RECT rcWork;
            public int dwFlags;
        }

        #endregion
    }
}
