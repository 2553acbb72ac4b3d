using System;
using System.Windows.Forms;

namespace AS
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public class MainWindow : Form
    {
        public static MainWindow Instance;

        public MainWindow()
        {
            Instance = this;
            Text = "Leap-Pure S24";
        }

        /// <summary>
        /// 最小化
        /// </summary>
        public void Min()
        {
            Invoke((Action)(() => WindowState = FormWindowState.Minimized));
        }

        /// <summary>
        /// 最大化与还原之间切换
        /// </summary>
        public void ChangeSize()
        {
            Invoke((Action)(() => WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized));
        }

        /// <summary>
        /// 关闭窗口，退出程序
        /// </summary>
        public void Exit()
        {
            Invoke((Action)Close);
        }
    }
}
