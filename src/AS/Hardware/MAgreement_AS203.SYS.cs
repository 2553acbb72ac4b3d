/*
 * Declares how managed code calls into a native library and defines the numeric codes exchanged
 * with it. GetData reads sensor values and per-axis positions, selected by a TD index. Debug_Cmd
 * holds the monitor, diagnostic and simulation calls. AS203_Main_Module_Funtion exposes calls that
 * take a TD index and a raw memory pointer. Every import uses the Cdecl calling convention, so
 * parameter types and order must match the native exports exactly. The only managed logic is
 * FindHandWare_m_idx, which reads the shared MAgreement_AS203.AS203_HandWare list to turn a
 * nickname into a list index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace AS.Hardware
{
    // 与unmanaged模块交互
    public partial class MAgreement_AS203
    {
        public static partial class AS203_SYS_
        {
            // 读取unmanaged代码中暴露的变量;
            // 读取TD1至TD5回传的各类传感器的值
            // 由于tips与吸液传感器共用IO编号资源，因此由程序自行分配
            public class GetData
            {
                /// <summary>
                /// 获取夹瓜感器的值 returns 1024需等待下一轮值 
                /// </summary>
                /// <param name="m_idx">TD编号</param>
                /// <returns></returns>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int GetFZ_DRV_Status(int m_idx);
                /// <summary>
                /// returns 1024代表数据未获得
                /// </summary>
                /// <param name="m_idx">TD编号</param>
                /// <returns></returns>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int GetPHSJ_DRV_Value(int m_idx);

                /// <summary>
                /// 获取板握力传感器值传入参数0~15（TD1环境）..... 传入参数0~15共（TD5环境）
                /// </summary>
                /// <param name="m_idx">TD编号</param>
                /// <param name="m_DataIdx">传入参数0~15（TD1环境）..... 传入参数0~15共（TD5环境）</param>
                /// <returns></returns>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int GetBMQ_DRV_Value(int m_idx, int m_DataIdx);
                /// <summary>
                /// 获取板握力传感器值传入参数0~15（TD1环境）..... 传入参数0~15共（TD5环境） 2019-02-27 新用于81版本
                /// </summary>
                /// <param name="m_idx"></param>
                /// <param name="m_DataIdx"></param>
                /// <returns></returns>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int GetBMQ_DRV_16384Value(int m_idx, int m_DataIdx);
                /// <summary>
                /// 获取X轴机械坐标 = (ShellCode_X_WeiZhi* X01_F + 位置偏差数据) 除以 每度脉冲数
                /// ShellCode_X_WeiZhi显然就是脉冲数了
                /// </summary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_X_WeiZhi(Work_TD m_TD1_5);
                /// <summary>
                /// Like Get_X_WeiZhi, this position getter takes a Work_TD enum, which is
                /// marshalled as its underlying int: TD1 arrives as 1, TD5 as 5 and TDDef as 0. The
                /// double it returns is computed entirely on the native side.
                /// </summary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_Y_WeiZhi(Work_TD m_TD1_5);
                /// <summary>
                /// Has the same shape as the X and Y getters: one Work_TD argument in, one double
                /// out. The managed side does no scaling or range check on the result.
                /// </summary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_Tongs_WeiZhi(Work_TD m_TD1_5);
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_BufDoors_WeiZhi(Work_TD m_TD1_5);
                /// <summary>
                /// Because the signature takes Work_TD rather than a bare int, callers cannot pass
                /// an arbitrary number without an explicit cast. A cast value outside 0..5 would
                /// still be passed through unchanged.
                /// </summary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_CentrXele_WeiZhi(Work_TD m_TD1_5);
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_Z_WeiZhi(Work_TD m_TD1_5);
                /// <summary>
                /// Has the same Work_TD-in, double-out signature as its neighbours. Any unit
                /// conversion happens in the native code, not here.
                /// </summary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_YYQ_WeiZhi(Work_TD m_TD1_5);
                /// <summary>
                /// The three MovePlate axis getters (X, Y, Z) and the MovePlateYYQ getter that
                /// follows all share this one-argument signature.
                /// </summary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_MovePlateX_WeiZhi(Work_TD m_TD1_5);
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_MovePlateY_WeiZhi(Work_TD m_TD1_5);
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_MovePlateZ_WeiZhi(Work_TD m_TD1_5);
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_MovePlateYYQ_WeiZhi(Work_TD m_TD1_5);
                /// <summary>
                /// The Pcr X, Y, Z and YYQ getters repeat the same pattern. Adding another axis
                /// getter here needs a matching native export of the same name and the Cdecl
                /// convention.
                /// </summary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_PcrX_WeiZhi(Work_TD m_TD1_5);
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_PcrY_WeiZhi(Work_TD m_TD1_5);
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_PcrZ_WeiZhi(Work_TD m_TD1_5);
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern double Get_PcrYYQ_WeiZhi(Work_TD m_TD1_5);
            }
            // unmanaged暴露的其他功能
            public class Debug_Cmd
            {
                /// <summary>
                /// 返回1为开启成功
                /// </summary>
                /// <returns></returns>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Test_512(string filename);
                /// <summary>
                /// 返回1为开启成功
                /// </summary>
                /// <returns></returns>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Start_Monitor_System();
                /// <summary>
                /// 返回为0为正常监控无异常
                /// -3 监控TD1模块
                /// -4 监控TD2模块
                /// -5 监控TD3模块
                /// -6 监控TD4模块
                /// -7 监控TD5模块
                /// </summary>
                /// <param name="err_buff"></param>
                /// <returns></returns>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Get_Monitor_data(byte[] err_buff);
                /// <summary>
                /// 返回值为1为监控启动
                /// </summary>
                /// <returns></returns>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Get_Monitor_stat();
                /// <summary>
                /// 将TD编号对应的机械手名称赋值至Id_Name_Buff内
                /// </summary>
                /// <param name="m_1_1024_idx"></param>
                /// <param name="m_Id_Name_Buff"></param>
                /// <returns></returns>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Get_Dlls_HandName(int m_1_1024_idx, byte[] m_Id_Name_Buff);
                /// <summary>
                /// 被接收方的TD00 传入Simulation_NO的值 目前有三个用法：
                /// 1.LIS软件重启，监测的手恢复手动灯操作防止出现手被计数器支配
                /// 2.模块状态BUG时（主机是否手动线程断死）模拟杯垫按键用，重启主机三个手
                /// 3.主机开机后程序自身测试用
                /// </summary>
                /// <param name="m_idx"></param>
                /// <param name="m_Simulation_NO"></param>
                /// <returns></returns>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Send_TCPto_Simulation_NO(int m_idx, ulong m_Simulation_NO);
                /// <summary>
                /// A byte[] is blittable, so the marshaller pins it and passes a pointer to its
                /// first element. Any bytes the native code writes therefore land directly in Buff.
                /// len is passed separately because a bare pointer carries no length.
                /// </summary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Encry(byte[] Buff, int len);
                /// <summary>
                /// 下位机切换固件功能(TD1环境) 
                /// 运行模式返回固件状态
                /// 返回0 应用界面
                /// 返回1 引导界面
                /// </summary>
                /// <param name="m_idx"></param>
                /// <returns></returns>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Get_Work_AppOrBoot(int m_idx);


            }
            // HardwareError 

            /// <summary>
            /// 异常等级
            /// </summary>
            public enum ErrorLevel
            {
                /// <summary>
                /// 警告，需通知用户操作，无需停机
                /// </summary>
                WARN = 1,
                /// <summary>
                /// 完全错误，需停机
                /// </summary>
                FATAL = 2,
            }
            /// <summary>
            /// Plain data holder that pairs a numeric error code with a message and an ErrorLevel.
            /// All three properties have public setters, so an instance can be changed after it is
            /// constructed.
            /// </summary>
            public class HardwareErrorInfo
            {
                /// <summary>
                /// 错误号
                /// </summary>
                public ulong Code { get; set; }
                /// <summary>
                /// 错误信息
                /// </summary>
                public string Message { get; set; }
                /// <summary>
                /// 错误等级
                /// </summary>
                public ErrorLevel ErrorLevel { get; set; }

                /// <summary>
                /// errorLevel is optional and defaults to WARN (value 1). A caller that gives only
                /// code and message therefore gets the level whose comment says no stop is needed.
                /// </summary>
                public HardwareErrorInfo(ulong code, string message, ErrorLevel errorLevel = ErrorLevel.WARN)
                {
                    // Arguments are copied into the properties without validation. A null message
                    // stays null, and a code of 0 is stored as given.
                    Code = code;
                    Message = message;
                    ErrorLevel = errorLevel;
                }

            }
            /// <summary>
            /// Identifiers for UI tabs. Every non-default member ends in A1 and differs only in the
            /// second hex digit, which runs from 1 to 9. The source order is not numeric order:
            /// Buffer uses 4 and As212 Pcr uses 5, so look members up by name.
            /// </summary>
            public enum Ui_Pro_Module_Manager
            {
                /// <summary>
                /// Being 0, this is what default(Ui_Pro_Module_Manager) and an uninitialised field
                /// of this type evaluate to.
                /// </summary>
                _Def_MainTab_UI = 0,
                _As248_Tongs_Module_Tab_UI = 0xF1A1,
                _As248_Centrifuge_Module_Tab_UI = 0xF2A1,
                _As248_Pcr_Module_Tab_UI = 0xF3A1,
                _As212_Pcr_Module_Tab_UI = 0xF5A1,
                _As248_Buffer_Module_Tab_UI = 0xF4A1,
                _As248_MovePipetting_Module_Tab_UI = 0xF6A1,
                _As248_Nucleic_Module_Tab_UI = 0xF7A1,
                _As248_MovePlate_Module_Tab_UI = 0xF8A1,
                _As248_PcrArm_Module_Tab_UI = 0xF9A1,
            }
            // The sequence page code for the Hardware. 职责分摊-指令编号
            /// <summary>
            /// The sequence page code for the Hardware. 职责分摊-指令编号
            /// </summary>
            public enum ECAN_Err
            {
                /// <summary>
                /// Each member is a single bit, running from 0x0001 up to 0x8000, so several can be
                /// combined in one 16-bit status value and tested with a bitwise AND. For example,
                /// 0x0011 means OVERFLOW plus BUSERR. The enum has no [Flags] attribute, so
                /// ToString on such a combination prints the number 17 rather than the names.
                /// </summary>
                ERR_CAN_OVERFLOW = 0x0001,  // CAN控制器内部FIFO溢出
                ERR_CAN_ERRALARM = 0x0002,  // CAN控制器错误报警
                ERR_CAN_PASSIVE = 0x0004,  // CAN控制器消极错误
                ERR_CAN_LOSE = 0x0008,  // CAN控制器仲裁丢失
                ERR_CAN_BUSERR = 0x0010,  // CAN控制器总线错误
                ERR_CAN_REG_FULL = 0x0020,  // CAN接收寄存器满
                ERR_CAN_REG_OVER = 0x0040,  // CAN接收寄存器益处
                ERR_CAN_ZHUDONG = 0x0080,  // CAN主动传输失败
                /// <summary>
                /// ERR_DEVICEOPENED (0x0100) and ERR_DEVICEOPEN on the next line (0x0200) are
                /// different bits. Comparing against the wrong one silently misses the condition.
                /// </summary>
                ERR_DEVICEOPENED = 0x0100,  // 设备已经打开                            
                ERR_DEVICEOPEN = 0x0200,
                ERR_DEVICENOTOPEN = 0x0400,  // 设备没有打开                            
                ERR_BUFFEROVERFLOW = 0x0800,  // 缓冲区溢出                              
                ERR_DEVICENOTEXIST = 0x1000,  //此设备不存在                            
                ERR_LOADKERNELDLL = 0x2000,  // 装载动态库失败                          
                ERR_CMDFAILED = 0x4000,  //执行命令失败错误码
                ERR_BUFFERCREATE = 0x8000,  // 内存不足
            }
            /// <summary>
            /// CANTwo's value 3 is the bitwise OR of CAN0 (1) and CAN1 (2). No member has the value
            /// 0, so default(ECAN_USE_Port) is not a named port.
            /// </summary>
            public enum ECAN_USE_Port
            {
                CAN0 = 1,
                CAN1 = 2,
                CANTwo = 3,
            }
            /// <summary>
            /// Zero-based numbering: nUsb_Machane_1 is 0 and nUsb_Machane_4 is 3. The number in a
            /// member's name is always its value plus one.
            /// </summary>
            public enum ITEK_USB_Module
            {
                nUsb_Machane_1 = 0,
                nUsb_Machane_2 = 1,
                nUsb_Machane_3 = 2,
                nUsb_Machane_4 = 3,
            }
            // The sequence page code for the Hardware. 职责分摊-指令编号
            public enum Code_CMD
            {
                /// <summary>
                /// Values run from 0x001 to 0x020 (1 to 32) with no gaps. Cmd_pause and Cmd_Round_N
                /// share their names with members of Work_Idx but have different values: 0x00D and
                /// 0x010 here versus 0x3AFD and 0x3AFE there. Converting between the two enums must
                /// therefore go by name, not by number.
                /// </summary>
                Cmd_X1_Move = 0x001,  //X1电机运动
                Cmd_Y1_Move = 0x002,  //Y1电机运动
                Cmd_Y2_Move = 0x003,  //Y2电机运动
                Cmd_Z1_Move = 0x004,  //Z1电机运动
                Cmd_Z2_Move = 0x005,  //Z2电机运动
                Cmd_Z3_Move = 0x006,  //Z3电机运动
                Cmd_B1_XY = 0x007,  //B1电机运动
                Cmd_B1_ZY = 0x008,  //B1电机运动
                Cmd_B2_XY = 0x009,  //B2电机运动
                Cmd_B2_ZY = 0x00A,  //B2电机运动
                Cmd_B3_XY = 0x00B,  //B3电机运动
                Cmd_B3_ZY = 0x00C,  //B3电机运动
                /// <summary>
                /// Cmd_pause sits in the middle of the motor commands at 0x00D, so the values are
                /// not grouped by kind. Do not range-check for move commands by numeric interval.
                /// </summary>
                Cmd_pause = 0x00D,  //LIS暂停
                Cmd_QY_Save_Start = 0x00E,  //启动气压保存
                Cmd_QY_Save_End = 0x00F,  //结束气压保存
                Cmd_Round_N = 0x010,  //LIS运行
                Cmd_X1_Farmat = 0x011, //X1格式化
                Cmd_Y1_Farmat = 0x012, //Y1格式化
                Cmd_Y2_Farmat = 0x013, //Y2格式化
                Cmd_Z1_Farmat = 0x014, //Z1格式化
                Cmd_Z2_Farmat = 0x015, //Z2格式化
                Cmd_Z3_Farmat = 0x016, //Z3格式化
                Cmd_B1_Farmat = 0x017, //B1格式化
                Cmd_B2_Farmat = 0x018, //B2格式化
                Cmd_B3_Farmat = 0x019, //B3格式化
                Cmd_B1_Clear = 0x01A,  //B1移液头退出
                Cmd_B2_Clear = 0x01B,  //B2移液头退出
                Cmd_B3_Clear = 0x01C,  //B3移液头退出
                /// <summary>
                /// Cmd_SleepXX carries no duration itself; this enum only holds command numbers.
                /// </summary>
                Cmd_SleepXX = 0x01D,   //SleepX秒
                Cmd_Z1_TCYM = 0x01E, //Z1的Z轴堵塞解锁
                Cmd_Z2_TCYM = 0x01F, //Z2的Z轴堵塞解锁
                Cmd_Z3_TCYM = 0x020, //Z3的Z轴堵塞解锁
            }
            // The sequence page code for the Hardware. 职责分摊-指令编号
            public enum Work_Idx
            {
                /// <summary>
                /// The values are explicit and currently contiguous from 0x3AA2 to 0x3AFE, which is
                /// 93 members, one per line. Format_XYZ is 0x3AA2 and Move_XYZ is 0x3AA3. A new
                /// member needs a value not already used, so take 0x3AFF or higher rather than
                /// renumbering existing entries.
                /// </summary>
                Format_XYZ = 0x3AA2,
                Move_XYZ = 0x3AA3,
                Move_XYZ_PHSJ = 0x3AA4,
                Use_Moment_XYZP = 0x3AA5,
                Use_Speed = 0x3AA6,
                Do_CMD_X = 0x3AA7,
                Do_CMD_Y = 0x3AA8,
                TCYM_Z = 0x3AA9,
                TIP_Z = 0x3AAA,
                Do_CMD_Z = 0x3AAB,
                Clear_P = 0x3AAC,
                Absorption_P = 0x3AAD,
                injection_P = 0x3AAE,
                TakeTip_P = 0x3AAF,
                Do_CMD_P = 0x3AB0,
                SetZsSj_HYB = 0x3AB1,
                /// <summary>
                /// Format_FZB (0x3AB2) and Format_FZB225 (0x3AB3) are separate codes. Choosing
                /// between them changes the number sent.
                /// </summary>
                Format_FZB = 0x3AB2,   // 格式化离心机 
                Format_FZB225 = 0x3AB3,   // 离心机格式化
                WMQ_FZB = 0x3AB4,   // 离心机外门开关
                JwFSK_FZB = 0x3AB5,   // 离心机搅拌开关开
                JwFSG_FZB = 0x3AB6,   // 离心机搅拌开关关
                PqFSK_FZB = 0x3AB7,   // 离心机排气扇开关开
                PqFSG_FZB = 0x3AB8,   // 离心机排气扇开关关
                ZmDK_FZB = 0x3AB9,   // 离心机指纹读头开关开
                ZmDG_FZB = 0x3ABA,   // 离心机指纹读头开关关
                Zwd1K_FZB = 0x3ABB,   // 离心机指纹读头开关开
                Zwd1G_FZB = 0x3ABC,   // 离心机指纹读头开关开
                Zwd2K_FZB = 0x3ABD,   // 离心机指纹读头开关开
                Zwd2G_FZB = 0x3ABE,   // 离心机指纹读头开关开
                CtK_FZB = 0x3ABF,   // 离心机指纹读头开关开
                CtG_FZB = 0x3AC0,   // 离心机指纹读头开关开
                RedD_FZB = 0x3AC1,   // 红灯FZB 
                GreedD_FZB = 0x3AC2,  // 绿灯FZB
                YellowD_FZB = 0x3AC3,  // 黄灯FZB
                CloseD_FZB = 0x3AC4,   // 关灯FZB 
                /// <summary>
                /// CLJ01_FZB's comment gives the pulse length as 300 ms. That timing is not applied
                /// anywhere in the managed code shown here.
                /// </summary>
                CLJ01_FZB = 0x3AC5,   // 300ms脉冲开关CLJ01_FZB
                ReadMem_FZB = 0x3AC6,  // 读取卡号
                WriteMem_FZB = 0x3AC7,  // 写入卡号
                StartFY_FZB = 0x3AC8,   // 启动离心机
                StopFY_FZB = 0x3AC9,   // 停止离心机
                Format_HSB = 0x3ACA,  // 格式化混匀
                YDDJZW_HSB = 0x3ACB,  // 移动到混匀电机转到指定位置
                XF_ONLYCS1_HSB = 0x3ACC,  // 仅锁定第一道门（只适用于无开关下的预备复位)
                XF_ONLYCS2_HSB = 0x3ACD,  // 仅锁定第二道门（只适用于无开关下的预备复位)
                XF_ONLYCS3_HSB = 0x3ACE,  // 仅锁定第三道门（只适用于无开关下的预备复位)
                XF_ONLYCS4_HSB = 0x3ACF,  // 仅锁定第四道门（只适用于无开关下的预备复位)
                XF_ONLYCSOK_HSB = 0x3AD0,  // 锁定成功
                Run_ONLY_HSB = 0x3AD1,  // 对外使用旋涡只针对第一道门位置 有格式化
                Check_HSB = 0x3AD2,  // 检测是否下压到位
                HGLW_HSB = 0x3AD3,  // 横轴归零位
                ZHS_HSB = 0x3AD4,  // 快速摇
                XHS_HSB = 0x3AD5,  // 慢速摇
                Open_ZSB = 0x3AD6,  // 直摇开24小时                    
                Close_ZSB = 0x3AD7,  // 直摇关
                Open_ZSYTB = 0x3AD8, // 振市摇台打开                                 
                Close_ZSYTB = 0x3AD9, // 振市摇台关闭                                 
                SetSpeed_Max_ZSYTB = 0x3ADA, //振市摇台全速设置                            
                OpenG_ZSYTB = 0x3ADB, //振市摇台全速带关闭功能                          
                SetSpeed_ZSYTB = 0x3ADC, //震市摇台速度设置
                SetTongs2_ZSYTB = 0x3ADD, //震市摇台速度设置
                CheckSelf_JYKZB = 0x3ADE, //校摇孔自检 （自检期间请不要执行急停命令）
                HeatcoverOpenC_JYKZB = 0x3ADF, //移动到盒盖臂的打开位置
                HeatcoverMove_JYKZB = 0x3AE0, //移动盒盖臂到放盒的位置
                /// <summary>
                /// Per its comment, HeatcoverFY_JYKZB takes 1 and 0 as a separate argument. The
                /// enum value only identifies the command.
                /// </summary>
                HeatcoverFY_JYKZB = 0x3AE1, //开发校摇盒盖 1定开 0定关
                ModuleFY_JYKZB = 0x3AE2, //开关发热模组
                CheckSelf_PCRWKB = 0x3AE3, //PCR
                HeatcoverFY_PCRWKB = 0x3AE4, //PCR
                ModuleFY_PCRWKB = 0x3AE5, //PCR
                EleFormat_PCRWKB = 0x3AE6, //PCR
                EletoZero_PCRWKB = 0x3AE7, //PCR
                EletoEnd_PCRWKB = 0x3AE8, //PCR
                JwFSK_PCRFZB = 0x3AE9, //  开搅拌风扇
                JwFSG_PCRFZB = 0x3AEA, //  关搅拌风扇
                PqFSK_PCRFZB = 0x3AEB, //  开排气扇
                PqFSG_PCRFZB = 0x3AEC, //  关排气扇
                Zwd1K_PCRFZB = 0x3AED, //  开指纹读头1
                Zwd1G_PCRFZB = 0x3AEE, //  关指纹读头1
                Zwd2K_PCRFZB = 0x3AEF, //  开指纹读头2
                Zwd2G_PCRFZB = 0x3AF0, //  关指纹读头2
                ZmDK_PCRFZB = 0x3AF1, //  开插头
                ZmDG_PCRFZB = 0x3AF2, //  关插头
                RedD_PCRFZB = 0x3AF3, //  离心机通讯失败时的灯开启和关闭命令
                GreedD_PCRFZB = 0x3AF4,
                YellowD_PCRFZB = 0x3AF5,
                CloseD_PCRFZB = 0x3AF6, //  关闭
                WMQ_PCRFZB = 0x3AF7, //  开关门指定度数
                Format_Centrdev = 0x3AF8, //复位
                /// <summary>
                /// MoveA_Centrdev and MoveB_Centrdev carry a turn count according to their
                /// comments. ContinueMax_Centrdev is described as usable only after one of them,
                /// which is an ordering rule on the caller.
                /// </summary>
                MoveA_Centrdev = 0x3AF9, //向A侧平衡移动方法，传入移动运行的圈数，运行最后锁定在A侧的光耦位置。
                MoveB_Centrdev = 0x3AFA, // 向B侧平衡移动方法，传入移动运行的圈数，运行最后锁定在B侧的光耦位置。
                ContinueMax_Centrdev = 0x3AFB, // 连续以高速度的转动方法，传入MOVEA或MOVEB后才可使用，否则停在A侧或B侧等待。
                StopA_Centrdev = 0x3AFC, //运行到A侧平衡位置，即所有转动停止的位置。
                /// <summary>
                /// These two members end the sequence at 0x3AFD and 0x3AFE. They duplicate Code_CMD
                /// names only, not values.
                /// </summary>
                Cmd_pause = 0x3AFD,
                Cmd_Round_N = 0x3AFE,
            }
            // The sequence page code for the Hardware. 职责分摊-指令编号
            public enum Work_Name
            {

                /// <summary>
                /// Values 0 to 18, contiguous, in declaration order. Work_WM is 0 and is therefore
                /// the default value of this enum.
                /// </summary>
                Work_WM = 0,  // 可无视
                Work_X = 1,  //职责 X轴格式化 X轴移动 X轴移动扩展
                Work_Y = 2,
                Work_Tongs = 3,
                Work_CentrXele = 4,
                Work_Z = 5,
                Work_P = 6,
                Work_FZB = 7,
                Work_HYB = 8,
                Work_HSB = 9,
                Work_ZSB = 10,
                Work_ZSYTB = 11,
                Work_JYKZB = 12,
                Work_PCRWKB = 13,
                Work_PCRFZB = 14,
                /// <summary>
                /// Work_Pause, Work_Round and Work_Sleep (15 to 17) sit between the module entries
                /// and Work_Centridev (18). The numeric order does not separate control steps from
                /// hardware.
                /// </summary>
                Work_Pause = 15,
                Work_Round = 16,
                Work_Sleep = 17,
                Work_Centridev = 18,
            }
            // 1024数组用于TD1的子TD
            public enum Work_Sub_TD
            {
                /// <summary>
                /// Values 0 to 9. SubTDDef is 0 and so is the default, and each SubTDn has the
                /// value n.
                /// </summary>
                SubTDDef = 0, //默认
                SubTD1 = 1,//子TD1
                SubTD2 = 2,
                SubTD3 = 3,
                SubTD4 = 4,
                SubTD5 = 5,
                SubTD6 = 6,
                SubTD7 = 7,
                SubTD8 = 8,
                SubTD9 = 9,
            }
            /// <summary>
            /// 作用在于识别TD发指令设备
            /// The sequence page code for the Hardware.
            /// </summary>
            public enum Work_TD
            {
                /// <summary>
                /// Used as the parameter type of every GetData position getter. TD1 to TD5 map to 1
                /// to 5 on the native side, and TDDef (0) is the default.
                /// </summary>
                TDDef = 0, //默认
                TD1 = 1,//TD1
                TD2 = 2,
                TD3 = 3,
                TD4 = 4,
                TD5 = 5,
            }
            /// <summary>
            /// Values 0 to 34, with no gaps. Def_No_Type is 0, so an unset field of this type means
            /// no type.
            /// </summary>
            public enum _Agr_Type
            {
                Def_No_Type = 0,
                YYQ_Type = 1,
                X_Type = 2,
                Y_Type = 3,
                Z_Type = 4,
                SM_Type = 5,
                HYB_Type = 6,
                FZB_Type = 7,
                WKB_Type = 8,
                HSB_Type = 9,
                ZSB_Type = 10,
                ZSYTB_Type = 11,
                JJB_Type = 12,
                JYKZB_Type = 13,
                PCRWKB_Type = 14,
                PCRFZB_Type = 15,
                HSWKB_Type = 16,
                AUCOOLER_Type = 17,
                AUHEATER_Type = 18,
                AUSHAKER_Type = 19,
                FLUO1000_Type = 20,
                /// <summary>
                /// The later members (21 to 34) follow the earlier ones without a numeric split.
                /// Adding a type after ALARMFZB_Type should take 35 to keep the run contiguous.
                /// </summary>
                TONGS_Type = 21,
                CENTRDEVICE_Type = 22,
                CENTRXELE_Type = 23,
                PCR16DEV_Type = 24,
                PCRHOT_Type = 25,
                BUFFERDOOR_Type = 26,
                PCRAIOMAC_Type = 27,
                ZPYYQ_Type = 28,
                Z2QY_Type = 29,
                YYQ2QY_Type = 30,
                PCRFWKB_Type = 31,
                HSWKB248_Type = 32,
                YYQHOTG_Type = 33,
                ALARMFZB_Type = 34,
            }
            // 作用：下位机状态回调该状态作为区分功能上级软件
            public enum _Encryp_mode
            {
                /// <summary>
                /// With 0 for NO and 1 for YES, default(_Encryp_mode) is Encryp_NO.
                /// </summary>
                Encryp_NO = 0,         //没有加密 runtime 工作模式为运行时
                Encryp_YES = 1,             //加密
            }
            // 1024数组用于: 控制动作运行的方式上级软件使用的线程回调一定会触发回调 避免锁死线程
            public enum _Block
            {
                /// <summary>
                /// Blocking is 0 and therefore the default. non_blocking is 1.
                /// </summary>
                Blocking = 0,          //上级软件可控制关闭
                non_blocking = 1,            //下级强制打开回调
            }
            public enum _MySpeed
            {
                /// <summary>
                /// Values 1 to 5 rise with the described speed, from low through three middle steps
                /// to high. A larger number means faster within that range, SpeedDef is 0, and
                /// SpeedSpecified (6) lies outside that scale.
                /// </summary>
                SpeedDef = 0,      // 默认
                SpeedLow = 1,       // 低速度
                SpeedMid1 = 2,		 // 中速度
                SpeedMid2 = 3,		 // 中速度偏上
                SpeedMid3 = 4,		 // 中速度偏上
                SpeedHigh = 5,		// 高速度
                SpeedSpecified = 6	  // 指定速度
            }
            // The page error code for the Hardware.
            public enum _Yc
            {
                /// <summary>
                /// No is 0, so default(_Yc) reads as no error.
                /// </summary>
                No = 0, //没有异常
                Yes = 1,   //异常
            }

            // 模块设计-目前目的在于实现抽象归类
            /// <summary>
            /// 模块设计-目前目的在于实现抽象归类
            /// </summary>
            public enum _Module_Instment
            {
                /// <summary>
                /// Most values equal the number in the member name, such as 203 or 248.
                /// _Module_208YYQ200Test is 208200, which is listed first but is the largest value.
                /// The type is int, so 208200 fits without overflow.
                /// </summary>
                _Module_208YYQ200Test = 208200,
                _Module_203 = 203,
                _Module_208 = 208,     // 多通道磁棒
                _Module_212 = 212,     // 自动加样
                _Module_215 = 215,     // 切换控件
                _Module_216 = 216,    // 梯度离心机
                _Module_225 = 225,     // 离心机
                _Module_228 = 228,     // 核酸仪
                /// <summary>
                /// _Module_230 remains a defined value (230) even though its comment says another
                /// module's data is used instead. Code that switches on this enum can still receive
                /// it.
                /// </summary>
                _Module_230 = 230,     // 医用离心机 已经废弃 使用248离心机模块数据
                _Module_231 = 231,     // 震摇仪
                _Module_232 = 232,     // 日常控制软件调控模块
                _Module_233 = 233,     // 结晶控制软件调控模块
                _Module_235 = 235,     // PCR模块
                _Module_240 = 240,    // 测试控制对象
                _Module_241 = 241,    // PCR新结构
                _Module_243 = 243,    // 双诊台振摇器开发
                _Module_248 = 248,     // 新核酸提取试剂条
            }
        }

        // AS203 - 管理硬件相关(自定义模块的连接)
        public static class AS203_Main_Module_Funtion
        {
            #region 返回数值

            // The sequence page code for the Hardware.
            // 旋涡摇床
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Get_Error_Nub1(int m_idx);
            /// <summary>
            /// 加样器锁死异常码（整蔟）
            /// </summary>
            /// <param name="m_idx"></param>
            /// <param name="m_Sub_TD1_255"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Get_ZpYYQ_Error_Nub1(int m_idx, int m_Sub_TD1_255);
            /// <summary>
            ///  模拟锁死异常码
            /// </summary>
            /// <param name="m_idx"></param>
            /// <param name="m_Simulation_Operation_Error_Nub"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Set_Simulation_Error_Nub1(int m_idx, ulong m_Simulation_Operation_Error_Nub);
            
            #endregion
            #region 自动指令
            /// <summary>
            /// Each To_* import takes a TD index and an IntPtr and returns a C# bool. Without
            /// MarshalAs, that bool is marshalled as a 4-byte Win32 BOOL, where any nonzero value
            /// is true. An IntPtr carries no size, so the marshaller passes the address as it is
            /// and copies nothing. The memory it points to must stay valid, and large enough for
            /// the native call, until the call returns.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_Hand_Mem(int td_idx, IntPtr out_MemPtr);
            /// <summary>
            /// Same signature as To_AS203_Hand_Mem. Only the native export name differs, so a
            /// mismatched buffer type would not be caught at compile time.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_Fireware_Mem(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_FZB_Mem(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_JJB_Mem(int td_idx, IntPtr out_MemPtr);
            /// <summary>
            /// As with its neighbours, the managed side cannot check what layout the native code
            /// expects at out_MemPtr. Any struct read from it must match that layout.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_WKB_Mem(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_YYQ_QiYa_Mem(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_SM_Mem(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_HYB_Mem(int td_idx, IntPtr out_MemPtr);
            /// <summary>
            /// HSB has two separate entry points, Mem1 and Mem2, that share one signature. Calling
            /// one in place of the other compiles and runs without error.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_HSB_Mem1(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_HSB_Mem2(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_TMCCOOL_Mem(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_JYKZB_Mem(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_YYQHotG_Mem(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_FLUO1000_Mem(int td_idx, IntPtr out_MemPtr);
            /// <summary>
            /// This one takes an extra int, m_Sub_idx1_255, between td_idx and the pointer. Cdecl
            /// passes arguments by position, so this order must match the export exactly.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_PCRHOT_Mem(int td_idx, int m_Sub_idx1_255, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_PCRWKB_Mem(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_PCRFZB_Mem(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_PCR16DEV_Mem(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_PCRFWKB_Mem(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_HSWKB_Mem(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_HSWKB248_Mem(int td_idx, IntPtr out_MemPtr);
            /// <summary>
            /// To_AS203_Au_Mem also takes the extra sub-index before the pointer, like the PCRHOT
            /// and ZpYYQ imports.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_Au_Mem(int td_idx, int m_Sub_idx1_255, IntPtr out_MemPtr);
            /// <summary>
            /// Same three-argument form, with the sub-index second. Swapping td_idx and
            /// m_Sub_idx1_255 would not be caught because both are int.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_ZpYYQ_Mem(int td_idx, int m_Sub_idx1_255, IntPtr out_MemPtr);
            /// <summary>
            /// Uses an AS248 prefix rather than AS203. The EntryPoint is taken from the method
            /// name, so the name must equal the native export character for character.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS248_CentrDev_Mem(int td_idx, IntPtr out_MemPtr);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_PCRAIOMAC_Mem(int td_idx, IntPtr out_MemPtr);
            /// <summary>
            /// Also AS248-prefixed, with the usual two-argument form and bool result.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS248_AlarmFzb_Mem(int td_idx, IntPtr out_MemPtr);
            /// <summary>
            /// The last of the memory imports, with the same td_idx and IntPtr shape as the rest.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool To_AS203_Usb4_Itek_Core_Mem(int td_idx, IntPtr out_MemPtr);
            /// <summary>
            /// Performs a linear scan of MAgreement_AS203.AS203_HandWare and returns the list
            /// position of the first entry whose TD.m_Nickname compares equal to m_nickName, or -1.
            /// With nicknames ["A","B","B"], searching for "B" returns 1. The result is a list
            /// index, not a Work_TD value.
            /// </summary>
            public static int FindHandWare_m_idx(string m_nickName)
            {
                // Only a scratch variable for the current entry's nickname. Its initial empty
                // value is overwritten before it is ever compared.
                string strNickname = "";
                // -1 is the not-found result. It is returned unchanged when the list is empty or
                // no nickname matches.
                int td_idx = -1;
                // Count is read again on every pass. Each visited entry must have a non-null TD,
                // since the next line dereferences it.
                for (int i = 0; i < MAgreement_AS203.AS203_HandWare.Count; i++)
                {
                    // CompareTo is then called on this value, so each scanned entry's m_Nickname
                    // must be non-null. A null m_nickName argument simply never matches, because
                    // CompareTo(null) returns 1.
                    strNickname = MAgreement_AS203.AS203_HandWare[i].TD.m_Nickname;
                    // string.CompareTo uses a culture-sensitive comparison under the current
                    // culture, not an ordinal one. Two strings can compare as 0 even when their
                    // characters differ.
                    if (strNickname.CompareTo(m_nickName) == 0)
                    {
                        td_idx = i;
                        // Breaking on the first hit means that when nicknames are duplicated, the
                        // lowest index wins.
                        break;
                    }
                }
                // Returns either the matching position or the -1 sentinel. Callers must check for
                // -1 before using the value as an index.
                return td_idx;
            }
            


            #endregion

        }
    }
}
