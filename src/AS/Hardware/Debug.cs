/*
 * Writes timestamped lines to the console and to a per-run log file, and records Bridge calls as
 * replayable C# statements in a separate command file. The static constructor runs before the
 * first use of any member. It names both files after the start time, creates APP_LOG_DIR if
 * needed, opens the files and deletes files in that directory older than seven days.
 * GetCurTimestamps gives milliseconds since the Unix epoch and is the clock Bridge uses for
 * heartbeat and elapsed times. Execute runs a shell command through cmd.exe and returns its
 * standard output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace AS.Hardware
{
    /// <summary>
    /// 调试工具类
    /// 提供日志记录、命令记录等调试功能
    /// </summary>
    public class Debug
    {
        /// <summary>是否为调试模式</summary>
        public static bool IsDebug = false;
        /// <summary>日志文件名</summary>
        static string logName;
        /// <summary>命令文件名</summary>
        static string commandName;
        /// <summary>日志文件路径</summary>
        static string logPath;
        /// <summary>命令文件路径</summary>
        static string commandPath;
        /// <summary>日志文件流</summary>
        static FileStream logFileStream;
        /// <summary>日志文件写入器</summary>
        static StreamWriter logWriter;
        /// <summary>命令文件流</summary>
        static FileStream commandFileStream;
        /// <summary>命令文件写入器</summary>
        static StreamWriter commandWriter;

        /// <summary>
        /// 静态构造函数，初始化日志和命令文件
        /// </summary>
        static Debug()
        {
            // 使用当前时间格式的文件名
            string fileName = DateTime.Now.ToString("yyyyMMdd_HH点mm分ss秒");
            // Both files share the start-time prefix, so the log and command files of one run sort
            // together.
            logName = fileName + ".日志.txt";
            commandName = fileName + ".指令.txt";
            logPath = Utils.Common.APP_LOG_DIR + "\\" + logName;
            commandPath = Utils.Common.APP_LOG_DIR + "\\" + commandName;

            // 确保日志目录存在
            if (!Directory.Exists(Utils.Common.APP_LOG_DIR))
            {
                Directory.CreateDirectory(Utils.Common.APP_LOG_DIR);
            }

            // 初始化文件流和写入器
            logFileStream = new FileStream(logPath, FileMode.OpenOrCreate, FileAccess.Write);
            logWriter = new StreamWriter(logFileStream);
            commandFileStream = new FileStream(commandPath, FileMode.OpenOrCreate, FileAccess.Write);
            commandWriter = new StreamWriter(commandFileStream);

            // 清理过期日志文件（保留7天）
            string[] files = Directory.GetFiles(Utils.Common.APP_LOG_DIR);
            long now = GetCurTimestamps();
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo fileInfo = new FileInfo(files[i]);
                // Converts creation time to milliseconds since the Unix epoch (621355968000000000
                // ticks is 1970-01-01, 10000 ticks per millisecond), the same scale as
                // GetCurTimestamps.
                long fileTime = (fileInfo.CreationTime.ToUniversalTime().Ticks - 621355968000000000) / 10000;
                // 604800 s is seven days; times 1000 gives 604800000 ms, which still fits in an
                // int.
                long daySeconds = 604800 * 1000; 
                if (now - fileTime > daySeconds)
                {
                    // Every file in the directory is considered, not only files written by this
                    // class.
                    File.Delete(files[i]);
                }
            }

        }

        /// <summary>
        /// 记录调试日志
        /// </summary>
        /// <param name="message">日志消息</param>
        /// <param name="saveLogToFile">是否保存到文件</param>
        public static void Log(string message , bool saveLogToFile = true)
        {
            // Any failure is swallowed, so logging never throws to callers.
            try
            {
                
                string tag = GetCurTime() + ": " + message;
                System.Console.WriteLine(tag);
                if (saveLogToFile)
                {
                    // Seeking to the end before each write is needed because OpenOrCreate opens an
                    // existing file at position 0, which would otherwise be overwritten.
                    logWriter.BaseStream.Seek(0, SeekOrigin.End);
                    logWriter.WriteLine(tag);
                    logWriter.Flush();
                }

                
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// 记录调试命令
        /// </summary>
        /// <param name="command">命令字符串</param>
        public static void LogCommand(string command)
        {
            // 格式化命令并添加时间戳
            command = "Bridge.Instance." + command + "; // " + GetCurTime();
            // 替换C#关键字为小写形式
            command = command.Replace("True", "true");
            // Makes bool arguments read as C# literals, so a logged True becomes true.
            command = command.Replace("False", "false");

            // Unlike Log, failures here are not caught.
            commandWriter.BaseStream.Seek(0, SeekOrigin.End);
            commandWriter.WriteLine(command);
            commandWriter.Flush();
        }

        

        public static string FormatLog(string message)
        {
            return GetCurTime() + ": " + message;
        }

        public static string GetCurTime()
        {
            return DateTime.Now.ToString("HH:mm:ss:fff");
        }

        public static long GetCurTimestamps()
        {
            // Ticks since year 1 minus the epoch offset, divided by 10000 ticks per millisecond,
            // gives milliseconds since 1970-01-01 UTC.
            long timestamp = (DateTime.Now.ToUniversalTime().Ticks - 621355968000000000) / 10000;
            return timestamp;
        }

        public static string Execute(string command, int seconds = 0)
        {
            string output = "";
            // A null or empty command returns "" without starting a process.
            if (command != null && !command.Equals(""))
            {
                // 创建进程
                Process process = new Process();
                // 设置进程启动信息
                ProcessStartInfo startInfo = new ProcessStartInfo();
                // 指定命令处理器
                startInfo.FileName = "cmd.exe";
                // 设置命令参数
                startInfo.Arguments = "/C " + command;
                startInfo.UseShellExecute = false;
                startInfo.RedirectStandardInput = false;
                startInfo.RedirectStandardOutput = true;
                startInfo.CreateNoWindow = true;
                // 设置进程运行参数，指定要执行的命令
                process.StartInfo = startInfo;
                try
                {
                    if (process.Start())
                    {
                        // 异步读取进程输出，避免输出过多时阻塞
                        Task<string> readTask = process.StandardOutput.ReadToEndAsync();
                        bool exited = true;
                        // 0 waits without limit; otherwise up to seconds×1000 ms, e.g. 5 gives
                        // 5000 ms, and output stays "" if the process has not exited by then.
                        if (seconds == 0)
                        {
                            // 等待进程结束
                            process.WaitForExit();
                        }
                        else
                        {
                            // 等待指定秒数
                            exited = process.WaitForExit(seconds * 1000);
                        }
                        // 读取进程输出
                        if (exited)
                            output = readTask.Result;
                    }
                }
                catch
                {
                }
                finally
                {
                    // Close releases the Process object's resources on every path; it does not end
                    // a process that is still running.
                    if (process != null)
                        process.Close();
                }
            }
            return output;
        }
    }
}
