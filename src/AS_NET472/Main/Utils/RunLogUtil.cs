/*
 * Writes timestamped run log lines to the console and to one file per process under
 * Common.APP_LOG_DIR, named after the moment the class is first used. The static constructor
 * creates the directory and opens the file. Log prefixes each line with the time of day to the
 * millisecond, appends it and flushes at once.
 */
using AS.Model;
using AS.Run.Model;
using AS.Service;
using AS.Utils;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.IO;

namespace AS.Run.Utils
{
    public class RunLogUtil
    {
        public static FileStream LogFileStream { get; set; }

        private static StreamWriter logWriter;

        private static string logDir;

        static RunLogUtil()
        {
	        logDir = Common.APP_LOG_DIR;
	        if (!Directory.Exists(logDir))
	        {
		        Directory.CreateDirectory(logDir);
	        }
	        string dt = DateTime.Now.ToString("yyyyMMdd_HH点mm分ss秒");
	        string fileName = dt + ".run.txt";
	        string targetFile = logDir + "\\" + fileName;
	        // OpenOrCreate together with the seek to the end in Log appends when a file with the
	        // same second-resolution name already exists.
	        LogFileStream = new FileStream(targetFile, FileMode.OpenOrCreate, FileAccess.Write);
	        logWriter = new StreamWriter(LogFileStream);
        }

        public static void Log(string message,bool saveLogToFile=true)
        {
            try
            {
                var log = GetCurTime() + ": " + message;
                Console.WriteLine(log);
                if (saveLogToFile)
                {
                    logWriter.BaseStream.Seek(0, SeekOrigin.End);
                    logWriter.WriteLine(log);
                    logWriter.Flush();
                }
            } catch (Exception e)
            {
            }
        }

        public static string GetCurTime()
        {
            return DateTime.Now.ToString("HH:mm:ss:fff");
        }
    }
}
