using AS.Model;
using System.Collections.Generic;
using System.Linq;

namespace AS.Utils
{
    public class SettingUtil
    {
        /// <summary>
        /// 前端读取的格式：key => value
        /// </summary>
        public static Dictionary<string, object> FormatSettings(List<Setting> settings)
        {
            return settings.ToDictionary(setting => setting.Key, setting => (object)setting.Value);
        }
    }
}
