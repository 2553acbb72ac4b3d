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
