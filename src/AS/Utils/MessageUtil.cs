using AS.Hardware;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using WebSocketSharp.Server;

namespace AS.Utils
{
    /// <summary>
    /// 通过本机 WebSocket 向所有前端推送通知，端口被占用时顺延
    /// </summary>
    public class MessageUtil
    {
        public const int PORT = 8181;

        /// <summary>
        /// 实际绑定的端口
        /// </summary>
        public static int RealPort;

        private static WebSocketServer server;

        private class NotifyBehavior : WebSocketBehavior
        {
        }

        public static void Start()
        {
            for (int port = PORT; ; port++)
            {
                try
                {
                    // 不按 ping 清理会话：前端忙时回应慢，也不断开
                    server = new WebSocketServer(IPAddress.Loopback, port) { KeepClean = false };
                    server.AddWebSocketService<NotifyBehavior>("/");
                    server.Start();
                    RealPort = port;
                    return;
                }
                catch (Exception) when (port < PORT + 100)
                {
                }
            }
        }

        /// <summary>
        /// 广播通知 {code, message, data}
        /// </summary>
        public static void SendMessage(Notify notify)
        {
            string json = JsonConvert.SerializeObject(new Dictionary<string, object> { { "code", notify.Code }, { "message", notify.Message }, { "data", notify.Data } });
            server?.WebSocketServices["/"].Sessions.Broadcast(json);
        }
    }
}
