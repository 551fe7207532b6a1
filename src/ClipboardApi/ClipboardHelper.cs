/*
 * Tells which window, if any, holds the clipboard open.
 */
using System;
using System.Runtime.InteropServices;

namespace ClipboardApi
{
    class ClipboardHelper
    {
        [DllImport("user32.dll")]
        private static extern IntPtr GetOpenClipboardWindow();

        public static int GetClipboardWindow()
        {
            return (int)GetOpenClipboardWindow();
        }
    }
}
