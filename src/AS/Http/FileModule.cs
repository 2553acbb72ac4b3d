/*
 * Registers POST /file/cover, which copies the form's is_cover integer into
 * Bridge.Instance.isCover and always reports success.
 */
using AS.Hardware;
using AS.Utils;
using Nancy;

namespace AS.Http
{
    public class FileModule : BaseApi
    {
        public FileModule() : base("/file")
        {
            /// <summary>
            /// 覆盖文件
            /// </summary>
            Post("/cover", parameters =>
            {
                int is_cover = Request.Form["is_cover"];
                Bridge.Instance.isCover = is_cover;
                return Success(null, "操作成功");
            });
        }
    }
}
