using System.Collections.Generic;

namespace AS.Utils
{
    public class DataFormatUtil
    {
        /// <summary>
        /// Parses comma-separated ints and skips empty entries, so "1,,2" gives [1, 2]. Non-numeric
        /// text such as " 3" with a space is accepted, but "a" throws.
        /// </summary>
        public static List<int> StrToList(string idsStr)
        {
            string[] idsArr = idsStr.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
            List<int> ids = new List<int>();
            for (int i = 0; i < idsArr.Length; i++)
            {
                ids.Add(int.Parse(idsArr[i]));
            }
            return ids;
        }

        /// <summary>
        /// Drops the first and last character before parsing, so "[1,2]" becomes "1,2". Input
        /// shorter than two characters throws.
        /// </summary>
        public static List<int> ArrToList(string idsArr)
        {
            idsArr = idsArr.Remove(0, 1);
            idsArr = idsArr.Remove(idsArr.Length - 1);
            return StrToList(idsArr);
        }
    }
}
