/*
 * Reads a window's title, class name and size through user32.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using FindWindow.Utility;

namespace WindowHelpers
{
    class WindowHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWindowTextW(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetClassNameW(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        public static string GetWindowTitle(int handle)
        {
            StringBuilder title = new StringBuilder(512);
            GetWindowTextW((IntPtr)handle, title, title.Capacity);
            return title.ToString();
        }

        public static string GetWindowClassName(int handle)
        {
            StringBuilder name = new StringBuilder(256);
            GetClassNameW((IntPtr)handle, name, name.Capacity);
            return name.ToString();
        }

        public static WindowSize GetWindowSizeRaw(int handle)
        {
            RECT rect;
            GetWindowRect((IntPtr)handle, out rect);
            return new WindowSize { width = rect.Right - rect.Left, height = rect.Bottom - rect.Top };
        }
    }
}
