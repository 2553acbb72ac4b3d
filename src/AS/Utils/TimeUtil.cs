using System;
using System.Globalization;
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
        /// 某天零点的时间戳 => 次日零点的时间戳（该天的结束，不含）
        /// </summary>
        public static int GetUnixTime(int dayTime)
        {
            return (int)new DateTimeOffset(GetDateTime(dayTime).Date.AddDays(1)).ToUnixTimeSeconds();
        }

        private const string FORMAT_ZH = "yyyy/MM/dd HH:mm:ss";

        private const string FORMAT_EN = "MM/dd/yyyy HH:mm:ss";

        /// <summary>
        /// 时间戳转中文格式的本地时间
        /// </summary>
        public static string GetUnixTimeZh(int unixTime)
        {
            return GetDateTime(unixTime).ToString(FORMAT_ZH, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 时间戳转英文格式的本地时间
        /// </summary>
        public static string GetUnixTimeEn(int unixTime)
        {
            return GetDateTime(unixTime).ToString(FORMAT_EN, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 两个时间（GetUnixTimeZh / GetUnixTimeEn 的格式）之差，时:分:秒
        /// </summary>
        public static string DateDiff(string endTime, string startTime)
        {
            string[] formats = { FORMAT_ZH, FORMAT_EN };
            TimeSpan span = DateTime.ParseExact(endTime, formats, CultureInfo.InvariantCulture, DateTimeStyles.None)
                - DateTime.ParseExact(startTime, formats, CultureInfo.InvariantCulture, DateTimeStyles.None);
            return SecToHMS((int)span.TotalSeconds);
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
