using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace AS.Hardware
{
    /// <summary>
    /// 新代码
    /// </summary>
    public partial class MAgreement_AS203
    {
        /// <summary> 
        /// Pcr-Y
        /// </summary> 
        public static class PcrArm_Module_Y_Funtion
        {
            /// <summary>
            /// 移动到定义速度档位
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="SuDu_Level"></param>
            /// <param name="SuDu"></param>
            /// <param name="JiaSuDu"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_SetSpeed_level(AS203_SYS_.Work_TD m_TD1_5, int SuDu_Level, int SuDu, int JiaSuDu);
            /// <summary>
            /// 复位
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="SuDu">速度 </param>
            /// <param name="JiaSuDu">加速度</param>
            /// <param name="Yc">1-异常 0-不检测异常</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_Format(AS203_SYS_.Work_TD m_TD1_5, int SuDu, int JiaSuDu, bool Yc);
            /// <summary>
            /// 电机侵测
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_YDJC(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// 绝对移动
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="Location"></param>
            /// <param name="Blocking"></param>
            /// <param name="Yc"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_Yidong_JueDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// 相对移动
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="Location"></param>
            /// <param name="Blocking"></param>
            /// <param name="Yc"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_Yidong_XianDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);



            //码高度
            /// <summary>
            ///  绝对移动 带码盘座身份判断   (另外AS80 110 M4兼容协议上位机侧最大突破2.0mm  如果最后调试P电机突破报错就修改PcrV_Y)
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="Location">绝对定位的坐标</param>
            /// <param name="Blocking"> 1-阻塞 2-非阻塞 </param>
            /// <param name="Yc"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_Yidong_JueDui_PHSJ(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// 相对移动 带码盘座身份判断
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="Location">相对定位的坐标</param>
            /// <param name="Blocking">1-阻塞 2-非阻塞</param>
            /// <param name="Yc"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_Yidong_XianDui_PHSJ(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);


            /// <summary>
            /// 头盒带测试的绝对移动接口PcrY_Yidong_JueDui_Test_BMQ UDF_MsgToPcrY_Yidong_JueDui_Test_BMQ
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="mType">0-吸像 1-对前 2对后；对前和对后不记录初始值 </param>
            /// <param name="Location"></param>
            /// <param name="Spleed"></param>
            /// <param name="TSpleed"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_Yidong_JueDui_Test_BMQ(int m_TD1_5, int mType, int Location, int Spleed, int TSpleed);


            /// <summary>
            /// 状态查询
            /// </summary>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_ZX_YC();
            /// <summary>
            /// 检查finsh接触
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_JZ_FKDJ(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// 堵转异常清零
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_JZ_HGLW(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// 设置力矩F
            /// P0：空闲状态
            /// P1：运动状态
            /// （0x01~0x014）
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="Momentidx">待设置力矩的类型</param>
            /// <param name="MomentFree">空闲
            ///（输入参数：0x01~0x014）</param>
            /// <param name="MomentKeep">保持
            /// （输入参数：0x01~0x014）</param>
            /// <param name="MomentSport">运动
            /// （输入参数：0x01~0x014）
            ///（仅当Momentidx=1时有效）</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_Set_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx, int MomentFree, int MomentKeep, int MomentSport);
            /// <summary>
            /// 获取力矩
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="Momentidx">空闲（0x00）
            /// 保持（0x01）</param>
            /// <returns>返回
            /// 的值
            /// 分三个字节
            /// 0-力矩保持
            /// 1-力矩空闲
            /// 2-须获取的类型</returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_Get_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx);
            /// <summary>
            /// 使用力矩
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="Momentidx">
            /// P0：空闲状态
            /// P1：运动状态
            /// （0x01~0x014）</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_Use_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx);
            /// <summary>
            /// 卸力
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="m_Mem1">备用设定固定参考数组 3 字节
            ///卸力时序数据</param>
            /// <param name="m_Mem2">备用设定固定参考数组 单字节
            /// 返回卸力时序版本号</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_XF_CS(AS203_SYS_.Work_TD m_TD1_5, Byte[] m_Mem1, Byte[] m_Mem2);
            /// <summary>
            /// 断气
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="m_Mem1">备用设定固定参考数组 3 字节
            /// 返回断气之前丢失脉冲数（int32 高字节在前）</param>
            /// <param name="m_Mem2">备用设定固定参考数组 单字节
            /// 返回断气之前的运动状态</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_DQ_CS(AS203_SYS_.Work_TD m_TD1_5, Byte[] m_Mem1, Byte[] m_Mem2);
            /// <summary>
            /// 供电不断电设置ID具有掉电保存功能
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="m_ID"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_Set_ID(AS203_SYS_.Work_TD m_TD1_5, UInt16 m_ID);
            /// <summary>
            /// 固件升级
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="filename"></param>
            /// <param name="Blocking"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, String filename, int Blocking);
            //TIP
            /// <summary>
            /// 升降数值或者降TipM8X 调用模组MC   进行升值或者降值     
            ///      当第一位咪头吸界面 （如果下一位是头盒维护界面的咪头，选1）
            ///      当第二位咪头盒吹界面 （如果下一位是头盒维护界面的咪头，选2）
            ///      升值 高-定点  低-定点    
            ///      降值 低- 定点  高- 定点     
            ///---------------------
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F0_CvON">降值或升值（F0_ConfV高值 F0_ConfV低值控制A1的升降方式）</param>
            /// <param name="F0_ConfV"> 1-高 2-低值定的是要升还是降 0-复位</param>
            /// <param name="F0_Loc1">TIP升降A1坐标1，高低值定的是要升还是降就是F0_ConfV1对应坐标1，2对应坐标2，</param>
            /// <param name="F0_Loc2"> TIP升降A1坐标2，高低值定的是要升还是降就是F0_ConfV1对应坐标1，2对应坐标2，</param>
            /// <param name="F0_Bclj">1-阻塞 2-非阻塞</param>
            /// <param name="F0_Ydlj">1-异常 无异常</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_TIP_TEST_F0(AS203_SYS_.Work_TD m_TD1_5, Byte F0_CvON, Byte F0_ConfV, Double F0_Loc1, Double F0_Loc2, Byte F0_Bclj, Byte F0_Ydlj);

            //MC
            /// <summary>
            /// 头盒破碱
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F1_coolconf0">0-不需要 1-需要</param>
            /// <param name="F1_coolconf1">0-不需要 1-需要  2-只做内侧的还是只做外侧的  1-只做外侧</param>
            /// <param name="F1_coolconf2">0-不需要 1-需要  2-只做内侧的还是只做外侧的  1-只做外侧</param>
            /// <param name="F1_coolconf3">0-不需要 1-需要  2-只做内侧的还是只做外侧的  1-只做外侧</param>
            /// <param name="F1_bclj">1-阻塞 2-非阻塞</param>
            /// <param name="F1_ydlj">1-异常 无异常</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_TMC_COOLCONF(AS203_SYS_.Work_TD m_TD1_5, Byte F1_coolconf0, Byte F1_coolconf1, Byte F1_coolconf2, Byte F1_coolconf3, Byte F1_bclj, Byte F1_ydlj);
            //TIP盒口配置F2_type表示1表示升降默认速度,2表示E1A1种类的速度 F2_ydxc=升降坐标，F2_ydsd代表速度，F2_ydjjjsd代表加减速度，F2_bclj代表阻塞
            /// <summary>
            /// 调整TIP配置速度
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F2_type">表示1表示升降默认速度,2表示E1A1种类的速度</param>
            /// <param name="F2_ydxc">升降坐标</param>
            /// <param name="F2_ydsd">F2_ydsd代表速度</param>
            /// <param name="F2_ydjjjsd">F2_ydjjjsd代表加减速度</param>
            /// <param name="Blocking">1-阻塞 2-非阻塞</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_TMC_COOLSDSZ(AS203_SYS_.Work_TD m_TD1_5, Byte F2_type, int F2_ydxc, int F2_ydsd, int F2_ydjjjsd, int Blocking);

            /// <summary>
            /// 2.28	查询MC上次升降的完成状态，该接口查询的时候上位机要间隔100ms。
            ///返回一个字节Uint8 若为1表示成功，若为0表示正在运行，若为其它责编号失败
            ///【1】若1表示成功
            ///【0】若为0表示正在运行
            ///【其它】表编号失败
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrY_TMC_Get_Cover(AS203_SYS_.Work_TD m_TD1_5);





        }

        /// <summary> 
        /// Pcr-Z 
        /// P001-YM
        /// </summary> 
        public static class PcrArm_Module_Z_Funtion
        {
            /// <summary>
            /// No EntryPoint is given in this class, so each method name is itself the symbol
            /// looked up in MAgreement_232.dll. Renaming a method makes its first call throw
            /// EntryPointNotFoundException rather than failing at build or load time. Cdecl means
            /// the caller clears the stack, so the native export must be declared cdecl as well.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_SetSpeed_level(AS203_SYS_.Work_TD m_TD1_5, int SuDu_Level, int SuDu, int JiaSuDu);
            //p1的Z
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_Format(AS203_SYS_.Work_TD m_TD1_5, int SuDu, int JiaSuDu, int Blocking, bool Yc);
            /// <summary>
            /// This call takes only the channel. Unlike the movement calls it has no Blocking or Yc
            /// argument, so the returned int is the whole result.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_YDJC(AS203_SYS_.Work_TD m_TD1_5);
		/// <summary>
		/// 带KK验证，用于屏厂直接调试用，屏厂必须输入KK，产线版本，禁止切换
		/// 230增加设置TC板类型，000是LED,001是LCD
        /// </summary>
        /// <param name="m_TD1_5"></param>
        /// <param name="m_0_1_2"></param>
        /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_230Set_TC_Mode(AS203_SYS_.Work_TD m_TD1_5, int m_0_1_2);

            /// <summary>
            /// Blocking is a plain int, so the 1-blocking / 2-non-blocking values documented on the
            /// Y and tongs variants are not checked on this side. Yc is a C# bool, which is
            /// marshaled by default as a 4-byte Win32 BOOL, so the native parameter must be 4 bytes
            /// wide.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_Yidong_JueDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// This has the same argument types and order as the absolute call, with Location
            /// meaning a relative coordinate here. Swapping the two entry points therefore still
            /// compiles and only shows up as a different motion.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_Yidong_XianDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            //码高度
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_Yidong_JueDui_PHSJ(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// The PHSJ variants keep the four arguments of the plain moves. The Y and tongs docs
            /// describe them as moves with a holder identity check, so the same Location may not be
            /// carried out where the plain move would run.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_Yidong_XianDui_PHSJ(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            //TC
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_TC_Yidong_JueDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// This is the relative partner of PcrZ_TC_Yidong_JueDui, with the same argument layout
            /// and the same Blocking and Yc conventions.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_TC_Yidong_XianDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);



            //获取传感器状态（0代表无信号1有信号）
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_ZX_YC();


            /// <summary>
            /// This takes only the channel, matching PcrY_JZ_FKDJ. Its meaning is carried entirely
            /// by the returned int.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_JZ_FKDJ(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// This matches PcrY_JZ_HGLW, which the Y docs describe as clearing the stall fault. It
            /// has no argument beyond the channel.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_JZ_HGLW(AS203_SYS_.Work_TD m_TD1_5);


            //设置对应状态的力矩  改的参数 应用 一次有效 上电会初始化
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_Set_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx, int MomentFree, int MomentKeep, int MomentSport);
            /// <summary>
            /// Momentidx selects which stored torque is read. For Y the docs give 0x00 for idle and
            /// 0x01 for hold. The int return is described there as three separate bytes, so callers
            /// should unpack it byte by byte rather than compare the whole value.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_Get_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx);
            /// <summary>
            /// Per the note above Set_Moment, a torque setting applies once and is reinitialised at
            /// power-up. Set_Moment followed by Use_Moment therefore has to be repeated after the
            /// board restarts.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_Use_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx);
            /// <summary>
            /// Both arrays are blittable byte arrays, so the marshaler pins them and passes raw
            /// pointers with no length. The native side cannot see their size. Allocate at least 3
            /// bytes for m_Mem1 and 1 byte for m_Mem2, as the Y counterpart documents, or native
            /// writes run past the buffer. Native writes land directly in the caller's arrays. A
            /// null array is passed as a null pointer.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_XF_CS(AS203_SYS_.Work_TD m_TD1_5, Byte[] m_Mem1, Byte[] m_Mem2);
            /// <summary>
            /// The same buffer sizing rule as XF_CS applies. Per the Y docs, m_Mem1 returns the
            /// lost pulse count with the high byte first, so assemble it most significant byte
            /// first instead of using BitConverter on a little-endian machine. For example, bytes
            /// 0x00, 0x01, 0x02 give 0x000102, which is 258.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_DQ_CS(AS203_SYS_.Work_TD m_TD1_5, Byte[] m_Mem1, Byte[] m_Mem2);

            /// <summary>
            /// m_ID is passed as a 2-byte unsigned value, so only 0 to 65535 can be expressed. The
            /// Y docs say the ID is kept across power loss, so a wrong value persists after
            /// restart.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_Set_ID(AS203_SYS_.Work_TD m_TD1_5, UInt16 m_ID);
            /// <summary>
            /// filename has no CharSet given, so the DllImport default of ANSI applies. Path
            /// characters outside the system code page may not reach the native side intact.
            /// Blocking follows the same 1/2 convention as the moves.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, String filename, int Blocking);





            //TIP F0
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_TIP_TEST_F0(AS203_SYS_.Work_TD m_TD1_5, Byte F0_CvON, Byte F0_ConfV, Double F0_Loc1, Double F0_Loc2, Byte F0_Bclj, Byte F0_Ydlj);
            //MC
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_TMC_COOLCONF(AS203_SYS_.Work_TD m_TD1_5, Byte F1_coolconf0, Byte F1_coolconf1, Byte F1_coolconf2, Byte F1_coolconf3, Byte F1_bclj, Byte F1_ydlj);

            /// P1板 头盒 手动配置化配置   id 5为A46吸像烫烤升降  6为ALU64升降  ID 3及4为破碱升降速度
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_TMC_COOLSDSZ(AS203_SYS_.Work_TD m_TD1_5, Byte F2_type, int F2_ydxc, int F2_ydksxc, int F2_ydjjjsd, int Blocking);

            /// F3  查询是否移动完成


            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_TMC_Get_Cover(AS203_SYS_.Work_TD m_TD1_5);

            //主控异常停止急停后外部主控发送此指令进行清除异常，发送后有大于1秒的等待时间再进行恢复动作，
            //例如因电机0的速度异常，所有电机停止，
            //现在主控收到急通报警后确认异常的具体情况，调整该电机以后传送此指令给PCR回复，然后运动
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_TMC_PD(AS203_SYS_.Work_TD m_TD1_5);


            /// <summary>
            /// PIEZO性能测试指令
            /// 该指令为PIEZO性能测试使用
            /// 单轴往复循环量产测试指令
            /// 0-吸像 1-压PHA5.0 2-破碱1 3-破碱2 4-压吹管 5-ANY功能 
            ///    0-吸像 1-压PHA5.0 2-sub破碱 3-压吹管 4-ANY功能</summary>
            /// <param name="m_TD1_5"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrZ_Test_P(AS203_SYS_.Work_TD m_TD1_5);

        }

        /// <summary> 
        /// SIP
        /// 
        /// </summary> 
        public static class SM_Funtion
        {
            /// <summary>
            /// m_IS_1OPEN_0CLOSE is a plain int. Nothing in this signature limits it to 0 or 1, so
            /// any other value is passed to the native side unchanged.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SM_Format(AS203_SYS_.Work_TD m_TD1_5, int m_IS_1OPEN_0CLOSE);
            /// <summary>
            /// This takes only the channel. The returned int is the only indication of how the open
            /// went.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SM_Open(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// This is the counterpart of SM_Open and has the same single-channel signature. Its
            /// result is also reported only through the returned int.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SM_Close(AS203_SYS_.Work_TD m_TD1_5);
            //读取状态
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SM_Read_Stat(AS203_SYS_.Work_TD m_TD1_5, int m_GJ_nub);//0读取使能，1读取位置

            /// <summary>
            /// The same ANSI marshaling of filename applies here as for the Y and Z firmware calls.
            /// Blocking is an unchecked int.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SM_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, String filename, int Blocking);

            /// <summary>
            /// This call takes neither a channel nor a length. The array reaches native code as a
            /// bare pointer to its first element, so the caller must size it for everything the
            /// native side writes. A null array is passed as a null pointer.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Get_SM1_List(Byte[] m_SM_Mem);//读取622列表

        }



        #region     ######################################夹爪######################################
        /// <summary> 
        ///  TONGs
        ///  夹爪P3板和P4板 动作函数
        ///  夹爪位置255为张开
        /// </summary> 
        public static class TONGS_Funtion
        {
            //****************************************定速模式下调节目标的速度*******************************
            /// <summary>
            /// 档位速度设定
            ///功能介绍：轴配置电机1档2档3档速度，并且加减速度，用inttouchar方式配置加速度
            ///根据当前状态作速度转换
            ///根据规定速度转换接口接口
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="SuDu_Level">1档2档3档速度，并且加减速度</param>
            /// <param name="SuDu">档速度</param>
            /// <param name="JiaSuDu">档位加速度</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_SetSpeed_level", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_SetSpeed_level(AS203_SYS_.Work_TD m_TD1_5, int SuDu_Level, int SuDu, int JiaSuDu);

            //****************************************夹爪带阻塞和带判断*******************************
            /// <summary>
            /// 夹爪初始化函数
            ///诸如初始化后前端对初始化的结果位置进行判断移动，确保够强制的初始化
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="SuDu">默认速度</param>
            /// <param name="JiaSuDu">默认加速度</param>
            /// <param name="Yc">1-异常判断 0-无异常</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_Format", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_Format(AS203_SYS_.Work_TD m_TD1_5, int SuDu, int JiaSuDu, bool Yc);
            /// <summary>
            /// 夹爪哨兵侦察
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_YDJC", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_YDJC(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            ///  夹爪绝对移动函数     
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="Location">绝对定位的坐标(但还需要考虑颜色问题，不符合身份将拿不到指令)</param>
            /// <param name="Blocking">1-阻塞 2-非阻塞</param>
            /// <param name="Yc">1-异常 0-无异常</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_Yidong_JueDui", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_Yidong_JueDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// 夹爪相对移动函数
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="Location">相对定位的坐标(但还需要考虑颜色问题，不符合身份将拿不到指令)</param>
            /// <param name="Blocking">1-阻塞 2-非阻塞</param>
            /// <param name="Yc">1-异常 0-无异常</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_Yidong_XianDui", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_Yidong_XianDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);


            /// <summary>
            /// 带码盘座身份判断(但还需要考虑颜色问题，不符合身份将拿不到指令)
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="Location">绝对定位的坐标</param>
            /// <param name="Blocking">1-阻塞 2-非阻塞</param>
            /// <param name="Yc">1-异常 0-无异常</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_Yidong_JueDui_PHSJ", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_Yidong_JueDui_PHSJ(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            /// <summary>
            /// EntryPoint maps the C# TONGS_ name onto the TONGs_ spelling of the export, and
            /// export lookup is case sensitive. Keep the EntryPoint if the method is renamed, or
            /// the call stops binding. This is the relative partner of TONGS_Yidong_JueDui_PHSJ
            /// with the same argument layout.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_Yidong_XianDui_PHSJ", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_Yidong_XianDui_PHSJ(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking, bool Yc);


            /// <summary>
            /// TONGS_Yidong_JueDui_PHSJ （强制高精度版本)
            /// TONGS_Yidong_XianDui_PHSJ（强制高精度版本）
            /// 夹爪板直接的辨识分情况的夹爪，整机移栽板位置辨识细分
            /// mType=2细分情况下，先细分，再移动收射速度稳定时长，传感器特征显示
            /// mType=1 初次判断分情况下且是移动第一个，作为初始化特征，头盒位置初始化（首次判断的头盒细分，且是位移没有脉冲的位置初始化），应该有单片机记录；
            /// mType=0 复位时候判断，不做初始化特征，头盒位置初始化（根据位加减移动脉冲的头盒），应该有单片机记录，并以头盒的辨识为准去清零
            /// 模组-4**00000；医学机械手-2**00000
            ///UDF
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="mType">0-吸像 1-对前 2对后；对前和对后不记录初始值 </param>
            /// <param name="Location"></param>
            /// <param name="Spleed"></param>
            /// <param name="TSpleed"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_Yidong_JueDui_Test_BMQ", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_Yidong_JueDui_Test_BMQ(int m_TD1_5, int mType, int Location, int Spleed, int TSpleed);
            /// <summary>
            /// 查询电机是否在动
            /// </summary>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_ZX_YC", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_ZX_YC();
            /// <summary>
            /// 检查finsh接触
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_JZ_FKDJ", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_JZ_FKDJ(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// 堵转异常清零
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_JZ_HGLW", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_JZ_HGLW(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// 设置力矩F
            /// P0：空闲状态
            /// P1：运动状态
            /// （0x01~0x014）
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="Momentidx">待设置力矩的类型</param>
            /// <param name="MomentFree">空闲
            ///（输入参数：0x01~0x014）</param>
            /// <param name="MomentKeep">保持
            /// （输入参数：0x01~0x014）</param>
            /// <param name="MomentSport">运动
            /// （输入参数：0x01~0x014）
            ///（仅当Momentidx=1时有效）</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_Set_Moment", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_Set_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx, int MomentFree, int MomentKeep, int MomentSport);
            /// <summary>
            /// 获取力矩
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="Momentidx">空闲（0x00）
            /// 保持（0x01）</param>
            /// <returns>返回
            /// 的值
            /// 分三个字节
            /// 0-力矩保持
            /// 1-力矩空闲
            /// 2-须获取的类型</returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_Get_Moment", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_Get_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx);
            /// <summary>
            /// 使用力矩
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="Momentidx">
            /// P0：空闲状态
            /// P1：运动状态
            /// （0x01~0x014）</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_Use_Moment", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_Use_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx);
            /// <summary>
            /// 卸力
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="m_Mem1">备用设定固定参考数组 3 字节
            ///卸力时序数据</param>
            /// <param name="m_Mem2">备用设定固定参考数组 单字节
            /// 返回卸力时序版本号</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_XF_CS", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_XF_CS(AS203_SYS_.Work_TD m_TD1_5, Byte[] m_Mem1, Byte[] m_Mem2);
            /// <summary>
            /// 断气
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="m_Mem1">备用设定固定参考数组 3 字节
            /// 返回断气之前丢失脉冲数（int32 高字节在前）</param>
            /// <param name="m_Mem2">备用设定固定参考数组 单字节
            /// 返回断气之前的运动状态</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_DQ_CS", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_DQ_CS(AS203_SYS_.Work_TD m_TD1_5, Byte[] m_Mem1, Byte[] m_Mem2);
            /// <summary>
            /// 供电不断电设置ID具有掉电保存功能
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="m_ID"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_Set_ID", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_Set_ID(AS203_SYS_.Work_TD m_TD1_5, UInt16 m_ID);
            /// <summary>
            /// 固件升级
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="filename"></param>
            /// <param name="Blocking">1-阻塞 2-非阻塞</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_UPDATA_FIREWARE", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, String filename, int Blocking);


            //*************************************A2的TIP盒口配置*******************************************************************
            //                   0-表示降值
            //                   1-表示升值
            //TIP
            /// <summary>
            /// 升降数值或者降TipM8X 调用模组MC   进行升值或者降值     
            ///      当第一位咪头吸界面 （如果下一位是头盒维护界面的咪头，选1）
            ///      当第二位咪头盒吹界面 （如果下一位是头盒维护界面的咪头，选2）
            ///      升值 高-定点  低-定点    
            ///      降值 低- 定点  高- 定点     
            ///---------------------
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F0_CvON">降值或升值（F0_ConfV高值 F0_ConfV低值控制A1的升降方式）</param>
            /// <param name="F0_ConfV"> 1-高 2-低值定的是要升还是降 0-复位</param>
            /// <param name="F0_Loc1">TIP升降A1坐标1，高低值定的是要升还是降就是F0_ConfV1对应坐标1，2对应坐标2，</param>
            /// <param name="F0_Loc2"> TIP升降A1坐标2，高低值定的是要升还是降就是F0_ConfV1对应坐标1，2对应坐标2，</param>
            /// <param name="F0_Bclj">1-阻塞 2-非阻塞</param>
            /// <param name="F0_Ydlj">1-异常 无异常</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_TIP_TEST_F0", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_TIP_TEST_F0(AS203_SYS_.Work_TD m_TD1_5, Byte F0_CvON, Byte F0_ConfV, Double F0_Loc1, Double F0_Loc2, Byte F0_Bclj, Byte F0_Ydlj);

            //MC
            //新代码
            /// <summary>
            /// 配置头盒a1烫烤
            /// （我的实验结果第4位硬件错误位和a1烫烤是关联的）（第1,2,3位对于部分机型有破碱功能无烫烤功能貌似没有关联） P盒「医学机械手」a1夹爪 P盒「模组」C电机
            /// 调用模组MC   进行升值或者降值    
            /// 配置好后调用控制去执行相关动作
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F1_coolconf0">0-不需要 1-需要</param>
            /// <param name="F1_coolconf1">0-不需要 1-需要   2-只做内侧的还是只做外侧的  1-只做外侧</param>
            /// <param name="F1_coolconf2">0-不需要 1-需要   2-只做内侧的还是只做外侧的  1-只做外侧</param>
            /// <param name="F1_coolconf3">0-不需要 1-需要   2-只做内侧的还是只做外侧的  1-只做外侧</param>
            /// <param name="F1_bclj">1-阻塞 2-非阻塞</param>
            /// <param name="F1_ydlj">1-异常 无异常</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_TMC_COOLCONF", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_TMC_COOLCONF(AS203_SYS_.Work_TD m_TD1_5, Byte F1_coolconf0, Byte F1_coolconf1, Byte F1_coolconf2, Byte F1_coolconf3, Byte F1_bclj, Byte F1_ydlj);


            //                ALUM_HOLDER_DISK_JYR_SxGJ //0-不需求 1-需求
            //                M8G_JYR_SxGJ //0-不需求 1-需求
            //                M4_JYR_AZblW_Zk //0-不需求 1-需求
            //                M4_PHSP_AZ_SxGJ //0-不需求 1-需求
            //TIP盒口配置F2_type表示1表示升降默认速度,2表示E1A1种类的速度 F2_ydxc=升降坐标，F2_ydsd代表速度，F2_ydjjjsd代表加减速度，F2_bclj代表阻塞 
            /// <summary>
            /// 调整TIP配置速度
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F2_type">表示1表示升降默认速度,2表示E1A1种类的速度</param>
            /// <param name="F2_ydxc">升降坐标</param>
            /// <param name="F2_ydsd">F2_ydsd代表速度</param>
            /// <param name="F2_ydjjjsd">F2_ydjjjsd代表加减速度</param>
            /// <param name="Blocking">1-阻塞 2-非阻塞</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", EntryPoint = "TONGs_TMC_COOLSDSZ", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGS_TMC_COOLSDSZ(AS203_SYS_.Work_TD m_TD1_5, Byte F2_type, int F2_ydxc, int F2_ydsd, int F2_ydjjjsd, int Blocking);

            /// <summary>
            /// 2.28	查询MC上次升降的完成状态，该接口查询的时候上位机要间隔100ms。
            ///返回一个字节Uint8 若为1表示成功，若为0表示正在运行，若为其它责编号失败
            ///【1】若1表示成功
            ///【0】若为0表示正在运行
            ///【其它】表编号失败
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TONGs_TMC_Get_Cover(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// 夹爪电机类型
            /// </summary>
            public enum TONGS_td_Type : int
            {
                /// <summary>
                /// Each member is numbered explicitly, so reordering or inserting members leaves
                /// the existing int values unchanged. The backing type is int, matching the int
                /// parameters used throughout these declarations.
                /// </summary>
                Clamp_DJ = 0,
                Tong_GoUP_Down_DJ = 1,
                Tong_LR_DJ = 2,
                Tong_FB_DJ = 3,
            }
        }

        

        #endregion
    }
}
