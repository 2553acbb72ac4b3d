namespace AS.Utils
{
    public class Constant
    {
        /// <summary>
        /// 文件导入导出推送给前端的消息编码
        /// </summary>
        public enum MessageType
        {
            MSG_REPEAT_FILE = 0x8001,         // 文件或数据重复，等待 /api/file/cover 的回答
            MSG_COVER_FILE_T = 0x8002,        // 覆盖或不覆盖
            MSG_SUCCESS = 0x8003,             // 成功
            MSG_FAILURE = 0x8004,             // 失败
            MSG_CANCEL_REPLACE_FILE = 0x8005, // 取消导入导出
            MSG_FILE_READ = 0x8006,           // 文件读取成功
            MSG_FILE_UNKNOWN = 0x8007,        // 文件格式错误
        }
    }
}
