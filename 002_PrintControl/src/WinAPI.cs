/*
 * Declares the user32 calls and the WM_COPYDATA structure that Program uses to pass a link from a
 * second start to the running instance's window.
 */
using System;
using System.Runtime.InteropServices;

namespace PrintControl
{
    /// <summary>
    /// 进程间传递调用参数用到的Windows API
    /// </summary>
    public class WinAPI
    {
        /// <summary>
        /// WM_COPYDATA：其他进程发来的调用参数
        /// </summary>
        public const int WMA_InterPro = 0x004A;

        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            /// <summary>
            /// LPStr sends lpData as a zero-terminated ANSI string, which cbData has to cover.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);
    }
}
