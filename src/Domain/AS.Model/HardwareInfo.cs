/*
 * Defines identifiers for projects, hardware units and motion axes, plus the callbacks that
 * receive notices and hardware-status updates. IExecNotify extends INotify, so a listener
 * implementing it receives both general notices and hardware lists.
 */
using System.Collections.Generic;

namespace AS.Hardware
{
    public enum ProjectType
    {
        AS208 = 0,
        AS230 = 1,
        AS232 = 2
    }

    /// <summary>
    /// Values are explicit and leave gaps, so every number must stay fixed; renumbering a member
    /// changes which unit a stored or exchanged number refers to.
    /// </summary>
    public enum HardwareType
    {
        SMB = 0,

        HSB = 3,

        WKB = 5,

        FZB = 7,

        // 推力轴
        X = 10,

        X2 = 11,

        // 左右加样头移动机构后体
        Y1 = 13,

        Y2 = 16,

        // 上下加样轴与后体
        Z1 = 19,

        // 极速版Qy
        Z2Qy = 20,

        Z2 = 22,

        Z3 = 25,

        // 气缸
        Z4 = 26,

        YYQ1 = 28,

        YYQ2QY1 = 29,

        YYQ2 = 31,

        YYQ3 = 34,

        // 极速405版
        HYB = 37,

        JJB = 38,

        // 深孔板制冷温控盒
        AUCOOLER = 40,

        AUCOOLER2 = 41,

        PCR = 45,

        // 慢速（反应模块）
        ZSB1 = 50,

        // 荧光检测仪
        FLUO1 = 55,

        // 2030多平台L
        SHAKER2030L_1 = 60,

        // 2030多平台TL
        SHAKER2030TL_1 = 65,

        PCRAIOMAC1 = 70
    }

    /// <summary>
    /// Each axis is a distinct power of two, so several axes fit in one integer mask, e.g. X | Z1 =
    /// 1 + 8 = 9.
    /// </summary>
    public enum AxisType
    {
        X = 1,
        Y1 = 2,
        Y2 = 4,
        Z1 = 8,
        Z2 = 16,
        Z3 = 32
    }

    public interface INotify
    {
        void OnNotify(Notify notify);
    }

    public interface IExecNotify : INotify
    {
        /// <summary>
        /// Delivers the current hardware list together with an online count and the salfCount
        /// figure.
        /// </summary>
        void OnHardwareUpdate(List<Info> hardwareInfos, int onlineCount, int salfCount);
    }
}
