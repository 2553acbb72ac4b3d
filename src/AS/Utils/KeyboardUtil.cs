using System.Diagnostics;

namespace AS.Utils
{
    /// <summary>
    /// Windows 屏幕键盘（osk.exe）
    /// </summary>
    public class KeyboardUtil
    {
        public const string KEYBOARD = "osk";

        /// <summary>
        /// 启动屏幕键盘，keyboardPath 为空时用系统的 osk.exe
        /// </summary>
        public static void OpenKeyboard(string keyboardPath)
        {
            Process.Start(keyboardPath ?? KEYBOARD + ".exe");
        }

        /// <summary>
        /// 关闭屏幕键盘进程
        /// </summary>
        public static void CloseKeyboard(string processName)
        {
            foreach (Process process in Process.GetProcessesByName(processName ?? KEYBOARD))
                process.Kill();
        }
    }
}
