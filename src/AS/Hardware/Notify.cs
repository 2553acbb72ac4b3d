/*
 * Carries a notification from hardware code to the controller as an integer code, a text message
 * and an optional payload object, and wraps it in NotifyEvent so it can travel as EventArgs. Codes
 * are split by range: values below 0x1000 are routine reports, 0x1001 to 0x100A are error codes,
 * and 0x2001 to 0x2008 are run errors. IsSuccess decides purely from that split. Message constants
 * exist for only some codes, so for the others the caller supplies the text.
 */
using System;
namespace AS.Hardware
{
    /// <summary>
    /// 硬件发送到总控制器上的通知
    /// <para>code是程序编码,是定好的值,所有的调用放直接依赖编码.请勿修改.</para>
    /// <para>message是提示信息.可以根据业务需要改变.</para>
    /// <para>data是传递的的数据.</para>
    /// </summary>
    public class Notify
    {
        //常见代码
        public const int CODE_RUN_LOG = 0x1;
        public const int CODE_HARDWARE_SELF_CHECK_COMPLETE = 0x2;
        public const int CODE_HARDWARE_BOOT_COMPLETE = 0x3;
        public const int CODE_SCAN_SUCCESS = 0x4;
        public const int CODE_HSB_RUN_COMPLETE = 0x5;
        public const int CODE_WKB_REPORT_TEMPERATURE = 0x6;
        public const int CODE_REPORT_PROGRESS = 0x7;
        public const int CODE_SMB_COMPLETE = 0x8;
        public const int CODE_SMB_UNCOMPLETE = 0x9;
        public const int CODE_FZB_FH_OPEN = 0xA;
        public const int CODE_FZB_FH_CLOSE = 0xB;
        public const int CODE_FZB_DOOR_OPEN = 0xC;
        public const int CODE_FZB_DOOR_CLOSE = 0xD;
        /// <summary>
        /// The boot codes jump from 0xD to 0x11, leaving 0xE to 0x10 unassigned here.
        /// </summary>
        public const int CODE_BOOT_X_OK = 0x11;
        public const int CODE_BOOT_Z_OK = 0x12;

        public const int CODE_TEMPERATURE = 0x13;
        public const int CODE_AUCOOLER_TEMPERATURE = 0x14;
        public const int CODE_AUCOOLER2_TEMPERATURE = 0x15;
        public const int CODE_UPGRADE_PROGRESS = 0x16;
        public const int CODE_AUCOOLER_P8_OPEN = 0x17;
        public const int CODE_AUCOOLER_P8_CLOSE = 0x18;
        public const int CODE_DISCONNECT_NOTIFY = 0x19;
        /// <summary>
        /// Written in decimal: 32 equals 0x20, which lies in the routine range and does not collide
        /// with any hex code above.
        /// </summary>
        public const int CODE_PCR_TEMPERATURE = 32;

        //错误代码
        public const int CODE_HARDWARE_ERROR_NOTIFY = 0x1001;
        public const int CODE_HARDWARE_USB_ERROR = 0x1002;
        public const int CODE_HARDWARE_X_OFFLINE = 0x1003;
        public const int CODE_HARDWARE_X_UNRECOGNIZE = 0x1004;
        public const int CODE_HARDWARE_BOOT_FAILED = 0x1005;
        public const int CODE_HARDWARE_CHECK_FAILED = 0x1006;
        public const int CODE_HARDWARE_NOT_FOUND = 0x1007;
        public const int CODE_HARDWARE_NOT_ONLINE = 0x1008;
        public const int CODE_HARDWARE_FZB_NOTONLINE = 0x1009;
        public const int CODE_HARDWARE_FZB_STOP = 0x100A;

        public const int CODE_RUN_TIMEOUT = 0x2001;
        public const int CODE_RUN_NO_TASKS = 0x2002;
        public const int CODE_RUN_DONT_REPEAT_RUN = 0x2003;
        public const int CODE_RUN_TASK_ERROR = 0x2004;
        public const int CODE_RUN_ERROR = 0x2005;
        public const int CODE_RUN_HSB_SEND_PARAMS_ERROR = 0x2006;
        public const int CODE_RUN_HSB_RUN_ERROR = 0x2007;
        public const int CODE_RUN_HYB_ERROR = 0x2008;

        //提示信息
        public const string MESSAGE_HARDWARE_SELF_CHECK_COMPLETE = "硬件自检完成";
        public const string MESSAGE_HARDWARE_BOOT_COMPLETE = "硬件初始化完成";
        public const string MESSAGE_HARDWARE_BOOT_FAILED = "下位机初始化失败";

        public const string MESSAGE_HARDWARE_USB_ERROR = "设备的USB 被 拔出 ，请插回USB 再重新连接 !";
        public const string MESSAGE_HARDWARE_X_OFFLINE = "X轴初始化时已识别 过程中 掉线了";
        public const string MESSAGE_HARDWARE_X_UNRECOGNIZE = "X轴初始化时 不在线 未被识别!";

        public const string MESSAGE_RUN_NO_TASKS = "没有任务，请添加任务";
        public const string MESSAGE_RUN_DONT_REPEAT_RUN = "任务正在运行，请不要重复执行";

        public int Code;
        public string Message;
        public object Data;

        /// <summary>
        /// data defaults to null, so notifications that carry only a code need no payload; handlers
        /// reading Data must check for null and cast to the type the sender used.
        /// </summary>
        public Notify(int code, string message, object data = null)
        {
            this.Code = code;
            this.Message = message;
            this.Data = data;
        }

        /// <summary>
        /// Data is left out of the text, and Code is formatted in decimal: new Notify(0x2001, "x")
        /// prints as "code: 8193 message:x".
        /// </summary>
        public override string ToString()
        {
            return String.Format("code: {0} message:{1}", Code, Message);
        }

        /// <summary>
        /// Both bounds are strict. CODE_SCAN_SUCCESS (4) gives true, while 0, negative codes,
        /// 0x1000 itself and CODE_RUN_TIMEOUT (0x2001 = 8193) all give false.
        /// </summary>
        public bool IsSuccess()
        {
            return Code < 0x1000 && Code > 0;
        }

    }

    /// <summary>
    /// Holds a reference to the Notify it was given, so a handler that changes its fields changes
    /// them for every later handler too.
    /// </summary>
    public class NotifyEvent : EventArgs
    {
        public Notify notify;

        public NotifyEvent(Notify notify)
        {
            this.notify = notify;
        }
    }
}
