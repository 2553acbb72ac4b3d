using System;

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
    }
}
