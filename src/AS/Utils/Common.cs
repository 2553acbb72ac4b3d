using Nancy;
using System;
using System.IO;

namespace AS.Utils
{
    public static class Common
    {
        /// <summary>
        /// 数据目录
        /// </summary>
        public static readonly string APP_DATA_DIR = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AS");

        /// <summary>
        /// 日志目录
        /// </summary>
        public static readonly string APP_LOG_DIR = Path.Combine(APP_DATA_DIR, "logs");

        /// <summary>
        /// 数据库文件
        /// </summary>
        public static readonly string DB_PATH = Path.Combine(APP_DATA_DIR, "as.db");

        /// <summary>
        /// 调试模式
        /// </summary>
        public static bool Debug = false;

        /// <summary>
        /// 允许跨域访问
        /// </summary>
        public static Response WithCors(this Response response)
        {
            response.Headers["Access-Control-Allow-Origin"] = "*";
            response.Headers["Access-Control-Allow-Methods"] = "GET, POST, OPTIONS";
            response.Headers["Access-Control-Allow-Headers"] = "Content-Type, Authorization, Simulate";
            return response;
        }
    }
}
