using Newtonsoft.Json;
using System.Collections.Generic;

namespace AS.Utils
{
    /// <summary>
    /// 接口返回的 JSON：code 为 0 表示成功
    /// </summary>
    public class Result
    {
        public const int CODE_SUCCESS = 0;

        public static string Success(object data = null, string msg = "操作成功")
        {
            return ToJson(CODE_SUCCESS, msg, data);
        }

        public static string Failure(int code, string msg = "", object data = null)
        {
            return ToJson(code, msg, data);
        }

        public static string Error(int code, string msg = "")
        {
            return ToJson(code, msg, null);
        }

        private static string ToJson(int code, string msg, object data)
        {
            return JsonConvert.SerializeObject(new Dictionary<string, object> { { "code", code }, { "message", msg }, { "data", data } });
        }
    }
}
