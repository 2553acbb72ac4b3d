using AS.Properties;
using Nancy.Hosting.Self;
using System;

namespace AS.Http
{
    /// <summary>
    /// 本机 HTTP 服务，端口被占用时顺延
    /// </summary>
    public class ASHttpServer
    {
        public const int PORT = 8080;

        /// <summary>
        /// 实际绑定的端口
        /// </summary>
        public static int RealPort;

        private static NancyHost host;

        public static void Start()
        {
            for (int port = PORT; ; port++)
            {
                try
                {
                    host = new NancyHost(new NancyBootstrap(), new Uri($"http://127.0.0.1:{port}"));
                    host.Start();
                    RealPort = port;
                    return;
                }
                catch (Exception) when (port < PORT + 100)
                {
                }
            }
        }
    }
}
