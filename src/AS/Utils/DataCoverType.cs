namespace AS.Utils
{
    /// <summary>
    /// 重复文件或数据的处理方式，即 /api/file/cover 设置到 Bridge.Instance.isCover 的值
    /// </summary>
    public enum DataCoverType
    {
        None = -1, // 还没有回答
        All = 0,   // 全部覆盖
        Stop = 1,  // 保留已有的
        Yes = 2,   // 取消
    }
}
