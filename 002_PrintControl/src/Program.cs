/*
 * Entry point: a link argument runs MainForm for it, unless the named mutex already exists, in
 * which case the link goes by WM_COPYDATA to the running instance's window and this process exits.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace PrintControl
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {//无参数：打开初始化窗口注册协议
                Application.Run(new PrintInitForm());
                return;
            }
            bool bCreatedNew;
            using (Mutex mutex = new Mutex(true, "TorreTorPrint", out bCreatedNew))
            {
                if (!bCreatedNew)
                {//已有实例在运行：把参数交给它的窗口处理
                    WinAPI.COPYDATASTRUCT pp = new WinAPI.COPYDATASTRUCT();
                    pp.lpData = args[0];
                    // cbData counts the link's bytes in Encoding.Default plus one for the
                    // terminating zero of the ANSI string.
                    pp.cbData = System.Text.Encoding.Default.GetBytes(args[0]).Length + 1;
                    WinAPI.SendMessage(WinAPI.FindWindow(null, "打印控件"), WinAPI.WMA_InterPro, IntPtr.Zero, ref pp);
                    return;
                }
                Application.Run(new MainForm(args[0]));
            }
        }
    }
}
