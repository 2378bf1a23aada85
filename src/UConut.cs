using System;
using System.Runtime.InteropServices;

namespace VideoConVerterApp
{
    /// <summary>
    /// 公共单元: the one skin parser every form hands itself to, and the Windows calls the
    /// borderless forms use to be dragged (ReleaseCapture, then WM_SYSCOMMAND with
    /// SC_MOVE + HTCAPTION) and the main form uses to start the updater.
    /// </summary>
    public static class UConut
    {
        // 所有窗体共用的皮肤解析对象
        public static ElementObject ElementObject = new ElementObject();

        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        //释放鼠标捕获
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        //发送消息
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        //启动外部程序
        [DllImport("shell32.dll")]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);
    }
}
