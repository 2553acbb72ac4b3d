using AS.Hardware;
using AS.Http;
using AS.Service;
using AS.Service.Impl;
using AS.Utils;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AS
{
    /// <summary>
    /// 程序入口：注册服务、建表、启动 HTTP 与 WebSocket 服务、连接仪器，再打开主窗口
    /// </summary>
    public class App : IExecNotify
    {
        /// <summary>
        /// 硬件状态上报 data: {hardware, online_count, self_checked_count}
        /// </summary>
        public const int CODE_HARDWARE_UPDATE = 0x1A;

        public static IServiceProvider ServiceProvider;

        public static App Current = new App();

        /// <summary>
        /// 当前语言的文本
        /// </summary>
        public object FindResource(string key)
        {
            return Language.GetTrans(key);
        }

        /// <summary>
        /// 启动除窗口外的一切
        /// </summary>
        public static void Start()
        {
            Directory.CreateDirectory(Common.APP_DATA_DIR);

            ServiceCollection services = new ServiceCollection();
            services.AddSingleton<IDB, DB>();
            services.AddSingleton<ISettingService, SettingServiceImpl>();
            services.AddSingleton<IUserService, UserServiceImpl>();
            services.AddSingleton<ILabwareService, LabwareServiceImpl>();
            services.AddSingleton<IWorktableService, WorktableServiceImpl>();
            services.AddSingleton<IProtocolService, ProtocolServiceImpl>();
            services.AddSingleton<IStepService, StepServiceImpl>();
            services.AddSingleton<IRunService, RunServiceImpl>();
            services.AddSingleton<IRunLogService, RunLogServiceImpl>();
            ServiceProvider = services.BuildServiceProvider();

            ServiceProvider.GetService<IDB>().Init();
            ServiceProvider.GetService<ISettingService>().Init();
            ServiceProvider.GetService<IUserService>().Init();
            ServiceProvider.GetService<ILabwareService>().Init();
            ServiceProvider.GetService<IWorktableService>().Init();
            ServiceProvider.GetService<IProtocolService>().Init();

            ASHttpServer.Start();
            Console.WriteLine($"HTTP: http://127.0.0.1:{ASHttpServer.RealPort}/api");
            MessageUtil.Start();
            Console.WriteLine($"WebSocket: ws://127.0.0.1:{MessageUtil.RealPort}/");

            Bridge.Instance.Init(notify: Current, projectType: ProjectType.AS232);
        }

        public void OnNotify(Notify notify)
        {
            MessageUtil.SendMessage(notify);
        }

        public void OnHardwareUpdate(List<Info> hardwareInfos, int onlineCount, int salfCount)
        {
            var data = new Dictionary<string, object> { { "hardware", hardwareInfos.ToList() }, { "online_count", onlineCount }, { "self_checked_count", salfCount } };
            MessageUtil.SendMessage(new Notify(CODE_HARDWARE_UPDATE, "硬件状态", data));
        }

        [STAThread]
        public static void Main(string[] args)
        {
            MainWindow window = new MainWindow();
            Start();
            Application.Run(window);
            Environment.Exit(0);
        }
    }
}
