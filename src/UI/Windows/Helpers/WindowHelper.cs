using System;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ProSeries.Utils.UI.Windows.Helpers
{
    /// <summary>
    /// Native window helpers over user32.
    /// </summary>
    public static class WindowHelper
    {
        #region Types
        /// <summary>
        /// A window rectangle in device pixels.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Rect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public int Width { get { return Right - Left; } }
            public int Height { get { return Bottom - Top; } }
        }
        #endregion

        #region Native Methods
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetWindowRect(IntPtr hWnd, out Rect lpRect);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool MessageBeep(uint uType);
        #endregion

        #region Methods
        /// <summary>
        /// Gets the window's rectangle; it is left all zero when that fails, e.g. for a zero handle.
        /// </summary>
        public static void GetWindowRectFromHwnd(IntPtr hwnd, out Rect rect)
        {
            if (!GetWindowRect(hwnd, out rect))
            {
                rect = new Rect();
            }
        }

        /// <summary>
        /// Plays the sound of the icon in the given MessageBox style.
        /// </summary>
        public static void MessageBeepForDialog(uint style)
        {
            MessageBeep(style & 0xF0);
        }
        #endregion
    }
}
