/*
 * Notification made of a numeric code, a message and optional data, which RunManager.TriggerNotify
 * passes on to the bridge. Codes from 12289 cover run progress events; codes from 16385 cover
 * errors, completion and device states. The inline notes give each code's meaning and the shape of
 * its data.
 */
using AS.Hardware;
using System;

namespace AS.Run
{
    public class RunNotify : Notify
    {
        public const int CODE_RUN_WORKFLOW_START = 12289;//12289 程序开始运行
        public const int CODE_RUN_WORKFLOW_COMPLETE = 12290;
        public const int CODE_RUN_COMMAND_START = 12291;//12291 步骤开始执行 data:'[Step.Id,Step.Order]'
        public const int CODE_RUN_COMMAND_COMPLETE = 12292;//12292 步骤执行完成data:'[Step.Id,Step.Order]'
        public const int CODE_RUN_TIPS_DATA = 12293;//12293 丢弃的tip数量 data:tipCount
        public const int CODE_RUN_PAUSE = 12294;//12294 程序暂停
        public const int CODE_RUN_DEBUG_TIP = 12295;//12295 调试模式 
        public const int CODE_RUN_TIME = 12296;//12296 运行进度 data={RemainingTime:,Total:,Progress:}

        public const int CODE_RUN_COMMAND_ERROR = 16385;//16385 程序错误 
        public const int CODE_RUN_PARAMS_ERROR = 16386;//16386 程序参数错误
        public const int CODE_RUN_TIPS_NOT_ENOUGH = 16387;//16387 枪头不足
        public const int CODE_RUN_COMPLETE = 16388;//16388 程序完成
        public const int CODE_RUN_WASTE_NOT_ENOUGH = 16389;//16389 废液桶满
        public const int CODE_RUN_DOOR_OPEN = 16390;//16390 风淋仓门打开
        public const int CODE_RUN_FATAL_ERROR = 16391;//16391 内部致命错误
        public const int CODE_RUN_POSITION_NOT_SET = 16392;//16392 位置状态未知

        /// <summary>
        /// Data defaults to null when a code needs no payload.
        /// </summary>
        public RunNotify(int code, string message,object data = null):base(code,message,data)
        {

        }

        /// <summary>
        /// In hex, 16393 is 0x4009 and 16400 is 0x4010, so these neighbouring constants are
        /// adjacent when read in hex.
        /// </summary>
        public const int CODE_PCR_STEP = 16393;//16393 PCR步骤开始执行
        public const int CODE_PCR_RUN_COMPLETED = 16400;//16400 运行完成 
        public const int CODE_PCR_RUN_START = 16401;//16401 运行开始
        public const int CODE_PCR_COUNT_DOWN = 16402;//16402 倒计时
        public const int CODE_PCR_INCR_TEMP = 16403;//16403 温度变化
        public const int CODE_PCR_DECR_TEMP = 16404;//16404 温度变化

        public const int CODE_BLINK_INFO = 16405;//闪烁提示信息
        public const int CODE_SET_TIPS_COLOR = 16406;
        public const int CODE_CLEAR_TIPS_COLOR = 16407;
        public const int CODE_PCR_LID_STATE = 16408;//上盖温度状态 data: 状态 state 0.开始 1.加热完成 -1.错误
        public const int CODE_RUNNING_TEMP = 16416;//温度通知

    }
}
