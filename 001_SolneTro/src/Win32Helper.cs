/*
 * Native Windows calls declared for managed use. They read a profile string and find the window
 * under a screen point. Each window can then be asked for its bounds, title and parent.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace SolneTro
{
    class Win32Helper
    {
        /// <summary>
        /// Sequential layout keeps the fields in the native order, so values marshal to and from
        /// the API.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int x;
            public int y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// Copies the value, or pDefault when the key is missing, into pReturnStr. nSize is the
        /// buffer capacity in characters, and the return value is the count of characters copied.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint GetProfileString(
            [MarshalAs(UnmanagedType.LPWStr)] string pSectionName,
            [MarshalAs(UnmanagedType.LPWStr)] string pKeyName,
            [MarshalAs(UnmanagedType.LPWStr)] string pDefault,
            [MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder pReturnStr,
            uint nSize);

        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern IntPtr WindowFromPoint(POINT pt);

        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT rc);

        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int GetWindowText(IntPtr hWnd,
            [MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder pReturnStr, int nMax);

        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern IntPtr GetParent(IntPtr hWnd);
    }
}
