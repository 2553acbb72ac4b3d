namespace AS.Hardware
{
    /// <summary>
    /// 下位机内存映射块的大小（字节），与 _Base_Module_Data 中各结构读取的偏移对应
    /// </summary>
    public static class SZ203
    {
        /// <summary>
        /// 一般模块的映射块：读取的最大偏移为 379（整机数据），最后一个字节作校验码；
        /// PCR16DEV 的 1024 字节块以 UpData_SZ * 2 - 1 为校验位，故不超过 512
        /// </summary>
        public const int UpData_SZ = 512;

        /// <summary>
        /// 扫码模块映射块为 Max_Data_Sz * 11：读取到 7 + 5 * 1065 = 5332
        /// </summary>
        public const int Max_Data_Sz = 512;
    }
}
