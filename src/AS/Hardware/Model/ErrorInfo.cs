using AS.Hardware;

namespace AS.Hardware.Model
{
    /// <summary>
    /// Level and HardErrorCode start at 0, so an instance nobody filled in reads as level 0 with a
    /// zero 64-bit code.
    /// </summary>
    public class ErrorInfo
    {
        /// <summary>
        /// 报错的子系统
        /// </summary>
        public string Hardware;

        /// <summary>
        /// 报错编码 
        /// </summary>
        public int ErrorCode;

        /// <summary>
        /// 中文描述
        /// </summary>
        public string descZh;

        /// <summary>
        /// 英文描述
        /// </summary>
        public string descEn;
        /// <summary>
        /// 报错级别
        /// </summary>
        public int Level = 0;
        /// <summary>
        /// 硬件错误 64位报错 码  互相冲突 替换之前的
        /// </summary>
        public ulong HardErrorCode = 0;
    }
}
