using System;
using System.IO;

namespace AS.Utils
{
    public class HttpLog
    {
        private static readonly object locker = new object();

        /// <summary>
        /// 写日志到日志目录，按天分文件
        /// </summary>
        public static void Log(string message, bool toConsole = false)
        {
            string line = $"[{GetCurTime()}] {message}";
            if (toConsole)
                Console.WriteLine(line);
            lock (locker)
            {
                Directory.CreateDirectory(Common.APP_LOG_DIR);
                File.AppendAllText(Path.Combine(Common.APP_LOG_DIR, $"http_{DateTime.Now:yyyyMMdd}.log"), line + Environment.NewLine);
            }
        }

        /// <summary>
        /// 当前时间，精确到毫秒
        /// </summary>
        public static string GetCurTime()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }
    }
}
