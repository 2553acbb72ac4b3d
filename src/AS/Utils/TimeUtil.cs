using System;
using System.Runtime.InteropServices;

namespace AS.Utils
{
    public class TimeUtil
    {
        /// <summary>
        /// 当前 Unix 时间戳（秒）
        /// </summary>
        public static int GetUnixTime()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        /// <summary>
        /// 本地时间字符串（如 2021-10-21 或 2021-10-21 23:59:59）转 Unix 时间戳（秒）
        /// </summary>
        public static int GetUnixTime(string dateTime)
        {
            return (int)new DateTimeOffset(DateTime.Parse(dateTime)).ToUnixTimeSeconds();
        }

        /// <summary>
        /// 秒数转 时:分:秒
        /// </summary>
        public static string SecToHMS(int seconds)
        {
            return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
        }

        /// <summary>
        /// 以当前时间命名的程序名：22 个大写字母和数字
        /// </summary>
        public static string GetProtocolNameByTime()
        {
            return "PROTOCOL" + DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// 当前时间，前端显示的格式
        /// </summary>
        public static string GetCurrentTimeVue()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Unix 时间戳（秒）转本地时间
        /// </summary>
        public static DateTime GetDateTime(int unixTime)
        {
            return DateTimeOffset.FromUnixTimeSeconds(unixTime).LocalDateTime;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetLocalTime(ref SYSTEMTIME time);

        /// <summary>
        /// 设置系统时间（Windows 的 SetLocalTime），失败返回 false
        /// </summary>
        public static bool SetDataTime(DateTime dateTime)
        {
            SYSTEMTIME time = new SYSTEMTIME
            {
                wYear = (ushort)dateTime.Year, wMonth = (ushort)dateTime.Month, wDayOfWeek = (ushort)dateTime.DayOfWeek, wDay = (ushort)dateTime.Day,
                wHour = (ushort)dateTime.Hour, wMinute = (ushort)dateTime.Minute, wSecond = (ushort)dateTime.Second, wMilliseconds = (ushort)dateTime.Millisecond
            };
            try
            {
                return SetLocalTime(ref time);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
