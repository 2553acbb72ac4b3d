using System;
using System.Drawing;
using System.Windows.Forms;

namespace AS
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public class MainWindow : Form
    {
        public static MainWindow Instance;

        /// <summary>
        /// 最大化前的位置大小；最大化即占满屏幕工作区（Mono 在 64 位 X11 上读不出 WindowState 的最大化，无法据此还原）
        /// </summary>
        private Rectangle? normalBounds;

        public MainWindow()
        {
            Instance = this;
            Text = "Leap-Pure S24";
            // 先建好句柄，HTTP 服务一应答就能 Invoke 到窗口线程
            CreateHandle();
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
            Invoke((Action)(() =>
            {
                if (normalBounds == null)
                {
                    normalBounds = Bounds;
                    Bounds = Screen.FromControl(this).WorkingArea;
                }
                else
                {
                    Bounds = normalBounds.Value;
                    normalBounds = null;
                }
            }));
        }

        /// <summary>
        /// 关闭窗口，退出程序（结束窗口线程的消息循环：启动完成的模态提示框打开时，Mono 会丢弃 Close）
        /// </summary>
        public void Exit()
        {
            Invoke((Action)Application.ExitThread);
        }
    }
}
