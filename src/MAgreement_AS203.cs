using System.Runtime.InteropServices;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {
        #region 净化标方法


        /// <summary>
        /// JJB bindings. Every member is an extern resolved from MAgreement_232.dll at first call,
        /// not at startup. A missing DLL or a renamed export therefore surfaces as
        /// DllNotFoundException or EntryPointNotFoundException on the first use of that particular
        /// method. Each call returns an int status from the native side, and nothing here turns a
        /// nonzero result into an exception, so callers must check it. JJB_UPDATA_FIREWARE passes
        /// filename as a null-terminated ANSI string under the default character set.
        /// </summary>
        public static class JJB_Funtion
        {
            /// <summary>
            /// 净化标初始化方法
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int JJB_Format(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// 电源灯开关控制方法
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_FS_Nub">要控制的电源灯序号</param>
            /// <param name="m_FS_Open_Close">0关闭，1打开</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int JJB_FS_Open_Close(AS203_SYS_.Work_TD m_TD1_5, int m_FS_Nub, int m_FS_Open_Close);

            /// <summary>
            /// 整板灯开启控制方法
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_ZWD_Nub">要控制整板灯序号</param>
            /// <param name="m_ZWD_Open_Close">1关闭；0,红色，1绿色，2黄色，3蓝色</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int JJB_ZWD_Open_Close(AS203_SYS_.Work_TD m_TD1_5, int m_ZWD_Nub, int m_ZWD_Open_Close);

            /// <summary>
            /// 3D灯开启控制方法
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_3D_Nub">要控制3D灯序号</param>
            /// <param name="m_3D_Open_Close_Red_Green_Bule">1关闭；0,红色，1绿色，2黄色，3蓝色</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int JJB_3_Den_Open(AS203_SYS_.Work_TD m_TD1_5, int m_3D_Nub, int m_3D_Open_Close_Red_Green_Bule);

            /// <summary>
            /// 后台发送心跳包的方法
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int JJB_Heart_Out(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// 升级文件
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="filename">文件路径及其名称</param>
            /// <param name="Blocking">1关闭；100，30，5，1表示速度等级</param>
            /// <returns>0成功； 1升级文件数据长度是 0；2打开文件错误，请检查您的路径；3 升级文件格式错误, 请检查；4USB数据发送失败；5数据传输超时，超过2S；6 终端通讯协议错误；7数据传输失败；8其它失败原因，大部分都为参数设置错误，请重新设置并测试；9波特率和端口丢失，请检查波特率或者端口属性对象</returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int JJB_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, string filename, int Blocking);
        }

        #endregion

        #region 净化标08B方法


        /// <summary>
        /// HSWKB bindings. HSWKB_UPDATA_FIREWARE takes a fourth int, m_IC1_IC2, that the JJB and
        /// Move_Module update calls do not have. Copying an update call between these classes must
        /// keep that argument. The channel-selection arguments of HSWKB_Set_JZ and HSWKB_Start_JZ
        /// use 0 for all channels and 1 to 4 for a single one. HSWKB_Set_FY_WD always sends four
        /// temperature values, one per channel, whatever the channel selection. The doubles are
        /// passed by value as 8-byte IEEE values.
        /// </summary>
        public static class HSWKB_Funtion
        {
            /// <summary>
            /// 检测活性污泥数值
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB_Read_JZ(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// 校准活性污泥数值
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_JzWDDT"><wdshow value="0" name="全部通道校准" id="dwd" data-sensor=""/><wdshow value="1" name="通道1校准" id="tf1"  data-sensor=""/><wdshow value="2" name="通道2校准" id="tf2"  data-sensor=""/><wdshow value="3" name="通道3校准" id="tf3"  data-sensor=""/><wdshow value="4" name="通道4校准" id="tf4"  data-sensor=""/></param>
            /// <param name="m_JzDw"><wdshow value="0" name="mg/L"/><wdshow value="1" name="%"/></param>
            /// <param name="m_JzWd_Value">活性污泥数值</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB_Set_JZ(AS203_SYS_.Work_TD m_TD1_5, int m_JzWDDT, int m_JzDw, double m_JzWd_Value);

            /// <summary>
            /// 开始活性污泥检测
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_JzWDDT"><wdshow value="0" name="全部检测" id="dwd" data-sensor=""/><wdshow value="1" name="通道1检测" id="tf1"  data-sensor=""/><wdshow value="2" name="通道2检测" id="tf2"  data-sensor=""/><wdshow value="3" name="通道3检测" id="tf3"  data-sensor=""/><wdshow value="4" name="通道4检测" id="tf4"  data-sensor=""/></param>
            /// <param name="m_JzDw">"><wdshow value="0" name="mg/L"/><wdshow value="1" name="%"/></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB_Start_JZ(AS203_SYS_.Work_TD m_TD1_5, int m_JzWDDT, int m_JzDw);
            /// <summary>
            /// 停止活性污泥检测
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB_Stop_JZ(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// 恢复或者保存出厂设置
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_Restory_Save_Cmd"><popover_set><htmlelement type="wdshow" mapingfile="wdzhi.json"/></popover_set></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB_Set_Factory(AS203_SYS_.Work_TD m_TD1_5, int m_Restory_Save_Cmd);

            /// <summary>
            /// 开始检测
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_UP_YN"><popover_set><htmlelement type="wdshow" mapingfile="wdYesOrNo.json"/></popover_set></param>
            /// <param name="Times">发送时间</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB_Set_WDUP(AS203_SYS_.Work_TD m_TD1_5, int m_UP_YN, int Times);

            /// <summary>
            /// 设置粉尘检测的温度
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_OpenFY_YN">1开启，反之关闭</param>
            /// <param name="m_TD1_FYWD_value">通道1温度判定</param>
            /// <param name="m_TD2_FYWD_value">通道2温度判定</param>
            /// <param name="m_TD3_FYWD_value">通道3温度判定</param>
            /// <param name="m_TD4_FYWD_value">通道4温度判定</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB_Set_FY_WD(AS203_SYS_.Work_TD m_TD1_5, int m_OpenFY_YN, double m_TD1_FYWD_value, double m_TD2_FYWD_value, double m_TD3_FYWD_value, double m_TD4_FYWD_value);

            /// <summary>
            /// 设置粉尘的打开关闭枫狄
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_OpenFS_YN">1开启，反之关闭</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB_FS_Close_Open(AS203_SYS_.Work_TD m_TD1_5, int m_OpenFS_YN);

            /// <summary>
            /// 升级文件
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="filename">文件路径及其名称</param>
            /// <param name="Blocking">1关闭；100，30，5，1表示速度等级</param>
            /// <returns>0成功； 1升级文件数据长度是 0；2打开文件错误，请检查您的路径；3 升级文件格式错误, 请检查；4USB数据发送失败；5数据传输超时，超过2S；6 终端通讯协议错误；7数据传输失败；8其它失败原因，大部分都为参数设置错误，请重新设置并测试；9波特率和端口丢失，请检查波特率或者端口属性对象</returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, string filename, int Blocking, int m_IC1_IC2);
        }

        #endregion

        #region 净化标02B方法

        /// <summary>
        /// HSWKB248 bindings. Apart from HSWKB248_Fan_Cmd and HSWKB248_Buzzer_Cmd, every call has
        /// the same argument list as its HSWKB_ counterpart, including the extra m_IC1_IC2 on the
        /// update call. Only the export name prefix differs, so the two classes are not
        /// interchangeable at the call site. The fan and buzzer calls take int, not the nested
        /// enums; the enums only give names to the 0 and 1 values.
        /// </summary>
        public static class HSWKB248_Funtion
        {
            /// <summary>
            /// Fan_Cmd has no explicit values, so close is 0 and open is 1. That matches the "1 on,
            /// 0 off" meaning of the m_Close_Open_FAN argument of HSWKB248_Fan_Cmd. The extern
            /// takes a plain int, so the caller must cast, as in (int)Fan_Cmd.open. Reordering the
            /// members or adding one before close would silently swap the command sent to the
            /// device.
            /// </summary>
            public enum Fan_Cmd
            {
                /// <summary>
                /// 关闭
                /// </summary>
                close,
                /// <summary>
                /// 开启
                /// </summary>
                open
            };

            /// <summary>
            /// buzzer_Enabled has the same implicit numbering, close = 0 and open = 1, and lines up
            /// with the "1 on, 0 off" argument of HSWKB248_Buzzer_Cmd. The extern takes an int, so
            /// the value must be cast. Keep close first; any reordering inverts what the buzzer
            /// receives.
            /// </summary>
            public enum buzzer_Enabled
            {
                /// <summary>
                /// 关闭
                /// </summary>
                close,
                /// <summary>
                /// 开启
                /// </summary>
                open
            };
            /// <summary>
            /// 检测活性污泥数值
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB248_Read_JZ(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// 校准活性污泥数值
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_JzWDDT"><wdshow value="0" name="全部通道校准" id="dwd" data-sensor=""/><wdshow value="1" name="通道1校准" id="tf1"  data-sensor=""/><wdshow value="2" name="通道2校准" id="tf2"  data-sensor=""/><wdshow value="3" name="通道3校准" id="tf3"  data-sensor=""/><wdshow value="4" name="通道4校准" id="tf4"  data-sensor=""/></param>
            /// <param name="m_JzDw"><wdshow value="0" name="mg/L"/><wdshow value="1" name="%"/></param>
            /// <param name="m_JzWd_Value">活性污泥数值</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB248_Set_JZ(AS203_SYS_.Work_TD m_TD1_5, int m_JzWDDT, int m_JzDw, double m_JzWd_Value);

            /// <summary>
            /// 开始活性污泥检测
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_JzWDDT"><wdshow value="0" name="全部检测" id="dwd" data-sensor=""/><wdshow value="1" name="通道1检测" id="tf1"  data-sensor=""/><wdshow value="2" name="通道2检测" id="tf2"  data-sensor=""/><wdshow value="3" name="通道3检测" id="tf3"  data-sensor=""/><wdshow value="4" name="通道4检测" id="tf4"  data-sensor=""/></param>
            /// <param name="m_JzDw">"><wdshow value="0" name="mg/L"/><wdshow value="1" name="%"/></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB248_Start_JZ(AS203_SYS_.Work_TD m_TD1_5, int m_JzWDDT, int m_JzDw);
            /// <summary>
            /// 停止活性污泥检测
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB248_Stop_JZ(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// 恢复或者保存出厂设置
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_Restory_Save_Cmd"><popover_set><htmlelement type="wdshow" mapingfile="wdzhi.json"/></popover_set></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB248_Set_Factory(AS203_SYS_.Work_TD m_TD1_5, int m_Restory_Save_Cmd);

            /// <summary>
            /// 开始检测
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_UP_YN"><popover_set><htmlelement type="wdshow" mapingfile="wdYesOrNo.json"/></popover_set></param>
            /// <param name="Times">发送时间</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB248_Set_WDUP(AS203_SYS_.Work_TD m_TD1_5, int m_UP_YN, int Times);

            /// <summary>
            /// 设置粉尘检测的温度
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_OpenFY_YN">1开启，反之关闭</param>
            /// <param name="m_TD1_FYWD_value">通道1温度判定</param>
            /// <param name="m_TD2_FYWD_value">通道2温度判定</param>
            /// <param name="m_TD3_FYWD_value">通道3温度判定</param>
            /// <param name="m_TD4_FYWD_value">通道4温度判定</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB248_Set_FY_WD(AS203_SYS_.Work_TD m_TD1_5, int m_OpenFY_YN, double m_TD1_FYWD_value, double m_TD2_FYWD_value, double m_TD3_FYWD_value, double m_TD4_FYWD_value);

            /// <summary>
            /// 控制仪表风扇
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_Close_Open_FAN">1开启，0关闭</param>
            /// <param name="m_Fan_Power">风扇功率</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB248_Fan_Cmd(AS203_SYS_.Work_TD m_TD1_5, int m_Close_Open_FAN, int m_Fan_Power);

            /// <summary>
            /// 蜂鸣器开关设置
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_Close_Open_Buzzer">1开启，0关闭</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB248_Buzzer_Cmd(AS203_SYS_.Work_TD m_TD1_5, int m_Close_Open_Buzzer);

            /// <summary>
            /// 升级文件
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="filename">文件路径及其名称</param>
            /// <param name="Blocking">1关闭；100，30，5，1表示速度等级</param>
            /// <returns>0成功； 1升级文件数据长度是 0；2打开文件错误，请检查您的路径；3 升级文件格式错误, 请检查；4USB数据发送失败；5数据传输超时，超过2S；6 终端通讯协议错误；7数据传输失败；8其它失败原因，大部分都为参数设置错误，请重新设置并测试；9波特率和端口丢失，请检查波特率或者端口属性对象</returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSWKB248_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, string filename, int Blocking, int m_IC1_IC2);
        }

        #endregion

        #region Y轴驱动模块驱动DLL方法


        public static class Move_Module_Y_Funtion
        {
            /// <summary>
            /// 设置速度的分验值， 歩数的浮点值， 歩数的加速度变化值
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="SuDu_Level">站位0-3</param>
            /// <param name="SuDu">速度浮点值</param>
            /// <param name="JiaSuDu">加速度变化值</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_SetSpeed_level(AS203_SYS_.Work_TD m_TD1_5, int SuDu_Level, int SuDu, int JiaSuDu);
            /// <summary>
            /// 不同模块的初始化方法
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="SuDu">速度浮点值</param>
            /// <param name="JiaSuDu">加速度变化值</param>
            /// <param name="Yc">-1右行程， 1左行程</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_Format(AS203_SYS_.Work_TD m_TD1_5, int SuDu, int JiaSuDu, bool Yc);
            /// <summary>
            /// 坐标归零
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_YDJC(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// 移动绝对坐标走，以参数为绝对值， 
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Location">绝对值</param>
            /// <param name="Blocking">阻塞时间</param>
            /// <param name="Yc">-1右行程， 1左行程</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_Yidong_JueDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// 以立即值开始移动
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Location">移动的浮点值</param>
            /// <param name="Blocking">阻塞时间</param>
            /// <param name="Yc">-1右行程， 1左行程</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_Yidong_XianDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// 拍照校准， 以参数为绝对值开始移动
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Location">在Y轴控制面板中点击采集坐标位置</param>
            /// <param name="Blocking">阻塞时间, 一般设置为60</param>
            /// <param name="Yc">-1右行程， 1左行程</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_Yidong_JueDui_PHSJ(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// 拍照校准， 以立即值开始移动
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Location">移动的浮点值</param>
            /// <param name="Blocking">阻塞时间, 一般设置为60</param>
            /// <param name="Yc">-1右行程， 1左行程</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_Yidong_XianDui_PHSJ(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// Y新的测试匀速度
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="mType">-1反行程， 1正行程</param>
            /// <param name="Location">移动距离</param>
            /// <param name="Spleed">移动速度</param>
            /// <param name="TSpleed">刚移动时加速阶级</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_Yidong_JueDui_Test_BMQ(int m_TD1_5, int mType, int Location, int Spleed, int TSpleed);
            /// <summary>
            /// Y轴专业压测
            /// </summary>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_ZX_YC();
            /// <summary>
            /// Y轴测试搬运 分块定距 Y轴并没连接底位，无弹性。
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_JZ_FKDJ(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// Y轴测试搬运 合格量位 Y轴并没连接底位，无弹性。也无使用
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_JZ_HGLW(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// 速度由计算值V1、V2组成，Y轴并没连接底位，无弹性。
            ///备用值为：800，10000，10000（不小于5000）；10000，10000，10000；200，-8000，8000；100，-4000，4000；
            ///整机中备用值只能用800，10000，10000
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Momentidx">速度索引，整机速度</param>
            /// <param name="MomentFree">Momentidx==2时， * *****//0位从机速度 *//*****public *****//1 为速度2加速度 为负数(* *****100-32767)</param>
            /// <param name="MomentKeep">数量绝对值 不小于5000</param>
            /// <param name="MomentSport">速度浮点值</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_Set_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx, int MomentFree, int MomentKeep, int MomentSport);
            /// <summary>
            /// 速度由计算值V1、V2组成，Y轴并没连接底位，无弹性。
            ///备用值为：800，10000，10000（不小于5000）；10000，10000，10000；200，-8000，8000；100，-4000，4000；
            ///整机中备用值只能用800，10000，10000
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Momentidx">速度索引，整机速度</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_Get_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx);


            /// <summary>
            /// 速度由计算值V1、V2组成，Y轴并没连接底位，无弹性。
            ///备用值为：800，10000，10000（不小于5000）；10000，10000，10000；200，-8000，8000；100，-4000，4000；
            ///整机中备用值只能用800，10000，10000
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Momentidx">速度索引，整机速度</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_Use_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx);
            /// <summary>
            /// 防撞传感器由Y轴扫描
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_Mem1">预留参数</param>
            /// <param name="m_Mem2">预留参数</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_XF_CS(AS203_SYS_.Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);
            /// <summary>
            /// 防撞传感器由当前电机扫描
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_Mem1">预留参数</param>
            /// <param name="m_Mem2">预留参数</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_DQ_CS(AS203_SYS_.Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);
            /// <summary>
            ///设置单片机地址
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_ID">ID号 0-2047</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_Set_ID(AS203_SYS_.Work_TD m_TD1_5, ushort m_ID);
            /// <summary>
            /// 升级文件
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="filename">文件路径及其名称</param>
            /// <param name="Blocking">1关闭；100，30，5，1表示速度等级</param>
            /// <returns>0成功； 1升级文件数据长度是 0；2打开文件错误，请检查您的路径；3 升级文件格式错误, 请检查；4USB数据发送失败；5数据传输超时，超过2S；6 终端通讯协议错误；7数据传输失败；8其它失败原因，大部分都为参数设置错误，请重新设置并测试；9波特率和端口丢失，请检查波特率或者端口属性对象</returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, string filename, int Blocking);
            //F0点位测试
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_TIP_TEST_F0(AS203_SYS_.Work_TD m_TD1_5, byte F0_CvON, byte F0_ConfV, double F0_Loc1, double F0_Loc2, byte F0_Bclj, byte F0_Ydlj);
            //F1局部大电机调试
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_TMC_COOLCONF(AS203_SYS_.Work_TD m_TD1_5, byte F1_coolconf0, byte F1_coolconf1, byte F1_coolconf2, byte F1_coolconf3, byte F1_bclj, byte F1_ydlj);
            //F2测试轨道收缩
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_TMC_COOLSDSZ(AS203_SYS_.Work_TD m_TD1_5, byte F2_type, int F2_ydxc, int F2_ydsd, int F2_ydjjjsd, int Blocking);
            //判断大电机是否正常方法。
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveY_TMC_Get_Cover(AS203_SYS_.Work_TD m_TD1_5);
        }

        #endregion

        #region Z轴驱动模块驱动DLL方法


        /// <summary>
        /// Z axis bindings, parallel to Move_Module_Y_Funtion but not identical. MoveZ_Format takes
        /// an extra int Blocking between JiaSuDu and Yc that the Y version lacks. The fourth int of
        /// MoveZ_TMC_COOLSDSZ is named F2_ydksxc, not F2_ydsd. MoveZ_230Set_TC_Mode, the MoveZ_TC_*
        /// moves, MoveZ_TMC_PD and MoveZ_Test_P have no Y counterpart. Code that switches between
        /// axes therefore cannot assume the same call shape. The same marshalling rules apply as on
        /// the Y side: 4-byte BOOL for Yc, unsized pinned byte[] buffers for MoveZ_XF_CS and
        /// MoveZ_DQ_CS, and ANSI for the firmware file name. MoveZ_Set_ID also takes a ushort with
        /// no check against the documented 0 to 2047 range. MoveZ_ZX_YC takes no channel argument.
        /// </summary>
        public static class Move_Module_Z_Funtion
        {
            /// <summary>
            /// 设置速度的分验值， 歩数的浮点值， 歩数的加速度变化值
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="SuDu_Level">站位0-3</param>
            /// <param name="SuDu">速度浮点值</param>
            /// <param name="JiaSuDu">加速度变化值</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_SetSpeed_level(AS203_SYS_.Work_TD m_TD1_5, int SuDu_Level, int SuDu, int JiaSuDu);
            /// <summary>
            /// 不同模块的初始化方法
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="SuDu">速度浮点值</param>
            /// <param name="JiaSuDu">加速度变化值</param>
            /// <param name="Blocking">1关闭；100，30，5，1表示速度等级</param>
            /// <param name="Yc">-1右行程， 1左行程</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_Format(AS203_SYS_.Work_TD m_TD1_5, int SuDu, int JiaSuDu, int Blocking, bool Yc);
            /// <summary>
            /// 坐标归零
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_YDJC(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// 230模组专用 调试使用 三分时间的不同过程的跪着电机值
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_0_1_2"> 0:(调试代码) 跪着电机初设数据；1:(调试代码) 跪着电机设置常驻电流；2：跪着电机关闭驱动继电器</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_230Set_TC_Mode(AS203_SYS_.Work_TD m_TD1_5, int m_0_1_2);

            /// <summary>
            /// 移动绝对坐标走，以参数为绝对值， 
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Location">绝对值</param>
            /// <param name="Blocking">阻塞时间</param>
            /// <param name="Yc">-1右行程， 1左行程</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_Yidong_JueDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// 以立即值开始移动
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Location">移动的浮点值</param>
            /// <param name="Blocking">阻塞时间</param>
            /// <param name="Yc">-1右行程， 1左行程</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_Yidong_XianDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// 拍照校准， 以参数为绝对值开始移动
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Location">在Z轴控制面板中的Zw坐标位置</param>
            /// <param name="Blocking">阻塞时间, 一般设置为60</param>
            /// <param name="Yc">-1右行程， 1左行程</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_Yidong_JueDui_PHSJ(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// 拍照校准， 以立即值开始移动
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Location">移动的浮点值</param>
            /// <param name="Blocking">阻塞时间, 一般设置为60</param>
            /// <param name="Yc">-1右行程， 1左行程</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_Yidong_XianDui_PHSJ(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// 大电机绝对值移动按键
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Location">移动的绝对浮点值</param>
            /// <param name="Blocking">阻塞时间</param>
            /// <param name="Yc">-1右行程， 1左行程</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_TC_Yidong_JueDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// 大电机绝对值移动按键
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Location">移动的绝对浮点值</param>
            /// <param name="Blocking">阻塞时间</param>
            /// <param name="Yc">-1右行程， 1左行程</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_TC_Yidong_XianDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// Z轴专业压测
            /// </summary>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_ZX_YC();
            /// <summary>
            /// Z轴测试搬运 分块定距 Z轴连接底位，有弹性。
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_JZ_FKDJ(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// Z轴测试搬运 合格量位 Z轴连接底位，有弹性。也无使用
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_JZ_HGLW(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// 速度由计算值V1、V2组成，Z轴链接底位，有弹性。
            ///备用值为：800，10000，10000（不小于5000）；10000，10000，10000；200，-8000，8000；100，-4000，4000；
            ///整机中备用值只能用800，10000，10000
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Momentidx">速度索引，整机速度</param>
            /// <param name="MomentFree">Momentidx==2时， * *****//0位从机速度 *//*****public *****//1 为速度2加速度 为负数(* *****100-32767)</param>
            /// <param name="MomentKeep">数量绝对值 不小于5000</param>
            /// <param name="MomentSport">速度浮点值</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_Set_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx, int MomentFree, int MomentKeep, int MomentSport);
            /// <summary>
            /// 速度由计算值V1、V2组成，Z轴链接底位，有弹性。
            ///备用值为：800，10000，10000（不小于5000）；10000，10000，10000；200，-8000，8000；100，-4000，4000；
            ///整机中备用值只能用800，10000，10000
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Momentidx">速度索引，整机速度</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_Get_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx);


            /// <summary>
            /// 速度由计算值V1、V2组成，Z轴链接底位，有弹性。
            ///备用值为：800，10000，10000（不小于5000）；10000，10000，10000；200，-8000，8000；100，-4000，4000；
            ///整机中备用值只能用800，10000，10000
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="Momentidx">速度索引，整机速度</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_Use_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx);
            /// <summary>
            /// 防撞传感器由Z轴扫描
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_Mem1">预留参数</param>
            /// <param name="m_Mem2">预留参数</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_XF_CS(AS203_SYS_.Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);
            /// <summary>
            /// 防撞传感器由当前电机扫描
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_Mem1">预留参数</param>
            /// <param name="m_Mem2">预留参数</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_DQ_CS(AS203_SYS_.Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);
            /// <summary>
            ///设置单片机地址
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="m_ID">ID号 0-2047</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_Set_ID(AS203_SYS_.Work_TD m_TD1_5, ushort m_ID);
            /// <summary>
            /// 升级文件
            /// </summary>
            /// <param name="m_TD1_5">通道号，真实通道</param>
            /// <param name="filename">文件路径及其名称</param>
            /// <param name="Blocking">1关闭；100，30，5，1表示速度等级</param>
            /// <returns>0成功； 1升级文件数据长度是 0；2打开文件错误，请检查您的路径；3 升级文件格式错误, 请检查；4USB数据发送失败；5数据传输超时，超过2S；6 终端通讯协议错误；7数据传输失败；8其它失败原因，大部分都为参数设置错误，请重新设置并测试；9波特率和端口丢失，请检查波特率或者端口属性对象</returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, string filename, int Blocking);
            //F0点位测试
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_TIP_TEST_F0(AS203_SYS_.Work_TD m_TD1_5, byte F0_CvON, byte F0_ConfV, double F0_Loc1, double F0_Loc2, byte F0_Bclj, byte F0_Ydlj);
            //F1局部大电机调试
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_TMC_COOLCONF(AS203_SYS_.Work_TD m_TD1_5, byte F1_coolconf0, byte F1_coolconf1, byte F1_coolconf2, byte F1_coolconf3, byte F1_bclj, byte F1_ydlj);
            //F2测试轨道收缩
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_TMC_COOLSDSZ(AS203_SYS_.Work_TD m_TD1_5, byte F2_type, int F2_ydxc, int F2_ydksxc, int F2_ydjjjsd, int Blocking);
            //判断大电机是否正常方法。
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_TMC_Get_Cover(AS203_SYS_.Work_TD m_TD1_5);
            //F3判断大电机是否60行程有病
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_TMC_PD(AS203_SYS_.Work_TD m_TD1_5);
            //检验ZW450的方法
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZ_Test_P(AS203_SYS_.Work_TD m_TD1_5);
        }

        #endregion
    }
}
