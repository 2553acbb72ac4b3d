namespace AS.Hardware
{
    /// <summary>
    /// 通知类型，值为 Notify 中对应的 CODE_*
    /// </summary>
    public enum NotifyType
    {
        HardwareDisConnect = Notify.CODE_DISCONNECT_NOTIFY,
    }

    /// <summary>
    /// 硬件事件，值为 Notify 中对应的 CODE_*
    /// </summary>
    public enum TriggerEvent
    {
        ON_HARDWARE_BOOTED = Notify.CODE_HARDWARE_BOOT_COMPLETE,
        ON_CUPS_OPEN = Notify.CODE_FZB_FH_OPEN,
        ON_CUPS_CLOSED = Notify.CODE_FZB_FH_CLOSE,
        ON_DOOR_OPEN = Notify.CODE_FZB_DOOR_OPEN,
        ON_DOOR_CLOSED = Notify.CODE_FZB_DOOR_CLOSE,
        ON_XAXIS_READY = Notify.CODE_BOOT_X_OK,
        ON_ZAXIS_READY = Notify.CODE_BOOT_Z_OK,
        ON_AUCOOLER_UPLOAD_TEMPERATURE = Notify.CODE_AUCOOLER_TEMPERATURE,
        ON_ACTION_ERROR = Notify.CODE_HARDWARE_ERROR_NOTIFY,
        ERR_HYB = Notify.CODE_RUN_HYB_ERROR,
    }
}
