using AS.Hardware;

namespace AS.Run
{
    /// <summary>
    /// 开门、关门完成的通知编码
    /// </summary>
    public class MessageType
    {
        public const int OpenDoorComplete = Notify.CODE_FZB_DOOR_OPEN;

        public const int CloseDoorComplete = Notify.CODE_FZB_DOOR_CLOSE;
    }
}
