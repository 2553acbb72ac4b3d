using AS.Http;
using AS.Service;
using AS.Service.Impl;
using AS.Utils;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.IO;
using System.Windows.Forms;

namespace AS
{
    /// <summary>
    /// 程序入口：注册服务、建表、启动 HTTP 服务，再打开主窗口
    /// </summary>
    public class App
    {
        public static IServiceProvider ServiceProvider;

        public static App Current = new App();

        /// <summary>
        /// 启动除窗口外的一切
        /// </summary>
        public static void Start()
        {
            Directory.CreateDirectory(Common.APP_DATA_DIR);

            ServiceCollection services = new ServiceCollection();
            services.AddSingleton<IDB, DB>();
            ServiceProvider = services.BuildServiceProvider();

            ServiceProvider.GetService<IDB>().Init();

            ASHttpServer.Start();
            Console.WriteLine($"HTTP: http://127.0.0.1:{ASHttpServer.RealPort}/api");
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Start();
            Application.Run(new MainWindow());
        }
    }
}
