using System.Collections.Generic;

namespace AS
{
    /// <summary>
    /// 多语言文本：resource 为当前语言的词典
    /// </summary>
    public class Language
    {
        private static readonly Dictionary<string, string> zh = new Dictionary<string, string>();

        private static readonly Dictionary<string, string> en = new Dictionary<string, string>();

        public static Dictionary<string, string> resource = zh;

        /// <summary>
        /// 当前语言的文本，没有时返回 key
        /// </summary>
        public static string GetTrans(string key)
        {
            return resource.TryGetValue(key, out string text) ? text : key;
        }

        public static void ChangeLanguage(LanguageType language)
        {
            resource = language == LanguageType.English ? en : zh;
        }
    }
}
