using System;
using System.Runtime.InteropServices;

namespace SpinMyCursor {
    /// <summary>
    /// Window flags shared by the forms, and the user32.dll calls that keep a window on top.
    /// </summary>
    public static class WinLib {
        // Keep the overlay on top
        public static Boolean ZetTop = true;
        // True while the settings window's file dialog is open; that dialog is kept on top instead
        public static Boolean ZetTopOpenDialog = false;
        // Set by the settings window's Save; frmCursor reloads and clears it
        public static Boolean SettingsSaved = false;

        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;

        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        public static void SetTopMost(IntPtr hWnd) {
            SetWindowPos(hWnd, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE);
        }
    }
}
