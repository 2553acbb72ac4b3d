using System.Text;

namespace AS.Utils
{
    public class ChineseToPinYinUtil
    {
        /// <summary>
        /// GB2312 一级汉字按拼音排序，各声母首字的区位码（A…Z，缺 I、U、V）
        /// </summary>
        private static readonly int[] areaCodes = { -20319, -20283, -19775, -19218, -18710, -18526, -18239, -17922, -17417, -16474, -16212, -15640, -15165, -14922, -14914, -14630, -14149, -14090, -13318, -12838, -12556, -11847, -11055 };

        private const string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// 汉字转拼音首字母，其他字符不变
        /// </summary>
        public static string GetABC(string text)
        {
            if (text == null)
                return null;
            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            StringBuilder abc = new StringBuilder();
            foreach (char c in text)
            {
                byte[] bytes = gb2312.GetBytes(c.ToString());
                int code = bytes.Length == 2 ? bytes[0] * 256 + bytes[1] - 65536 : 0;
                char letter = c;
                for (int i = areaCodes.Length - 1; i >= 0 && code >= areaCodes[0] && code <= -10247; i--)
                {
                    if (code >= areaCodes[i])
                    {
                        letter = letters[i];
                        break;
                    }
                }
                abc.Append(letter);
            }
            return abc.ToString();
        }
    }
}
