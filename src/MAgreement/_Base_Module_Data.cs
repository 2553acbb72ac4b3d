/*
 * Decodes raw byte buffers received from instrument modules into typed values, with one pair of
 * structs per module. Each outer *_NK struct holds a nested *_Data struct whose byte[] Nk_Mem is
 * the buffer. The outer properties only forward to the nested ones. The nested properties read
 * fixed offsets through BitConverter, direct indexing or ASCII decoding, so numbers come back in
 * the running machine's byte order. Nothing is cached: every read decodes whatever Nk_Mem holds at
 * that moment, and every array-valued property returns a fresh copy. AS203_Hand_TD_Stat gathers
 * one view per module and re-exposes the general instrument fields of As203_Bass. A buffer must
 * reach the highest offset a property reads, or that property throws instead of returning a
 * default.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace AS.Hardware
{
    /// <summary>
    /// 仪器硬件代码全局映射
    /// </summary>
    public static class _Base_Module_Data
    {

        /// <summary>
        /// Usb4通讯模块表
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct USB4_ITEK_MODULE_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public ITEK_MODULE_Data Data;

            /// <summary>
            /// 最大USB数量
            /// </summary>
            public byte uDevTotal { get { return Data.uDevTotal; } }
            /// <summary>
            /// 枚举下USB是否成功
            /// </summary>
            public byte[] uDevInst { get { return Data.uDevInst; } }
            /// <summary>
            /// 枚举下USB是否打开端口成功
            /// </summary>
            public byte[] uDevOpen { get { return Data.uDevOpen; } }
            /// <summary>
            /// 枚举下USB是否初始化成功
            /// </summary>
            public byte[] uDev_OK { get { return Data.uDev_OK; } }
            /// <summary>
            /// 枚举下USB的设备ID
            /// </summary>
            public ulong[] usb_ITEK_ID { get { return Data.usb_ITEK_ID; } }
            /// <summary>
            /// 枚举下USB的设备序列号
            /// </summary>
            public BytesX[] usb_ITEK_SN { get { return Data.usb_ITEK_SN; } }


            /// <summary>
            /// Usb4通讯模块表
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct ITEK_MODULE_Data
            {
                /// <summary>
                /// 内存直接映射
                /// </summary>
                public byte[] Nk_Mem;
                /// <summary>
                /// 内存指针
                /// </summary>
                public IntPtr _Ptr;
                /// <summary>
                /// 最大USB数量
                /// </summary>
                public byte uDevTotal { get { return this.Nk_Mem[0]; } }
                /// <summary>
                /// 枚举下USB是否成功
                /// </summary>
                public byte[] uDevInst { get { return this.Creat_bytes(this.Nk_Mem, 1, 4); } }
                /// <summary>
                /// 枚举下USB是否打开端口成功
                /// </summary>
                public byte[] uDevOpen { get { return this.Creat_bytes(this.Nk_Mem, 5, 4); } }
                /// <summary>
                /// 枚举下USB是否初始化成功
                /// </summary>
                public byte[] uDev_OK { get { return this.Creat_bytes(this.Nk_Mem, 9, 4); } }
                /// <summary>
                /// 枚举下USB的设备ID
                /// </summary>
                public ulong[] usb_ITEK_ID { get { return this.Creat_ulongs(this.Nk_Mem, 13, 4); } }
                /// <summary>
                /// 枚举下USB的设备序列号
                /// </summary>
                public BytesX[] usb_ITEK_SN { get { return this.Creat_BytesX(this.Nk_Mem, 45, 4, 15); } }


                /// <summary>
                /// 创建长度为256的byte
                /// </summary>
                /// <param name="nk_Mem">内存体</param>
                /// <param name="m_startidx">起始地址</param>
                /// <param name="m_newbytesnub">长度</param>
                /// <returns></returns>
                public byte[] Creat_bytes(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
                {
                    // Copies m_newbytesnub bytes, starting at m_startidx, into a new array, so the
                    // caller gets a snapshot that later writes to nk_Mem do not change. uDevInst,
                    // uDevOpen and uDev_OK call it with starts 1, 5 and 9 and a length of 4,
                    // giving bytes 1-4, 5-8 and 9-12. Byte 0 is read directly as uDevTotal, so the
                    // flag tables start right after it.
                    byte[] _Mem = new byte[m_newbytesnub];

                    // There is no bounds check. If m_startidx + m_newbytesnub exceeds
                    // nk_Mem.Length, the indexer throws IndexOutOfRangeException. A length of zero
                    // returns an empty array without touching nk_Mem, so even a null buffer passes
                    // in that one case.
                    for (int i = 0; i < m_newbytesnub; i++) _Mem[i] = nk_Mem[m_startidx + i];

                    return _Mem;
                }

                /// <summary>
                /// 创建长度为256的byte
                /// </summary>
                /// <param name="nk_Mem">内存体</param>
                /// <param name="m_startidx">起始地址</param>
                /// <param name="m_rows">行数</param>
                /// <param name="m_newbytesnub">列</param>
                /// <returns></returns>
                public BytesX[] Creat_BytesX(byte[] nk_Mem, int m_startidx, int m_rows, int m_newbytesnub)
                {
                    // Splits a run of fixed-width records into m_rows BytesX entries of
                    // m_newbytesnub bytes each. usb_ITEK_SN calls it with start 45, four rows and
                    // 15 bytes per row. Row 0 covers 45-59, row 2 starts at 45 + 2*15 = 75, and
                    // the last row ends at byte 104, so the USB table needs at least 105 bytes.
                    BytesX[] _X = new BytesX[m_rows];

                    // new BytesX[] leaves every m_SN null. Assigning through _X[i] works because
                    // the elements of an array of structs are variables, so each row gets its own
                    // copied array rather than a shared one.
                    for (int i = 0; i < m_rows; i++) _X[i].m_SN = this.Creat_bytes(nk_Mem, m_startidx + i * m_newbytesnub, m_newbytesnub);

                    return _X;
                }

                /// <summary>
                /// 创建长度为256的byt
                /// </summary>
                /// <param name="nk_Mem">内存体</param>
                /// <param name="m_startidx">起始地址</param>
                /// <param name="m_newbytesnub">列</param>
                /// <returns></returns>
                public ulong[] Creat_ulongs(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
                {
                    // Reads m_newbytesnub consecutive 8-byte unsigned integers; despite the
                    // parameter name, it is a count of values, not of bytes. usb_ITEK_ID asks for
                    // four starting at 13, so ID[0] is bytes 13-20 and ID[3] is bytes 37-44. That
                    // ends right before the serial numbers at 45.
                    ulong[] _uLongs = new ulong[m_newbytesnub];

                    // BitConverter uses the running machine's byte order (little-endian on common
                    // PCs), so the device must send IDs in that order. If fewer than 8 bytes
                    // remain at an index, it throws an ArgumentException.
                    for (int i = 0; i < m_newbytesnub; i++) _uLongs[i] = BitConverter.ToUInt64(nk_Mem, m_startidx + i * 8);

                    return _uLongs;
                }

            }

            /// <summary>
            /// 数据组
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct BytesX
            {
                /// <summary>
                /// Holds one serial-number row produced by Creat_BytesX. It stays null in any
                /// BytesX that method did not fill, including every element of a freshly created
                /// array.
                /// </summary>
                public byte[] m_SN;
            }
        }

        /// <summary>
        /// As203返回最原态数据结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct AS203_Hand_TD_Stat
        {
            /// <summary>
            /// Aggregates one decoded view per module. Every property in the region below reads
            /// only this member through its nested Data. The other module views are reached only
            /// through their own fields, each with its own buffer and layout.
            /// </summary>
            public As203_Bass m_As203_Bass;
            /// <summary>
            /// Typed as New_QY_Check despite the field name. Its Nk_Mem is decoded as the 36-byte
            /// table laid out in that struct.
            /// </summary>
            public New_QY_Check m_New_QY_Cvser;
            /// <summary>
            /// Firmware-update view. Its buffer must reach byte 319, or m_BackMem throws.
            /// </summary>
            public Fireware m_Fireware;

            /// <summary>
            /// Each module view below wraps its own buffer. Copying this aggregate copies the
            /// buffer references, not the bytes, so every copy keeps reading the same arrays, and
            /// changes written into those arrays show up in all of them.
            /// </summary>
            public WKB_NK m_WKB_Data;
            public FZB_NK m_FZB_Data;
            public JJB_NK m_JJB_Data;
            public SM_NK m_SM_Data;
            public HYB_NK m_HYB_Data;
            public HSB_NK m_HSB_Data;
            public HSB_NK2 m_HSB_Data2;
            public TMCCoolStep m_Tmccoolstep;
            public HSWKBAU_NK m_HsWkb_Data;
            public HSWKB248_NK m_HsWkb248_Data;
            /// <summary>
            /// Arrays of module views in which each element carries its own Nk_Mem. Like every
            /// reference field of a default struct, each array stays null until it is assigned.
            /// </summary>
            public AU_NK[] m_Au_Data;
            public ZPYYQ_NK[] m_ZpYYQ_Data;
            public JYKZB_NK m_Jykzb_Data;
            public YYQHOTG_NK m_YYQHotG_Data;
            public PCRHOT_NK[] m_PcrHot_Data;
            public PCRWKB_NK m_PcrWkb_Data;
            public PCRFZB_NK m_PcrFzb_Data;
            /// <summary>
            /// This view's buffer needs at least 536 bytes: a 24-byte header, then two tables of 64
            /// four-byte integers.
            /// </summary>
            public PCR16DEV_NK m_Pcr16Dev_Data;
            public PcrFWKB_NK m_PcrFWkb_Data;
            /// <summary>
            /// This view's buffer needs 849 bytes for its last calibration pair to decode.
            /// </summary>
            public FLUO1000_NK m_Fluo1000_Data;
            public CENTRDEV_NK m_Centrdev_Data;
            public PCRAIOMAC_NK m_PcrAioMac_Data;
            public ALARMFZB_NK m_AlarmFzb_Data;

            #region as203传过来的模块状态
            /// <summary>
            /// Each property in this region forwards to m_As203_Bass.Data. With a null or short
            /// buffer, reading any of them throws from BitConverter or the array indexer; none
            /// returns a default value. This one is the unsigned value at bytes 48-51 of the
            /// general table.
            /// </summary>
            public uint m_Channel { get { return this.m_As203_Bass.Data.m_Channel; } } //通道状态（基本通信模块状态）
            /// <summary>
            /// Decodes bytes 234-249 as ASCII. The string always has 16 characters, and trailing
            /// NUL padding is kept because nothing here trims it.
            /// </summary>
            public String m_Name { get { return this.m_As203_Bass.Data.m_Name; } } //获取下位机地址
            public String m_ID { get { return this.m_As203_Bass.Data.m_ID; } } //获取下位机地址
            /// <summary>
            /// Returns exactly 8 characters from bytes 266-273. Bytes above 0x7F decode as '?'.
            /// </summary>
            public String m_VER { get { return this.m_As203_Bass.Data.m_VER; } } //版本号
            public byte m_Stat { get { return this.m_As203_Bass.Data.m_Stat; } } //状态保存
            /// <summary>
            /// Six ASCII characters from bytes 274-279, returned as raw text and not parsed as a
            /// date.
            /// </summary>
            public String m_Hand_YYMMDD { get { return this.m_As203_Bass.Data.m_Hand_YYMMDD; } } //版本号
            public Int32 m_Send_Last_Cmd { get { return this.m_As203_Bass.Data.m_Send_Last_Cmd; } } //发送的上一条命令

            //AS 仪器机型号处理
            public byte m_YC_LOCK { get { return this.m_As203_Bass.Data.m_YC_LOCK; } }
            /// <summary>
            /// Bytes 216-223 of the general table are single bytes returned as raw numbers. Bytes
            /// 224-233 are the boolean flags, each true for any nonzero byte.
            /// </summary>
            public byte m_Type { get { return this.m_As203_Bass.Data.m_Type; } }
            public int m_YYQul { get { return this.m_As203_Bass.Data.m_YYQul; } } //样品仓位置
            public byte m_YYQtp { get { return this.m_As203_Bass.Data.m_YYQtp; } }
            public byte m_YYQtd { get { return this.m_As203_Bass.Data.m_YYQtd; } }
            /// <summary>
            /// Signed 32-bit integer from bytes 60-63.
            /// </summary>
            public Int32 m_Name_idx { get { return this.m_As203_Bass.Data.m_Name_idx; } } //唯一ID号

            //实验相关数据
            public byte m_Online { get { return this.m_As203_Bass.Data.m_Online; } } //仪器在线状态
            public Int32 m_Bmq_pc { get { return this.m_As203_Bass.Data.m_Bmq_pc; } } //保密锁PC端的确认KEY

            /// <summary>
            /// Byte 224, true for any nonzero value, not only 1.
            /// </summary>
            public bool m_Run_QY_OK { get { return this.m_As203_Bass.Data.m_Run_QY_OK; } } //转盘校验完成

            /// <summary>
            /// Bytes 68-71. Its comment lists several meanings for the same slot, so the decoded
            /// integer means whatever the last command produced.
            /// </summary>
            public Int32 m_YYQ_QY1 { get { return this.m_As203_Bass.Data.m_YYQ_QY1; } } //样品仓状态1  或者温度 或者错杯位置
            public Int32 m_YYQ_QY2 { get { return this.m_As203_Bass.Data.m_YYQ_QY2; } } //样品仓状态2

            /// <summary>
            /// This flag and the next two come from bytes 225, 226 and 227 in turn.
            /// </summary>
            public bool m_Auto_Check { get { return this.m_As203_Bass.Data.m_Auto_Check; } } //是否已经完成自检
            public bool m_Format { get { return this.m_As203_Bass.Data.m_Format; } } //是否已经复位
            public bool m_Up_FirWare_Mode { get { return this.m_As203_Bass.Data.m_Up_FirWare_Mode; } } //升级状态标记

            /// <summary>
            /// Byte 222, returned as a raw byte and not turned into a boolean.
            /// </summary>
            public byte m_Wook_AppORBoot { get { return this.m_As203_Bass.Data.m_Wook_AppORBoot; } }

            /// <summary>
            /// 仪器允许的采血针误差暂定为0.37  @2021.09.23
            /// </summary>
            public double m_SC_XF_OVER_Nub { get { return this.m_As203_Bass.Data.m_SC_XF_OVER_Nub; } } //计算设置值偏差
            /// <summary>
            /// 动态码查询码开关 2021.11.30
            /// </summary>
            public bool m_MCS_NK_ON_OFF { get { return this.m_As203_Bass.Data.m_MCS_NK_ON_OFF; } }

            /// <summary>
            /// Bytes 76-111 hold nine consecutive 4-byte signed integers, from m_Min through
            /// m_SpecTSpeed, in the order declared here.
            /// </summary>
            public Int32 m_Min { get { return this.m_As203_Bass.Data.m_Min; } } //推杆动作位置
            public Int32 m_Max { get { return this.m_As203_Bass.Data.m_Max; } } //推杆动作位置
            public Int32 m_SpeedUseLevel { get { return this.m_As203_Bass.Data.m_SpeedUseLevel; } } //推杆速度档位
            public Int32 m_Speedmin { get { return this.m_As203_Bass.Data.m_Speedmin; } } //推杆速度起跳速度
            public Int32 m_Speedmax { get { return this.m_As203_Bass.Data.m_Speedmax; } } //推杆速度最大速度
            public Int32 m_SpecSpeed { get { return this.m_As203_Bass.Data.m_SpecSpeed; } } //推杆速度实际速度
            public Int32 m_TSpeedmin { get { return this.m_As203_Bass.Data.m_TSpeedmin; } } //推杆速度起跳速度
            public Int32 m_TSpeedmax { get { return this.m_As203_Bass.Data.m_TSpeedmax; } } //推杆速度最大速度
            public Int32 m_SpecTSpeed { get { return this.m_As203_Bass.Data.m_SpecTSpeed; } } //推杆速度实际速度
            /// <summary>
            /// Bytes 112-115, the first of the command-related integers that continue to 163.
            /// </summary>
            public Int32 m_Agr_Type { get { return this.m_As203_Bass.Data.m_Agr_Type; } } //样品类型

            /// <summary>
            /// Bytes 280-295 as 16 ASCII characters, stored after the version-date field and not
            /// next to m_Name.
            /// </summary>
            public String m_Nickname { get { return this.m_As203_Bass.Data.m_Nickname; } } //昵称
            public Int32 m_send_YN { get { return this.m_As203_Bass.Data.m_send_YN; } } //是否执行插入指令
            public Int32 m_recv_YN { get { return this.m_As203_Bass.Data.m_recv_YN; } } //是否执行插入指令
            /// <summary>
            /// Bytes 124-127. Its comment names -1 and 1 as the modes, but the getter passes any
            /// other value through unchanged.
            /// </summary>
            public Int32 m_send_mode { get { return this.m_As203_Bass.Data.m_send_mode; } } //发送模式 -1 模糊模式  1精密模式
            public Int32 m_real_tag_loc { get { return this.m_As203_Bass.Data.m_real_tag_loc; } } //发送位置（UINT）
            public Int32 m_real_tag_speed { get { return this.m_As203_Bass.Data.m_real_tag_speed; } } //发送速度（UINT）
            public Int32 m_real_tag_acceleration { get { return this.m_As203_Bass.Data.m_real_tag_acceleration; } } //补偿（UINT）
            /// <summary>
            /// An integer position at bytes 140-143. m_now_D_loc just below is a separate double at
            /// bytes 8-15, not a converted copy of this value.
            /// </summary>
            public Int32 m_now_loc { get { return this.m_As203_Bass.Data.m_now_loc; } } //执行时的位置（UINT）
            public double m_now_D_loc { get { return this.m_As203_Bass.Data.m_now_D_loc; } } //执行时的位置（D）
            public double m_HGLW_loc { get { return this.m_As203_Bass.Data.m_HGLW_loc; } } //红外光位置
            public double m_YMTC_YM_loc { get { return this.m_As203_Bass.Data.m_YMTC_YM_loc; } } //样品提插运行位置(原位置值)
            public Int32 m_predict_loc { get { return this.m_As203_Bass.Data.m_predict_loc; } } //预计的位置 （原位置值装换 只有温度加热橡胶圈在使用）
            public Int32 m_loc_Uint { get { return this.m_As203_Bass.Data.m_loc_Uint; } } //预计执行时间（秒）
            public Int32 m_predict_time { get { return this.m_As203_Bass.Data.m_predict_time; } } //预计执行时间（秒）
            public Int32 m_recv_real_loc { get { return this.m_As203_Bass.Data.m_recv_real_loc; } } //实际位置（记重模块之间用）
            /// <summary>
            /// Flag at byte 229. The error code itself is m_ERROR_Nub, a 64-bit unsigned value at
            /// bytes 32-39, so the two can be read separately.
            /// </summary>
            public bool m_ERROR_FIND { get { return this.m_As203_Bass.Data.m_ERROR_FIND; } } //是否发生异常
            /// <summary>
            /// Full 64-bit unsigned read from bytes 32-39, so codes with the top bit set stay
            /// positive.
            /// </summary>
            public UInt64 m_ERROR_Nub { get { return this.m_As203_Bass.Data.m_ERROR_Nub; } } //发生异常代码
            public bool m_Run_OK { get { return this.m_As203_Bass.Data.m_Run_OK; } } //指令执行完成
            public Int32 m_Run_YYQ_TCYM { get { return this.m_As203_Bass.Data.m_Run_YYQ_TCYM; } } //指令执行完成

            /// <summary>
            /// Byte 223, a raw byte. m_Moment_id through m_Moment_Sport are 4-byte integers at
            /// 164-179.
            /// </summary>
            public byte m_Moment_SetOK { get { return this.m_As203_Bass.Data.m_Moment_SetOK; } } //指令执行完成
            public Int32 m_Moment_id { get { return this.m_As203_Bass.Data.m_Moment_id; } } //序号
            public Int32 m_Moment_Free { get { return this.m_As203_Bass.Data.m_Moment_Free; } } //自由运动设置值
            public Int32 m_Moment_Keep { get { return this.m_As203_Bass.Data.m_Moment_Keep; } } //保持力矩
            public Int32 m_Moment_Sport { get { return this.m_As203_Bass.Data.m_Moment_Sport; } } //运动力矩

            /// <summary>
            /// Byte 231, true when nonzero.
            /// </summary>
            public bool m_Cmd_Ret { get { return this.m_As203_Bass.Data.m_Cmd_Ret; } } //指令执行完成
            public bool m_YDJC { get { return this.m_As203_Bass.Data.m_YDJC; } } //验证代码校正
            public bool m_Factory { get { return this.m_As203_Bass.Data.m_Factory; } } //工程模式
        
            /// <summary>
            /// Bytes 180-203 hold six 4-byte integers: the two ZSB values, then the four ZSYTB
            /// values, in declared order.
            /// </summary>
            public Int32 m_ZSB_STAT { get { return this.m_As203_Bass.Data.m_ZSB_STAT; } } 
            public Int32 m_ZSB_Error_info { get { return this.m_As203_Bass.Data.m_ZSB_Error_info; } } 
        
             public Int32 m_ZSYTB_STAT { get { return this.m_As203_Bass.Data.m_ZSYTB_STAT; } } //样品瓶返回状态
             public Int32 m_ZSYTB_Error_info { get { return this.m_As203_Bass.Data.m_ZSYTB_Error_info; } }
             public Int32 m_ZSYTB_OPEN_G_STAT { get { return this.m_As203_Bass.Data.m_ZSYTB_OPEN_G_STAT; } }
             public Int32 m_ZSYTB_Speed_stat { get { return this.m_As203_Bass.Data.m_ZSYTB_Speed_stat; } }

            public Int32 m_SM_Stat_Ret { get { return this.m_As203_Bass.Data.m_SM_Stat_Ret; } } //上次扫描状态
            /// <summary>
            /// Bytes 208-211, read as a plain integer. The stages listed in its comment are not
            /// checked here, so values outside 0-4 come through as they are.
            /// </summary>
            public Int32 m_CanUSE_0or1 { get { return this.m_As203_Bass.Data.m_CanUSE_0or1; } } //0等待仪器初始化成功，1验证MCU密钥，2验证仪器身份 ，3允许开始  ，4已经锁死不允许开始  
            /// <summary>
            /// Bytes 212-215.
            /// </summary>
            public Int32 m_encryp_NO { get { return this.m_As203_Bass.Data.m_encryp_NO; } } //加密的中间值


            /// <summary>
            /// Bytes 40-47 reinterpreted as a double.
            /// </summary>
            public double m_Current_temperature { get { return this.m_As203_Bass.Data.m_Current_temperature; } } //具体每个模块定义
            /// <summary>
            /// Byte 296, the first field after the 16-byte nickname.
            /// </summary>
            public bool m_Cmd1_instrument_RET_OK { get { return this.m_As203_Bass.Data.m_Cmd1_instrument_RET_OK; } } //成功

            /// <summary>
            /// Bytes 297-308 hold three 4-byte integers at odd offsets. BitConverter reads
            /// unaligned positions, so the buffer has no padding here.
            /// </summary>
            public Int32 m_Z_TC_Model { get { return this.m_As203_Bass.Data.m_Z_TC_Model; } } //成功  Z是负压
            public Int32 m_Z_240TC_Model { get { return this.m_As203_Bass.Data.m_Z_240TC_Model; } } //成功  Z是负压
            public Int32 m_YYQ_240TC_Model { get { return this.m_As203_Bass.Data.m_YYQ_240TC_Model; } } //成功  YYQ是压源泵
            /// <summary>
            /// Returns a fresh 7-byte copy of bytes 309-315 on every access. Two reads are
            /// different arrays, so comparing them needs an element-by-element check, not reference
            /// equality.
            /// </summary>
            public byte[] m_ID_Byte { get { return this.m_As203_Bass.Data.m_ID_Byte; } } //成功

            /// <summary>
            /// Bytes 316-319.
            /// </summary>
            public Int32 m_TD_Fast { get { return this.m_As203_Bass.Data.m_TD_Fast; } }

            /// <summary>
            /// Exposes the general-table field named m_idx, bytes 320-323, under a different name.
            /// </summary>
            public Int32 m_Backidx { get { return this.m_As203_Bass.Data.m_idx; } } //用于临时增加的功能返回码使用

            /// <summary>
            /// Bytes 324-327 of the general table. Fireware and New_QY_Check each have their own
            /// m_MemcheckOK at other offsets of their own buffers.
            /// </summary>
            public Int32 m_MemcheckOK { get { return this.m_As203_Bass.Data.m_MemcheckOK; } } //成功

            /// <summary>
            /// Bytes 328-339: two signed integers, then the unsigned m_YYQ_Reserved.
            /// </summary>
            public Int32 m_YYQ_DR1 { get { return this.m_As203_Bass.Data.m_YYQ_DR1; } } //成功
            public Int32 m_YYQ_DR2 { get { return this.m_As203_Bass.Data.m_YYQ_DR2; } } //成功
            public UInt32 m_YYQ_Reserved { get { return this.m_As203_Bass.Data.m_YYQ_Reserved; } }

            /// <summary>
            /// Bytes 340-347 as a double.
            /// </summary>
            public double m_ZpYYQ_P_loc { get { return this.m_As203_Bass.Data.m_ZpYYQ_P_loc; } }

            /// <summary>
            /// A second version pair: 8 ASCII characters at 348-355 and 6 at 356-361, the same
            /// widths as m_VER and m_Hand_YYMMDD.
            /// </summary>
            public String m_VER2 { get { return this.m_As203_Bass.Data.m_VER2; } } //版本号
            public String m_Hand_YYMMDD2 { get { return this.m_As203_Bass.Data.m_Hand_YYMMDD2; } } //版本号

            /// <summary>
            /// Byte 362, returned raw.
            /// </summary>
            public byte m_YYQ2Qy_Sub_Error { get { return this.m_As203_Bass.Data.m_YYQ2Qy_Sub_Error; } }

            /// <summary>
            /// Two doubles at 363-370 and 371-378. Byte 378 is the highest one read, so the general
            /// table must be at least 379 bytes long.
            /// </summary>
            public double m_PcrFzb_Drawer_D_Loc { get { return this.m_As203_Bass.Data.m_PcrFzb_Drawer_D_Loc; } }
            public double m_PcrFzb_X_D_Loc { get { return this.m_As203_Bass.Data.m_PcrFzb_X_D_Loc; } }
            #endregion


        }


        /// <summary>
        /// As203通用固过映射表
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct As203_Bass
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public instrument_Data Data;
            /// <summary>
            /// 元素首地址
            /// </summary>
            public IntPtr mItems_Ptr;
            /// <summary>
            /// 创建长度为256的byte
            /// </summary>
            /// <param name="nk_Mem">内存体</param>
            /// <param name="m_startidx">起始地址</param>
            /// <param name="m_newbytesnub">长度</param>
            /// <returns></returns>
            public static byte[] Creat_bytes(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
            {
                // Same copy routine as the other Creat_bytes helpers. It is static, so
                // instrument_Data can call it as As203_Bass.Creat_bytes for m_ID_Byte without an
                // instance of the outer struct.
                byte[] _Mem = new byte[m_newbytesnub];

                // Throws IndexOutOfRangeException when the requested range runs past the end of
                // the buffer, and NullReferenceException on a null buffer with a nonzero length.
                for (int i = 0; i < m_newbytesnub; i++) _Mem[i] = nk_Mem[m_startidx + i];

                return _Mem;
            }






            //24个字节当前版本；24个字节，当前时间
            /// <summary>
            /// 基本模块表
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct instrument_Data
            {
                /// <summary>
                /// Raw general-status table. The properties below decode it at fixed offsets:
                /// doubles and the 64-bit error code first, then a run of 4-byte integers, then
                /// single bytes and flags, then ASCII strings, then later additions. Every getter
                /// re-reads the array, so a refreshed buffer shows through at once.
                /// </summary>
                public byte[] Nk_Mem;
                #region //基类数据格式（占用字节排列）
                public double m_SC_XF_OVER_Nub //定8字节(0-7) 计算设置值偏差
                {
                    get { return BitConverter.ToDouble(this.Nk_Mem, 0); }
                } //计算设置值偏差
                public double m_now_D_loc //定8字节(8-15)
                {
                    get { return BitConverter.ToDouble(this.Nk_Mem, 8); }
                } //执行时的位置（D）
                public double m_HGLW_loc //定8字节(16-23)
                {
                    get { return BitConverter.ToDouble(this.Nk_Mem, 16); }
                } //红外光位置
                public double m_YMTC_YM_loc //定8字节(24-31)
                {
                    get { return BitConverter.ToDouble(this.Nk_Mem, 24); }
                } //样品提插运行位置(原位置值)
                /// <summary>
                /// Read as unsigned, so a code with the top bit set stays positive and can be
                /// tested bit by bit.
                /// </summary>
                public UInt64 m_ERROR_Nub //定8字节(32-39)
                {
                    get { return BitConverter.ToUInt64(this.Nk_Mem, 32); }
                } //发生异常代码
                public double m_Current_temperature //定8字节(40-47)具体每个模块定义
                {
                    get { return BitConverter.ToDouble(this.Nk_Mem, 40); }
                } //具体每个模块定义

                /// <summary>
                /// Unsigned. The rest of the 4-byte run up to m_encryp_NO is read as signed.
                /// </summary>
                public UInt32 m_Channel //定4字节(48-51)
                {
                    get { return BitConverter.ToUInt32(this.Nk_Mem, 48); }
                } //通道状态（基本通信模块状态）
                public Int32 m_Send_Last_Cmd //定4字节(52-55)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 52); }
                } //发送的上一条命令
                public Int32 m_YYQul //定4字节(56-59)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 56); }
                } //样品仓位置
                public Int32 m_Name_idx //定4字节(60-63)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 60); }
                } //唯一ID号
                public Int32 m_Bmq_pc //定4字节(64-67)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 64); }
                } //保密锁PC端的确认KEY
                public Int32 m_YYQ_QY1 //定4字节(68-71)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 68); }
                } //样品仓状态1  或者温度 或者错杯位置
                public Int32 m_YYQ_QY2 //定4字节(72-75)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 72); }
                } //样品仓状态2
                public Int32 m_Min //定4字节(76-79)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 76); }
                } //推杆动作位置
                public Int32 m_Max //定4字节(80-83)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 80); }
                } //推杆动作位置
                public Int32 m_SpeedUseLevel //定4字节(84-87)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 84); }
                } //推杆速度档位
                public Int32 m_Speedmin //定4字节(88-91)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 88); }
                } //推杆速度起跳速度
                public Int32 m_Speedmax //定4字节(92-95)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 92); }
                } //推杆速度最大速度
                public Int32 m_SpecSpeed //定4字节(96-99)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 96); }
                } //推杆速度实际速度
                public Int32 m_TSpeedmin //定4字节(100-103)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 100); }
                } //推杆速度起跳速度
                public Int32 m_TSpeedmax //定4字节(104-107)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 104); }
                } //推杆速度最大速度
                public Int32 m_SpecTSpeed //定4字节(108-111)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 108); }
                } //推杆速度实际速度
                public Int32 m_Agr_Type //定4字节(112-115)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 112); }
                } //样品类型
                public Int32 m_send_YN //定4字节(116-119)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 116); }
                } //是否执行插入指令
                public Int32 m_recv_YN //定4字节(120-123)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 120); }
                } //是否执行插入指令
                public Int32 m_send_mode //定4字节(124-127)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 124); }
                } //发送模式 -1 模糊模式  1精密模式
                public Int32 m_real_tag_loc //定4字节(128-131)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 128); }
                } //发送位置（UINT）
                public Int32 m_real_tag_speed //定4字节(132-135)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 132); }
                } //发送速度（UINT）
                public Int32 m_real_tag_acceleration //定4字节(136-139)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 136); }
                } //补偿（UINT）
                public Int32 m_now_loc //定4字节(140-143)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 140); }
                } //执行时的位置（UINT）
                public Int32 m_predict_loc //定4字节(144-147)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 144); }
                } //预计的位置 （原位置值装换 只有温度加热橡胶圈在使用）
                public Int32 m_loc_Uint //定4字节(148-151)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 148); }
                } //预计执行时间（秒）
                public Int32 m_predict_time //定4字节(152-155)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 152); }
                } //预计执行时间（秒）
                public Int32 m_recv_real_loc //定4字节(156-159)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 156); }
                } //实际位置（记重模块之间用）
                public Int32 m_Run_YYQ_TCYM //定4字节(160-163)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 160); }
                } //指令执行完成
                public Int32 m_Moment_id //定4字节(164-167)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 164); }
                } //序号
                public Int32 m_Moment_Free //定4字节(168-171)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 168); }
                } //自由运动设置值
                public Int32 m_Moment_Keep //定4字节(172-175)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 172); }
                } //保持力矩
                public Int32 m_Moment_Sport //定4字节(176-179)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 176); }
                } //运动力矩
                public Int32 m_ZSB_STAT //定4字节(180-183)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 180); }
                }
                public Int32 m_ZSB_Error_info //定4字节(184-187)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 184); }
                }
                public Int32 m_ZSYTB_STAT //定4字节(188-191) 样品瓶返回状态
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 188); }
                }
                public Int32 m_ZSYTB_Error_info //定4字节(192-195)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 192); }
                }
                public Int32 m_ZSYTB_OPEN_G_STAT //定4字节(196-199)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 196); }
                }
                public Int32 m_ZSYTB_Speed_stat //定4字节(200-203)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 200); }
                }
                public Int32 m_SM_Stat_Ret //定4字节(204-207)上次扫描状态
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 204); }
                }
                public Int32 m_CanUSE_0or1 //定4字节(208-211) 0等待仪器初始化成功，1验证MCU密钥，2验证仪器身份 ，3允许开始  ，4已经锁死不允许开始
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 208); }
                }
                public Int32 m_encryp_NO //定4字节(212-215) 加密的中间值
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 212); }
                }

                /// <summary>
                /// From here on, each field is one byte. The first eight are returned as raw bytes,
                /// and the next ten are turned into booleans.
                /// </summary>
                public Byte m_Stat //定1字节(216-216)   1
                {
                    get { return this.Nk_Mem[216]; }
                } //状态保存
                public Byte m_YC_LOCK //定1字节(217-217)  1
                {
                    get { return this.Nk_Mem[217]; }
                }
                public Byte m_Type //定1字节(218-218)   1
                {
                    get { return this.Nk_Mem[218]; }
                } //机器类型
                public Byte m_YYQtp //定1字节(219-219)  1
                {
                    get { return this.Nk_Mem[219]; }
                }
                public Byte m_YYQtd //定1字节(220-220)  1
                {
                    get { return this.Nk_Mem[220]; }
                }
                public Byte m_Online //定1字节(221-221)  1
                {
                    get { return (this.Nk_Mem[221]); }
                } //仪器在线状态
                public Byte m_Wook_AppORBoot //定1字节(222-222)  1
                {
                    get { return (this.Nk_Mem[222]); }
                }
                public Byte m_Moment_SetOK //定1字节(223-223)  1
                {
                    get { return this.Nk_Mem[223]; }
                } //指令执行完成
                /// <summary>
                /// The comparison with 0 is the only test, so 1 and 255 both read as true.
                /// </summary>
                public Boolean m_Run_QY_OK //定1字节(224-224)   1
                {
                    get { return this.Nk_Mem[224] == 0 ? false : true; }
                } //转盘校验完成
                public Boolean m_Auto_Check //定1字节(225-225)  1
                {
                    get { return (this.Nk_Mem[225] == 0 ? false : true); }
                } //是否已经完成自检
                public Boolean m_Format //定1字节(226-226) 1
                {
                    get { return (this.Nk_Mem[226] == 0 ? false : true); }
                } //是否已经复位
                public Boolean m_Up_FirWare_Mode //定1字节(227-227) 1
                {
                    get { return (this.Nk_Mem[227] == 0 ? false : true); }
                } //升级状态标记
                public Boolean m_MCS_NK_ON_OFF //定1字节(228-228)   1
                {
                    get { return this.Nk_Mem[228] == 0 ? false : true; }
                } //动态码查询码开关 2021.11.30
                public Boolean m_ERROR_FIND //定1字节(229-229)  1
                {
                    get { return this.Nk_Mem[229] == 0 ? false : true; }
                } //是否发生异常
                public Boolean m_Run_OK //定1字节(230-230) 1
                {
                    get { return this.Nk_Mem[230] == 0 ? false : true; }
                } //指令执行完成
                public Boolean m_Cmd_Ret //定1字节(231-231)    1
                {
                    get { return this.Nk_Mem[231] == 0 ? false : true; }
                } //指令执行完成
                public Boolean m_YDJC //定1字节(232-232)   1
                {
                    get { return this.Nk_Mem[232] == 0 ? false : true; }
                } //验证代码校正
                public Boolean m_Factory //定1字节(233-233) 1
                {
                    get { return this.Nk_Mem[233] == 0 ? false : true; }
                } //工程模式
                /// <summary>
                /// Encoding.ASCII maps each byte to one character, so the result length always
                /// equals the byte count. NUL padding stays in the string, and bytes above 0x7F
                /// become '?', so callers that compare names may need to trim first.
                /// </summary>
                public String m_Name //定16字节(234-249) 1
                {
                    get { return Encoding.ASCII.GetString(this.Nk_Mem, 234, 16); }
                } //获取下位机地址
                public String m_ID //定16字节(250-265) 1
                {
                    get { return Encoding.ASCII.GetString(this.Nk_Mem, 250, 16); }
                } //获取下位机地址
                public String m_VER //定8字节(266-273) 1
                {
                    get
                    {
                        return Encoding.ASCII.GetString(this.Nk_Mem, 266, 8);
                    }
                } //版本号
                /// <summary>
                /// The name suggests a date, but the getter returns the six characters as sent,
                /// without parsing or checking them.
                /// </summary>
                public String m_Hand_YYMMDD //定6字节(274-279) 1
                {
                    get { return Encoding.ASCII.GetString(this.Nk_Mem, 274, 6); }
                } //版本号
                public String m_Nickname //定16字节(280-295) 1
                {
                    get { return Encoding.ASCII.GetString(this.Nk_Mem, 280, 16); }
                } //昵称

                /// <summary>
                /// After this byte, the layout goes on at odd offsets with no alignment padding.
                /// </summary>
                public Boolean m_Cmd1_instrument_RET_OK //定1字节(296-296) 1
                {
                    get { return this.Nk_Mem[296] == 0 ? false : true; }
                } //指令执行完成
                /// <summary>
                /// BitConverter accepts unaligned start indexes, so this integer and the two after
                /// it read correctly at odd positions.
                /// </summary>
                public Int32 m_Z_TC_Model //定4字节(297-300) 1
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 297); }
                } //指令执行完成 Z是负压
                public Int32 m_Z_240TC_Model //定4字节(301-304) 1
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 301); }
                } //指令执行完成 Z是负压
                public Int32 m_YYQ_240TC_Model //定4字节(305-308) 1
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 305); }
                } //指令执行完成 YYQ是压源泵
                /// <summary>
                /// Copied out through the static helper, so callers get an independent array that
                /// can be changed without affecting Nk_Mem.
                /// </summary>
                public Byte[] m_ID_Byte //定7字节(309-315)
                {
                    get { return As203_Bass.Creat_bytes(this.Nk_Mem, 309, 7); }
                } /////////临时增加用于 校验RFID是否开机和判断转盘是否在关锁状态

                public Int32 m_TD_Fast //定4字节(316-319)
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 316); }
                }

                /// <summary>
                /// AS203_Hand_TD_Stat exposes this value as m_Backidx.
                /// </summary>
                public Int32 m_idx //定4字节(320-323) 用于临时增加的功能返回码使用
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 320); }
                }

                public Int32 m_MemcheckOK //定4字节(324-327) 1
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 324); }
                } //指令执行完成

                public Int32 m_YYQ_DR1 //定4字节(328-331) 1
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 328); }
                } //指令执行完成
                public Int32 m_YYQ_DR2 //定4字节(332-335) 1
                {
                    get { return BitConverter.ToInt32(this.Nk_Mem, 332); }
                } //指令执行完成
                public UInt32 m_YYQ_Reserved //定4字节(336-339) 1
                {
                    get { return BitConverter.ToUInt32(this.Nk_Mem, 336); }
                }

                public double m_ZpYYQ_P_loc //定8字节(340-347)
                {
                    get { return BitConverter.ToDouble(this.Nk_Mem, 340); }
                }

                /// <summary>
                /// Same 8-byte width and ASCII decoding as m_VER. A shorter version string arrives
                /// padded with whatever filler bytes the device sends.
                /// </summary>
                public String m_VER2 //定8字节(348-355) 1
                {
                    get { return Encoding.ASCII.GetString(this.Nk_Mem, 348, 8); }
                } //版本号

                public String m_Hand_YYMMDD2 //定6字节(356-361) 1
                {
                    get { return Encoding.ASCII.GetString(this.Nk_Mem, 356, 6); }
                } //版本号

                /// <summary>
                /// The doubles after this byte start at an odd offset; BitConverter reads them with
                /// no alignment requirement.
                /// </summary>
                public byte m_YYQ2Qy_Sub_Error //定1字节(362-362)
                {
                    get { return (this.Nk_Mem[362]); }
                }

                public double m_PcrFzb_Drawer_D_Loc //定8字节(363-370)
                {
                    get { return BitConverter.ToDouble(this.Nk_Mem, 363); }
                }
                /// <summary>
                /// Highest offset read in this table. A buffer of at least 379 bytes is needed for
                /// every getter to succeed.
                /// </summary>
                public double m_PcrFzb_X_D_Loc //定8字节(371-378)
                {
                    get { return BitConverter.ToDouble(this.Nk_Mem, 371); }
                }
                #endregion
            }
        }




        /// <summary>
        /// Fireware升级边界数据定义
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct Fireware
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public _Fireware Data;
            /// <summary>
            /// 元素首地址
            /// </summary>
            public IntPtr _Ptr;

            /// <summary>
            /// 升级进度
            /// </summary>
            public double m_Updata_Step { get { return this.Data.m_Updata_Step; } }

            /// <summary>
            /// 升级时发送512字节的校验值
            /// </summary>
            public Int32 m_send_512_checkH { get { return this.Data.m_send_512_checkH; } }
            /// <summary>
            /// 升级时发送512字节的校验结果
            /// </summary>
            public Int32 m_send_512_nubH { get { return this.Data.m_send_512_nubH; } }
            /// <summary>
            /// 升级时发送512字节的校验结果
            /// </summary>
            public Int32 m_send_512_CheckOK { get { return this.Data.m_send_512_CheckOK; } }

            /// <summary>
            /// 升级结束的状态
            /// </summary>
            public Int32 m_UpData_OK { get { return this.Data.m_UpData_OK; } }
            /// <summary>
            /// 校验状态
            /// </summary>
            public Int32 m_MemcheckOK { get { return this.Data.m_MemcheckOK; } }

            /// <summary>
            /// 直通预留接受数据区域
            /// </summary>
            public byte[] m_BackMem { get { return this.Data.m_BackMem; } }

            /// <summary>
            /// 创建长度为256的byte
            /// </summary>
            /// <param name="nk_Mem">内存体</param>
            /// <param name="m_startidx">起始地址</param>
            /// <param name="m_newbytesnub">长度</param>
            /// <returns></returns>
            public static byte[] Creat_bytes(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
            {
                // Copies m_newbytesnub bytes from m_startidx. _Fireware.m_BackMem calls it with 28
                // and 292, so the block covers bytes 28-319, and the firmware buffer must hold at
                // least 320 bytes. Before that block come a progress double at 0-7 and five 4-byte
                // integers at 8, 12, 16, 20 and 24.
                byte[] _Mem = new byte[m_newbytesnub];

                // A range past the end throws IndexOutOfRangeException. A zero length returns an
                // empty array.
                for (int i = 0; i < m_newbytesnub; i++) _Mem[i] = nk_Mem[m_startidx + i];

                return _Mem;
            }

            /// <summary>
            /// Fireware升级边界数据定义
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct _Fireware
            {
                //内存直接映射
                public byte[] Nk_Mem;
              
                /// <summary>
                /// 升级进度
                /// </summary>
                public double m_Updata_Step { get { return BitConverter.ToDouble(this.Nk_Mem, 0); } }

                /// <summary>
                /// 升级时发送512字节的校验值
                /// </summary>
                public Int32 m_send_512_checkH { get { return BitConverter.ToInt32(this.Nk_Mem, 8); } }
                /// <summary>
                /// 升级时发送512字节的校验结果
                /// </summary>
                public Int32 m_send_512_nubH { get { return BitConverter.ToInt32(this.Nk_Mem, 12); } }
                /// <summary>
                /// 升级时发送512字节的校验结果
                /// </summary>
                public Int32 m_send_512_CheckOK { get { return BitConverter.ToInt32(this.Nk_Mem, 16); } }

                /// <summary>
                /// 升级结束的状态
                /// </summary>
                public Int32 m_UpData_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 20); } }
                /// <summary>
                /// 校验状态
                /// </summary>
                public Int32 m_MemcheckOK { get { return BitConverter.ToInt32(this.Nk_Mem, 24); } }


                //--------
                /// <summary>
                /// 直通预留接受数据区域
                /// </summary>
                public byte[] m_BackMem { get { return Creat_bytes(this.Nk_Mem, 28, 292); } }
            }

        }

        /// <summary>
        /// 温控模块内存表
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct WKB_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public Wkb_Data Data;

            /// <summary>
            /// The outer properties forward to Wkb_Data. Each array-valued one allocates a new copy
            /// on every read, so read it once into a local when several elements are needed.
            /// </summary>
            public byte[] TD_Ret_Check { get { return this.Data.TD_Ret_Check; } }

            public byte[] TD_FY_Wendu_OK { get { return this.Data.TD_FY_Wendu_OK; } }

            public byte[] TD_FY_ON { get { return this.Data.TD_FY_ON; } }

            public byte[] TD_Stats { get { return this.Data.TD_Stats; } }


            /// <summary>
            /// Twelve signed 16-bit values per table; offsets are given in Wkb_Data.
            /// </summary>
            public short[] TD_Ret_Wendu { get { return this.Data.TD_Ret_Wendu; } }
            public short[] TD_FY_toWendu { get { return this.Data.TD_FY_toWendu; } }
            public short[] TD_FY_toTimes { get { return this.Data.TD_FY_toTimes; } }
            public short TD_FY_FS { get { return this.Data.TD_FY_FS; } }

            public short TD_Ret_Sleep_ON { get { return this.Data.TD_Ret_Sleep_ON; } }
            public short TD_Ret_Sleep_Time { get { return this.Data.TD_Ret_Sleep_Time; } }

            /// <summary>
            /// Single bytes at 0x7E and 0x7F.
            /// </summary>
            public byte MemLoc { get { return this.Data.MemLoc; } }
            public byte Len { get { return this.Data.Len; } }
            /// <summary>
            /// Unsigned 32-bit value at 0x80-0x83.
            /// </summary>
            public UInt32 ERROR_CODE { get { return this.Data.ERROR_CODE; } }



            /// <summary>
            /// Eight raw bytes at 0x84-0x8B, stored between ERROR_CODE and mem_CZ_OK.
            /// </summary>
            public byte[] Send_Buff { get { return this.Data.Send_Buff; } }
            public UInt32 mem_CZ_OK { get { return this.Data.mem_CZ_OK; } }

            /// <summary>
            /// 创建长度为256的byte
            /// </summary>
            /// <param name="nk_Mem">内存体</param>
            /// <param name="m_startidx">起始地址</param>
            /// <param name="m_newbytesnub">长度</param>
            /// <returns></returns>
            public static byte[] Creat_bytes(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
            {
                // Static copy helper. Wkb_Data calls it unqualified for the four 12-byte flag
                // tables and the 8-byte Send_Buff, because a nested type can reach its enclosing
                // type's static members.
                byte[] _Mem = new byte[m_newbytesnub];

                for (int i = 0; i < m_newbytesnub; i++) _Mem[i] = nk_Mem[m_startidx + i];

                return _Mem;
            }

            /// <summary>
            /// 创建长度为0x0C的short
            /// </summary>
            /// <param name="nk_Mem">内存体</param>
            /// <param name="m_startidx">起始地址</param>
            /// <param name="m_newbytesnub">列</param>
            /// <returns></returns>
            public static short[] Creat_shorts(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
            {
                // Reads m_newbytesnub signed 16-bit values; despite the name, the count is of
                // shorts, each advancing 2 bytes. For TD_Ret_Wendu (start 0x30, 12 values),
                // element 5 is read at 0x30 + 10 = 0x3A, and the table ends at 0x47.
                short[] _shorts = new short[m_newbytesnub];

                // Each value is taken from its two bytes in machine byte order. A start that
                // leaves fewer than 2 bytes throws an ArgumentException, and a null buffer throws
                // ArgumentNullException.
                for (int i = 0; i < m_newbytesnub; i++) _shorts[i] = BitConverter.ToInt16(nk_Mem, m_startidx + i * 2);

                return _shorts;
            }

            /// <summary>
            /// 温控模块内存表
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct Wkb_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// Four 12-byte tables lie back to back: 0x00-0x0B, 0x0C-0x17, 0x18-0x23 and
                /// 0x24-0x2F, one byte per channel in each.
                /// </summary>
                public byte[] TD_Ret_Check { get { return Creat_bytes(this.Nk_Mem, 0x00, 0x0C); } }
                public byte[] TD_FY_Wendu_OK { get { return Creat_bytes(this.Nk_Mem, 0x0C, 0x0C); } }
                public byte[] TD_FY_ON { get { return Creat_bytes(this.Nk_Mem, 0x18, 0x0C); } }
                public byte[] TD_Stats { get { return Creat_bytes(this.Nk_Mem, 0x24, 0x0C); } }

                /// <summary>
                /// Three 12-entry short tables of 24 bytes each: 0x30-0x47, 0x48-0x5F and
                /// 0x60-0x77. They end where TD_FY_FS begins at 0x78.
                /// </summary>
                public short[] TD_Ret_Wendu { get { return Creat_shorts(this.Nk_Mem, 0x30, 0x0C); } }
                public short[] TD_FY_toWendu { get { return Creat_shorts(this.Nk_Mem, 0x48, 0x0C); } }
                public short[] TD_FY_toTimes { get { return Creat_shorts(this.Nk_Mem, 0x60, 0x0C); } }
                /// <summary>
                /// Declared out of offset order: bytes 0x84-0x8B come after ERROR_CODE at
                /// 0x80-0x83.
                /// </summary>
                public byte[] Send_Buff { get { return Creat_bytes(this.Nk_Mem, 0x84, 0x08); } }

                /// <summary>
                /// Three shorts at 0x78, 0x7A and 0x7C fill the gap up to MemLoc at 0x7E.
                /// </summary>
                public short TD_FY_FS { get { return BitConverter.ToInt16(this.Nk_Mem, 0x78); } }

                public short TD_Ret_Sleep_ON { get { return BitConverter.ToInt16(this.Nk_Mem, 0x7A); } }
                public short TD_Ret_Sleep_Time { get { return BitConverter.ToInt16(this.Nk_Mem, 0x7C); } }

                public byte MemLoc { get { return this.Nk_Mem[0x7E]; } }
                public byte Len { get { return this.Nk_Mem[0x7F]; } }
                public UInt32 ERROR_CODE { get { return BitConverter.ToUInt32(this.Nk_Mem, 0x80); } }

                /// <summary>
                /// Highest field, 0x8C-0x8F, so the module buffer needs at least 0x90 (144) bytes.
                /// </summary>
                public UInt32 mem_CZ_OK { get { return BitConverter.ToUInt32(this.Nk_Mem, 0x8C); } }




            }
        }
        /// <summary>
        /// 分装模块Hand   TD 接收数据 状态临时对 位与，位或等操作进行冗余处理。
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct FZB_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public FZB_Data Data;

            /// <summary>
            /// Forwards to FZB_Data. The double[] properties below return new arrays on every
            /// access, and the scalar ones decode afresh each time.
            /// </summary>
            public bool m_Run_FZB_CT_OK { get { return this.Data.m_Run_FZB_CT_OK; } }

            public Int32 m_FZB_CT_Door_OPEN { get { return this.Data.m_FZB_CT_Door_OPEN; } }
            public Int32 m_FZB_Door_OPEN { get { return this.Data.m_FZB_Door_OPEN; } }
            public Int32 m_FZB_TIP_FULL { get { return this.Data.m_FZB_TIP_FULL; } }
            public Int32 m_FZB_He_Ready { get { return this.Data.m_FZB_He_Ready; } }

            public Int32 m_FZB_SKDJ_STAT { get { return this.Data.m_FZB_SKDJ_STAT; } }
            public Int32 m_FZB_HGLW_STAT { get { return this.Data.m_FZB_HGLW_STAT; } }
            public Int32 m_FZB_WT_Result { get { return this.Data.m_FZB_WT_Result; } }

            public Int32 m_FZB_Zero_Value { get { return this.Data.m_FZB_Zero_Value; } }
            public Int32 m_FZB_SOS_Stop_Stat { get { return this.Data.m_FZB_SOS_Stop_Stat; } }
            public Int32 m_FZB_Clj_Format_Stat { get { return this.Data.m_FZB_Clj_Format_Stat; } }
            public Int32 m_FZB_Clj_Move_Stat { get { return this.Data.m_FZB_Clj_Move_Stat; } }
            public Int32 m_FZB_Clj_CS_RW_Stat { get { return this.Data.m_FZB_Clj_CS_RW_Stat; } }
            /// <summary>
            /// The only double in the first block, at bytes 49-56. It pushes the next two integers
            /// to 57 and 61.
            /// </summary>
            public double m_FZB_Clj_CS_xc { get { return this.Data.m_FZB_Clj_CS_xc; } }
            public Int32 m_FZB_Clj_CS_sd { get { return this.Data.m_FZB_Clj_CS_sd; } }
            public Int32 m_FZB_Clj_CS_jsd { get { return this.Data.m_FZB_Clj_CS_jsd; } }

            public Int32 m_FZB_225_Hot1_Zero { get { return this.Data.m_FZB_225_Hot1_Zero; } }
            public Int32 m_FZB_225_Hot2_Zero { get { return this.Data.m_FZB_225_Hot2_Zero; } }
            public Int32 m_FZB_225_ReagentBox_Zero { get { return this.Data.m_FZB_225_ReagentBox_Zero; } }
            public Int32 m_FZB_225_Door_Zero { get { return this.Data.m_FZB_225_Door_Zero; } }
            public Int32 m_FZB_225_Reserved1_Zero { get { return this.Data.m_FZB_225_Reserved1_Zero; } }
            public Int32 m_FZB_225_Reserved2_Zero { get { return this.Data.m_FZB_225_Reserved2_Zero; } }

            public double m_FZB_225_Hot1_Current_Temp { get { return this.Data.m_FZB_225_Hot1_Current_Temp; } }
            public double m_FZB_225_Hot2_Current_Temp { get { return this.Data.m_FZB_225_Hot2_Current_Temp; } }

            /// <summary>
            /// Five calibration temperatures per heater; offsets are given in FZB_Data.
            /// </summary>
            public double[] m_FZB_225_Hot1_JZ_Temp { get { return this.Data.m_FZB_225_Hot1_JZ_Temp; } }
            public double[] m_FZB_225_Hot2_JZ_Temp { get { return this.Data.m_FZB_225_Hot2_JZ_Temp; } }
            public Int32 m_FZB_225_HotN_JZ_Temp { get { return this.Data.m_FZB_225_HotN_JZ_Temp; } }

            public Int32 m_FZB_225_Hot1_incubation_stat { get { return this.Data.m_FZB_225_Hot1_incubation_stat; } }
            public Int32 m_FZB_225_Hot2_incubation_stat { get { return this.Data.m_FZB_225_Hot2_incubation_stat; } }

            /// <summary>
            /// 映射基类
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct FZB_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;

                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// Byte 0 is a flag, true if nonzero. The 4-byte integers after it start at the odd
                /// offset 1, so the layout is byte-packed with no alignment.
                /// </summary>
                public bool m_Run_FZB_CT_OK { get { return this.Nk_Mem[0] == 0 ? false : true; } }
                /// <summary>
                /// Bytes 1-48 hold twelve consecutive integers, each 4 bytes after the last: 1, 5,
                /// 9 and so on up to 45.
                /// </summary>
                public Int32 m_FZB_CT_Door_OPEN { get { return BitConverter.ToInt32(this.Nk_Mem, 1); } }
                public Int32 m_FZB_Door_OPEN { get { return BitConverter.ToInt32(this.Nk_Mem, 5); } }
                public Int32 m_FZB_TIP_FULL { get { return BitConverter.ToInt32(this.Nk_Mem, 9); } }
                public Int32 m_FZB_He_Ready { get { return BitConverter.ToInt32(this.Nk_Mem, 13); } }

                public Int32 m_FZB_SKDJ_STAT { get { return BitConverter.ToInt32(this.Nk_Mem, 17); } }
                public Int32 m_FZB_HGLW_STAT { get { return BitConverter.ToInt32(this.Nk_Mem, 21); } }
                public Int32 m_FZB_WT_Result { get { return BitConverter.ToInt32(this.Nk_Mem, 25); } }

                public Int32 m_FZB_Zero_Value { get { return BitConverter.ToInt32(this.Nk_Mem, 29); } }
                public Int32 m_FZB_SOS_Stop_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 33); } }
                public Int32 m_FZB_Clj_Format_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 37); } }
                public Int32 m_FZB_Clj_Move_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 41); } }
                public Int32 m_FZB_Clj_CS_RW_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 45); } }
                /// <summary>
                /// Bytes 49-56, between two runs of integers.
                /// </summary>
                public double m_FZB_Clj_CS_xc { get { return BitConverter.ToDouble(this.Nk_Mem, 49); } }
                public Int32 m_FZB_Clj_CS_sd { get { return BitConverter.ToInt32(this.Nk_Mem, 57); } }
                public Int32 m_FZB_Clj_CS_jsd { get { return BitConverter.ToInt32(this.Nk_Mem, 61); } }

                /// <summary>
                /// 0x41 (65) follows directly after m_FZB_Clj_CS_jsd at 61-64. The six integers
                /// here run through 0x58.
                /// </summary>
                public Int32 m_FZB_225_Hot1_Zero { get { return BitConverter.ToInt32(this.Nk_Mem, 0x41); } }
                public Int32 m_FZB_225_Hot2_Zero { get { return BitConverter.ToInt32(this.Nk_Mem, 0x45); } }
                public Int32 m_FZB_225_ReagentBox_Zero { get { return BitConverter.ToInt32(this.Nk_Mem, 0x49); } }
                public Int32 m_FZB_225_Door_Zero { get { return BitConverter.ToInt32(this.Nk_Mem, 0x4D); } }
                public Int32 m_FZB_225_Reserved1_Zero { get { return BitConverter.ToInt32(this.Nk_Mem, 0x51); } }
                public Int32 m_FZB_225_Reserved2_Zero { get { return BitConverter.ToInt32(this.Nk_Mem, 0x55); } }

                /// <summary>
                /// Two doubles at 0x59-0x60 and 0x61-0x68.
                /// </summary>
                public double m_FZB_225_Hot1_Current_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 0x59); } }
                public double m_FZB_225_Hot2_Current_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 0x61); } }

                /// <summary>
                /// Each table is five doubles, 40 bytes. Hot1 covers 0x69-0x90 and Hot2 covers
                /// 0x91-0xB8, ending just before the integer at 0xB9.
                /// </summary>
                public double[] m_FZB_225_Hot1_JZ_Temp { get { return Creat_doubles(this.Nk_Mem, 0x69, 5); } }
                public double[] m_FZB_225_Hot2_JZ_Temp { get { return Creat_doubles(this.Nk_Mem, 0x91, 5); } }
                public Int32 m_FZB_225_HotN_JZ_Temp { get { return BitConverter.ToInt32(this.Nk_Mem, 0xB9); } }

                /// <summary>
                /// The last fields sit at 0xBD and 0xC1, so the buffer must hold 0xC5 (197) bytes.
                /// </summary>
                public Int32 m_FZB_225_Hot1_incubation_stat { get { return BitConverter.ToInt32(this.Nk_Mem, 0xBD); } }
                public Int32 m_FZB_225_Hot2_incubation_stat { get { return BitConverter.ToInt32(this.Nk_Mem, 0xC1); } }

                /// <summary>
                /// 创建长度为0x0C的Double
                /// </summary>
                /// <param name="nk_Mem">内存体</param>
                /// <param name="m_startidx">起始地址</param>
                /// <param name="m_newbytesnub">列</param>
                /// <returns></returns>
                public static double[] Creat_doubles(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
                {
                    // Reads m_newbytesnub 8-byte doubles starting at m_startidx, each 8 bytes
                    // after the one before. The count is of doubles, not bytes. For Hot2, element
                    // 4 is read at 0x91 + 32 = 0xB1.
                    double[] _doubles = new double[m_newbytesnub];

                    // Throws an ArgumentException if the last double would run past the buffer, or
                    // ArgumentNullException on a null buffer.
                    for (int i = 0; i < m_newbytesnub; i++) _doubles[i] = BitConverter.ToDouble(nk_Mem, m_startidx + i * 8);

                    return _doubles;
                }

                /// <summary>
                /// 创建长度为0x0C的Bool
                /// </summary>
                /// <param name="nk_Mem">内存体</param>
                /// <param name="m_startidx">起始地址</param>
                /// <param name="m_newbytesnub">列</param>
                /// <returns></returns>
                public static bool[] Creat_Bools(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
                {
                    // Returns one bool per byte from m_startidx. BitConverter.ToBoolean gives true
                    // for any nonzero byte.
                    bool[] _Bools = new bool[m_newbytesnub];

                    for (int i = 0; i < m_newbytesnub; i++) _Bools[i] = BitConverter.ToBoolean(nk_Mem, m_startidx + i);

                    return _Bools;
                }
            }
        }

        /// <summary>
        /// 夹具模块接收关系原值 临时对 位与，位或等操作进行冗余处理。
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct JJB_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public JJB_Data Data;

            /// <summary>
            /// 温控的状态
            /// </summary>
            public Int32 m_Format_st { get { return this.Data.m_Format_st; } }

            /// <summary>
            /// Three groups follow, each made of a state, a command and per-unit states. All are
            /// 4-byte integers forwarded from JJB_Data.
            /// </summary>
            public Int32 m_TempFs_St { get { return this.Data.m_TempFs_St; } }
            public Int32 m_TempFs_Cmd { get { return this.Data.m_TempFs_Cmd; } }
            public Int32 m_Fs1_st { get { return this.Data.m_Fs1_st; } }
            public Int32 m_Fs2_st { get { return this.Data.m_Fs2_st; } }

            public Int32 m_TempZwd_St { get { return this.Data.m_TempZwd_St; } }
            public Int32 m_TempZwd_Cmd { get { return this.Data.m_TempZwd_Cmd; } }
            public Int32 m_Zwd1_st { get { return this.Data.m_Zwd1_st; } }
            public Int32 m_Zwd2_st { get { return this.Data.m_Zwd2_st; } }

            public Int32 m_Temp3den_St { get { return this.Data.m_Temp3den_St; } }
            public Int32 m_Temp3den_Cmd { get { return this.Data.m_Temp3den_Cmd; } }
            public Int32 m_Temp3den_nub { get { return this.Data.m_Temp3den_nub; } }
            public Int32 m_3den1_st { get { return this.Data.m_3den1_st; } }
            public Int32 m_3den2_st { get { return this.Data.m_3den2_st; } }
            public Int32 m_3den3_st { get { return this.Data.m_3den3_st; } }

            /// <summary>
            /// Fifteen signed 32-bit values, one every 4 bytes from 0x00 to 0x38, so a buffer of
            /// 0x3C (60) bytes covers them all.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct JJB_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// 温控的状态
                /// </summary>
                public Int32 m_Format_st { get { return BitConverter.ToInt32(this.Nk_Mem, 0x00); } }

                /// <summary>
                /// 0x04-0x13: a state, a command and two unit states.
                /// </summary>
                public Int32 m_TempFs_St { get { return BitConverter.ToInt32(this.Nk_Mem, 0x04); } }
                public Int32 m_TempFs_Cmd { get { return BitConverter.ToInt32(this.Nk_Mem, 0x08); } }
                public Int32 m_Fs1_st { get { return BitConverter.ToInt32(this.Nk_Mem, 0x0C); } }
                public Int32 m_Fs2_st { get { return BitConverter.ToInt32(this.Nk_Mem, 0x10); } }

                /// <summary>
                /// 0x14-0x23, the same four-integer shape as the group before.
                /// </summary>
                public Int32 m_TempZwd_St { get { return BitConverter.ToInt32(this.Nk_Mem, 0x14); } }
                public Int32 m_TempZwd_Cmd { get { return BitConverter.ToInt32(this.Nk_Mem, 0x18); } }
                public Int32 m_Zwd1_st { get { return BitConverter.ToInt32(this.Nk_Mem, 0x1C); } }
                public Int32 m_Zwd2_st { get { return BitConverter.ToInt32(this.Nk_Mem, 0x20); } }

                /// <summary>
                /// 0x24-0x3B. This group has a count at 0x2C before its three unit states, which
                /// makes it five integers long.
                /// </summary>
                public Int32 m_Temp3den_St { get { return BitConverter.ToInt32(this.Nk_Mem, 0x24); } }
                public Int32 m_Temp3den_Cmd { get { return BitConverter.ToInt32(this.Nk_Mem, 0x28); } }
                public Int32 m_Temp3den_nub { get { return BitConverter.ToInt32(this.Nk_Mem, 0x2C); } }
                public Int32 m_3den1_st { get { return BitConverter.ToInt32(this.Nk_Mem, 0x30); } }
                public Int32 m_3den2_st { get { return BitConverter.ToInt32(this.Nk_Mem, 0x34); } }
                public Int32 m_3den3_st { get { return BitConverter.ToInt32(this.Nk_Mem, 0x38); } }
            }
        }

        /// <summary>
        /// PCR分装模块表 T=PCR模式下
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct PCRFZB_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public FZB_Data Data;

            /// <summary>
            /// Forwards to the FZB_Data declared inside this struct. That is a different type from
            /// FZB_NK.FZB_Data, with a different layout, even though both share the name.
            /// </summary>
            public bool m_Run_PCRFZB_CT_OK { get { return this.Data.m_Run_PCRFZB_CT_OK; } }


            public Int32 m_PCRFZB_Door_OPEN { get { return this.Data.m_PCRFZB_Door_OPEN; } }
            public Int32 m_PCRFZB_TIP_FULL { get { return this.Data.m_PCRFZB_TIP_FULL; } }
            public Int32 m_PCRFZB_He_Ready { get { return this.Data.m_PCRFZB_He_Ready; } }

            public Int32 m_PCRFZB_Drawer_STAT { get { return this.Data.m_PCRFZB_Drawer_STAT; } }
            public Int32 m_PCRFZB_X_STAT { get { return this.Data.m_PCRFZB_X_STAT; } }


            public Int32 m_PCRFZB_Drawer_HGLW { get { return this.Data.m_PCRFZB_Drawer_HGLW; } }
            public Int32 m_PCRFZB_X_HGLW { get { return this.Data.m_PCRFZB_X_HGLW; } }
            public Int32 m_PCRFZB_WT_Result { get { return this.Data.m_PCRFZB_WT_Result; } }

            /// <summary>
            /// Doubles at 33 and 41.
            /// </summary>
            public double m_PCRFZB_Drawer_Zero_retValue { get { return this.Data.m_PCRFZB_Drawer_Zero_retValue; } }
            public double m_PCRFZB_X_Zero_retValue { get { return this.Data.m_PCRFZB_X_Zero_retValue; } }

            public Int32 m_PCRFZB_SOS_Stop_Stat { get { return this.Data.m_PCRFZB_SOS_Stop_Stat; } }
            public Int32 m_PCRFZB_Clj_Format_Stat { get { return this.Data.m_PCRFZB_Clj_Format_Stat; } }
            public Int32 m_PCRFZB_Clj_Move_Stat { get { return this.Data.m_PCRFZB_Clj_Move_Stat; } }

            /// <summary>
            /// Raw single bytes at 61 and 62.
            /// </summary>
            public byte m_PCRFZB_Drawer_ELE_Zero { get { return this.Data.m_PCRFZB_Drawer_ELE_Zero; } }
            public byte m_PCRFZB_X_ELE_Zero { get { return this.Data.m_PCRFZB_X_ELE_Zero; } }


            /// <summary>
            /// 核酸提取空闲
            /// </summary>
            public double m_PCRFZB_Drawer_BLC { get { return this.Data.m_PCRFZB_Drawer_BLC; } }
            public double m_PCRFZB_X_BLC { get { return this.Data.m_PCRFZB_X_BLC; } }
            public byte m_PCRFZB_Drawer_Sport_Moment { get { return this.Data.m_PCRFZB_Drawer_Sport_Moment; } }
            public byte m_PCRFZB_Drawer_Hold_Moment { get { return this.Data.m_PCRFZB_Drawer_Hold_Moment; } }
            public byte m_PCRFZB_X_Sport_Moment { get { return this.Data.m_PCRFZB_X_Sport_Moment; } }
            public byte m_PCRFZB_X_Hold_Moment { get { return this.Data.m_PCRFZB_X_Hold_Moment; } }
            /// <summary>
            /// An unsigned 16-bit value at 83-84, followed by a byte at 85.
            /// </summary>
            public UInt16 m_ML { get { return this.Data.m_ML; } }
            public byte m_L { get { return this.Data.m_L; } }
            /// <summary>
            /// The length depends on a constant defined in MAgreement_AS203.AS203_SYS_; see
            /// FZB_Data.m_MemA.
            /// </summary>
            public byte[] m_MemA { get { return this.Data.m_MemA; } }

            /// <summary>
            /// 创建长度为256的byte
            /// </summary>
            /// <param name="nk_Mem">内存体</param>
            /// <param name="m_startidx">起始地址</param>
            /// <param name="m_newbytesnub">长度</param>
            /// <returns></returns>
            public static byte[] Creat_bytes(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
            {
                // Static, so FZB_Data.m_MemA can call it as PCRFZB_NK.Creat_bytes. There is no
                // bounds or null check.
                byte[] _Mem = new byte[m_newbytesnub];

                for (int i = 0; i < m_newbytesnub; i++) _Mem[i] = nk_Mem[m_startidx + i];

                return _Mem;
            }

            /// <summary>
            /// PCR分装模块表 T=PCR模式下
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct FZB_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// A byte-0 flag, then 4-byte integers at 1, 5, 9, 13, 17, 21, 25 and 29.
                /// </summary>
                public bool m_Run_PCRFZB_CT_OK { get { return this.Nk_Mem[0] == 0 ? false : true; } }

                public Int32 m_PCRFZB_Door_OPEN { get { return BitConverter.ToInt32(this.Nk_Mem, 1); } }
                public Int32 m_PCRFZB_TIP_FULL { get { return BitConverter.ToInt32(this.Nk_Mem, 5); } }
                public Int32 m_PCRFZB_He_Ready { get { return BitConverter.ToInt32(this.Nk_Mem, 9); } }

                public Int32 m_PCRFZB_Drawer_STAT { get { return BitConverter.ToInt32(this.Nk_Mem, 13); } }
                public Int32 m_PCRFZB_X_STAT { get { return BitConverter.ToInt32(this.Nk_Mem, 17); } }

                public Int32 m_PCRFZB_Drawer_HGLW { get { return BitConverter.ToInt32(this.Nk_Mem, 21); } }
                public Int32 m_PCRFZB_X_HGLW { get { return BitConverter.ToInt32(this.Nk_Mem, 25); } }
                public Int32 m_PCRFZB_WT_Result { get { return BitConverter.ToInt32(this.Nk_Mem, 29); } }

                /// <summary>
                /// Two doubles at 33-40 and 41-48; the integers after them start again at 49.
                /// </summary>
                public double m_PCRFZB_Drawer_Zero_retValue { get { return BitConverter.ToDouble(this.Nk_Mem, 33); } }
                public double m_PCRFZB_X_Zero_retValue { get { return BitConverter.ToDouble(this.Nk_Mem, 41); } }


                public Int32 m_PCRFZB_SOS_Stop_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 49); } }
                public Int32 m_PCRFZB_Clj_Format_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 53); } }
                public Int32 m_PCRFZB_Clj_Move_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 57); } }

                /// <summary>
                /// Bytes 61 and 62 are raw. The doubles after them begin at 63 and 71.
                /// </summary>
                public byte m_PCRFZB_Drawer_ELE_Zero { get { return this.Nk_Mem[61]; } }
                public byte m_PCRFZB_X_ELE_Zero { get { return this.Nk_Mem[62]; } }

                /// <summary>
                /// 核酸提取空闲
                /// </summary>
                public double m_PCRFZB_Drawer_BLC { get { return BitConverter.ToDouble(this.Nk_Mem, 63); } }
                public double m_PCRFZB_X_BLC { get { return BitConverter.ToDouble(this.Nk_Mem, 71); } }
                /// <summary>
                /// Four raw bytes, 79-82.
                /// </summary>
                public byte m_PCRFZB_Drawer_Sport_Moment { get { return this.Nk_Mem[79]; } }
                public byte m_PCRFZB_Drawer_Hold_Moment { get { return this.Nk_Mem[80]; } }
                public byte m_PCRFZB_X_Sport_Moment { get { return this.Nk_Mem[81]; } }
                public byte m_PCRFZB_X_Hold_Moment { get { return this.Nk_Mem[82]; } }

                /// <summary>
                /// Two bytes at 83-84, read in machine byte order.
                /// </summary>
                public UInt16 m_ML { get { return BitConverter.ToUInt16(this.Nk_Mem, 83); } }
                public byte m_L { get { return this.Nk_Mem[85]; } }
                /// <summary>
                /// Copies E2P_MEM_FZB_SIZE * 20 bytes starting at 86, so the buffer must be at
                /// least 86 plus that product long. Changing the constant changes the required
                /// buffer length and the size of the returned array.
                /// </summary>
                public byte[] m_MemA { get { return PCRFZB_NK.Creat_bytes(this.Nk_Mem, 86, MAgreement_AS203.AS203_SYS_.E2P_MEM_FZB_SIZE * 20); } }


            }
        }

        /// <summary>
        /// PCR读光模块表 
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct PCR16DEV_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public PCR16DEV_Data Data;

            /// <summary>
            /// Forwards to PCR16DEV_Data. The two Int32[] properties return 64-element copies.
            /// </summary>
            public Int32 Pcr16dev_test_OK { get { return this.Data.Pcr16dev_test_OK; } } //测试开关 0关 1恢复系统值 2进行测试

            public Int32 Pcr16dev_ReRead_TestData_OK { get { return this.Data.Pcr16dev_ReRead_TestData_OK; } }  //重置恢复0 测试中1 恢复状态2
           
            public Int32 Pcr16dev_JZ_OK { get { return this.Data.Pcr16dev_JZ_OK; } } //校准开关 0关 1打开
            public Int32 Pcr16dev_JZ_Title_IDX { get { return this.Data.Pcr16dev_JZ_Title_IDX; } } //校准版本 
            /// <summary>
            /// Bytes 16-19.
            /// </summary>
            public Int32 Pcr16dev_JZ_PARA { get { return this.Data.Pcr16dev_JZ_PARA; } } //校准版本 

            public Int32 Pcr16dev_Get_Dark_OK { get { return this.Data.Pcr16dev_Get_Dark_OK; } } //采样信号 0 1强光 2弱光     
            /// <summary>
            /// Each access copies all 64 values, so read once into a local before indexing in a
            /// loop.
            /// </summary>
            public Int32[] Pcr16dev_Data { get { return this.Data.Pcr16dev_Data; } } //光信号数据存放 只读（标准PCR光通道）
            public Int32[] Pcr16dev_Dark_Data { get { return this.Data.Pcr16dev_Dark_Data; } } //光信号数据存放 只读   rGB通道

            /// <summary>
            /// PCR读光模块表 
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct PCR16DEV_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// The header is six 4-byte integers at 0, 4, 8, 12, 16 and 20; the signal tables
                /// start at 24.
                /// </summary>
                public Int32 Pcr16dev_test_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 0); } } //测试开关 0关 1恢复系统值 2进行测试

                public Int32 Pcr16dev_ReRead_TestData_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 4); } }  //重置恢复0 测试中1 恢复状态2

                public Int32 Pcr16dev_JZ_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 8); } } //校准开关 0关 1打开
                public Int32 Pcr16dev_JZ_Title_IDX { get { return BitConverter.ToInt32(this.Nk_Mem, 12); } } //校准版本 

                public Int32 Pcr16dev_JZ_PARA { get { return BitConverter.ToInt32(this.Nk_Mem, 16); } } //质检 
                public Int32 Pcr16dev_Get_Dark_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 20); } } //采样信号 0 1强光 2弱光
                /// <summary>
                /// 64 values of 4 bytes from 24, covering bytes 24-279.
                /// </summary>
                public Int32[] Pcr16dev_Data { get { return Creat_int32s(this.Nk_Mem, 24, 64) /*64*4*/; } } //光信号数据存放 只读  标准PCR通道
                /// <summary>
                /// Starts at 24 + 64*4 = 280 and covers 280-535, so the buffer needs 536 bytes.
                /// </summary>
                public Int32[] Pcr16dev_Dark_Data { get { return Creat_int32s(this.Nk_Mem, 24 + 64 * 4, 64) /*64*4*/; } } //光信号数据存放 只读   rGB通道

                /// <summary>
                /// 创建长度为256的byte
                /// </summary>
                /// <param name="nk_mem">内存体</param>
                /// <param name="m_startidx">起始地址</param>
                /// <param name="m_newint32nub">长度</param>
                /// <returns></returns>
                public static Int32[] Creat_int32s(byte[] nk_mem, int m_startidx, int m_newint32nub)
                {
                    // Always allocates m_newint32nub zeros first. With a null buffer those zeros
                    // are returned, so a missing buffer reads as all-zero signals instead of
                    // throwing. The scalar header getters above still throw on null.
                    Int32[] m_IntX = new Int32[m_newint32nub];

                    if (nk_mem == null) return m_IntX;
                    else
                    {
                        // Element i is read from m_startidx + i*4. For the dark table, element 10
                        // comes from 280 + 40 = 320.
                        for (int i = 0; i < m_newint32nub; i++) m_IntX[i] = BitConverter.ToInt32(nk_mem, i * 4 + m_startidx);

                        return m_IntX;
                    }
                }
            }
        }

        /// <summary>
        /// PCR温度分装模块表 
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct PcrFWKB_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public PcrFWKB_Data Data;

            /// <summary>
            /// Five calibration doubles at 0, 8, 16, 24 and 32, forwarded from PcrFWKB_Data.
            /// </summary>
            public double m_PcrFWkb_Module1_JZ1_WDValue { get { return this.Data.m_PcrFWkb_Module1_JZ1_WDValue; } }
            public double m_PcrFWkb_Module1_JZ2_WDValue { get { return this.Data.m_PcrFWkb_Module1_JZ2_WDValue; } }
            public double m_PcrFWkb_Module1_JZ3_WDValue { get { return this.Data.m_PcrFWkb_Module1_JZ3_WDValue; } }
            public double m_PcrFWkb_Module1_JZ4_WDValue { get { return this.Data.m_PcrFWkb_Module1_JZ4_WDValue; } }
            public double m_PcrFWkb_Module1_JZ5_WDValue { get { return this.Data.m_PcrFWkb_Module1_JZ5_WDValue; } }

            //使能ATU PCR模块温度校准
            public Int32[] m_PcrFWkb_Aux_TD1_vol { get { return this.Data.m_PcrFWkb_Aux_TD1_vol; } }
            /// <summary>
            /// Each of the nine five-value integer tables is a new array on every access.
            /// </summary>
            public Int32[] m_PcrFWkb_Aux_TD2_vol { get { return this.Data.m_PcrFWkb_Aux_TD2_vol; } }
            public Int32[] m_PcrFWkb_Aux_TD3_vol { get { return this.Data.m_PcrFWkb_Aux_TD3_vol; } }
            public Int32[] m_PcrFWkb_Aux_TD4_vol { get { return this.Data.m_PcrFWkb_Aux_TD4_vol; } }
            public Int32[] m_PcrFWkb_Aux_TD5_vol { get { return this.Data.m_PcrFWkb_Aux_TD5_vol; } }
            public Int32[] m_PcrFWkb_Aux_TD6_vol { get { return this.Data.m_PcrFWkb_Aux_TD6_vol; } }
            public Int32[] m_PcrFWkb_Aux_TD7_vol { get { return this.Data.m_PcrFWkb_Aux_TD7_vol; } }
            public Int32[] m_PcrFWkb_Aux_TD8_vol { get { return this.Data.m_PcrFWkb_Aux_TD8_vol; } }
            public Int32[] m_PcrFWkb_Aux_1_8_JZ_WDValue { get { return this.Data.m_PcrFWkb_Aux_1_8_JZ_WDValue; } }
            /// <summary>
            /// Single integer at 220.
            /// </summary>
            public Int32 m_PcrFWkb_Aux_Current_Fixed1_5 { get { return this.Data.m_PcrFWkb_Aux_Current_Fixed1_5; } }//锁定小电流使用的数字
            public double PcrFWkb_Module1_Temp { get { return this.Data.PcrFWkb_Module1_Temp; } }
            public double PcrFWkb_Hotcover_Temp { get { return this.Data.PcrFWkb_Hotcover_Temp; } }
            public double PcrFWkb_CoolingFIG_Temp { get { return this.Data.PcrFWkb_CoolingFIG_Temp; } }

            //状态
            public Int32 PcrFWkb_Round_Stat { get { return this.Data.PcrFWkb_Round_Stat; } }
            /// <summary>
            /// State integers at 248, 252 and 256.
            /// </summary>
            public Int32 PcrFWkb_Dissolving_Stat { get { return this.Data.PcrFWkb_Dissolving_Stat; } }
            public Int32 PcrFWkb_TempOK_Stat { get { return this.Data.PcrFWkb_TempOK_Stat; } }

            /// <summary>
            /// 创建长度为256的byte
            /// </summary>
            /// <param name="nk_mem">内存体</param>
            /// <param name="m_startidx">起始地址</param>
            /// <param name="m_newint32nub">长度</param>
            /// <returns></returns>
            public static Int32[] Creat_int32s(byte[] nk_mem, int m_startidx, int m_newint32nub)
            {
                // Static, so PcrFWKB_Data can call it as PcrFWKB_NK.Creat_int32s. With a null
                // buffer it returns a zero-filled array instead of throwing.
                Int32[] m_IntX = new Int32[m_newint32nub];

                if (nk_mem == null) return m_IntX;
                else
                {
                    // Value i comes from m_startidx + i*4, in machine byte order.
                    for (int i = 0; i < m_newint32nub; i++) m_IntX[i] = BitConverter.ToInt32(nk_mem, i * 4 + m_startidx);

                    return m_IntX;
                }
            }

            /// <summary>
            /// PCR温度分装模块表 
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct PcrFWKB_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                //校正模块温度值
                public double m_PcrFWkb_Module1_JZ1_WDValue { get { return BitConverter.ToDouble(this.Nk_Mem, 0); } }
                /// <summary>
                /// The five doubles occupy bytes 0-39.
                /// </summary>
                public double m_PcrFWkb_Module1_JZ2_WDValue { get { return BitConverter.ToDouble(this.Nk_Mem, 8); } }
                public double m_PcrFWkb_Module1_JZ3_WDValue { get { return BitConverter.ToDouble(this.Nk_Mem, 16); } }
                public double m_PcrFWkb_Module1_JZ4_WDValue { get { return BitConverter.ToDouble(this.Nk_Mem, 24); } }
                public double m_PcrFWkb_Module1_JZ5_WDValue { get { return BitConverter.ToDouble(this.Nk_Mem, 32); } }

                //使能ATU PCR模块温度校准
                public Int32[] m_PcrFWkb_Aux_TD1_vol { get { return PcrFWKB_NK.Creat_int32s(this.Nk_Mem, 40, 5); } }
                /// <summary>
                /// Tables of five 4-byte integers, 20 bytes each, placed 20 bytes apart. TD1 is at
                /// 40, TD2 at 60, and so on up to TD8 at 180, with the calibration table at
                /// 200-219. For TD4, element 2 is read at 100 + 8 = 108.
                /// </summary>
                public Int32[] m_PcrFWkb_Aux_TD2_vol { get { return PcrFWKB_NK.Creat_int32s(this.Nk_Mem, 60, 5); } }
                public Int32[] m_PcrFWkb_Aux_TD3_vol { get { return PcrFWKB_NK.Creat_int32s(this.Nk_Mem, 80, 5); } }
                public Int32[] m_PcrFWkb_Aux_TD4_vol { get { return PcrFWKB_NK.Creat_int32s(this.Nk_Mem, 100, 5); } }
                public Int32[] m_PcrFWkb_Aux_TD5_vol { get { return PcrFWKB_NK.Creat_int32s(this.Nk_Mem, 120, 5); } }
                public Int32[] m_PcrFWkb_Aux_TD6_vol { get { return PcrFWKB_NK.Creat_int32s(this.Nk_Mem, 140, 5); } }
                public Int32[] m_PcrFWkb_Aux_TD7_vol { get { return PcrFWKB_NK.Creat_int32s(this.Nk_Mem, 160, 5); } }
                public Int32[] m_PcrFWkb_Aux_TD8_vol { get { return PcrFWKB_NK.Creat_int32s(this.Nk_Mem, 180, 5); } }
                public Int32[] m_PcrFWkb_Aux_1_8_JZ_WDValue { get { return PcrFWKB_NK.Creat_int32s(this.Nk_Mem, 200, 5); } }
                /// <summary>
                /// Unlike the array properties, the scalar getters call BitConverter directly. A
                /// null buffer throws here even though the tables would return zeros.
                /// </summary>
                public Int32 m_PcrFWkb_Aux_Current_Fixed1_5 { get { return BitConverter.ToInt32(this.Nk_Mem, 220); } }//锁定小电流使用的数字
                /// <summary>
                /// Three doubles at 224, 232 and 240.
                /// </summary>
                public double PcrFWkb_Module1_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 224); } }
                public double PcrFWkb_Hotcover_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 232); } }
                public double PcrFWkb_CoolingFIG_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 240); /* 散热器温度*/} }

                //状态
                public Int32 PcrFWkb_Round_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 248); } }
                public Int32 PcrFWkb_Dissolving_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 252); } }
                /// <summary>
                /// Bytes 256-259 are the last ones read, so the buffer must be 260 bytes.
                /// </summary>
                public Int32 PcrFWkb_TempOK_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 256); } }

            }
        }


        /// <summary>
        /// 正负压打靶光强数据表
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct New_QY_Check
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public YYQ_QY_Data Data;

            /// <summary>
            /// Forwards to YYQ_QY_Data. The two Int32[] properties hold two values each.
            /// </summary>
            public Int32 Read_Result { get { return this.Data.Read_Result; } } //默认为0060.打艺结果，能自定义增加到100，具体内容参看相关手册
            public Int32 Readye_QY { get { return this.Data.Readye_QY; } } //启动打靶
            public Int32 XF_QY_OK { get { return this.Data.XF_QY_OK; } } //采集光强完成校验
            public Int32 QYZ_Nub { get { return this.Data.QYZ_Nub; } } //校验的分值
            /// <summary>
            /// Two integers from bytes 16-23, as a new array on each read.
            /// </summary>
            public Int32[] QYZ_DATA1 { get { return Data.QYZ_DATA1; } } //记录两次采集靶的光电等级1A 20dB
            public Int32[] QYZ_DATA2 { get { return Data.QYZ_DATA2; } } //记录两次采集靶的光电等级2B 20dB
            /// <summary>
            /// Bytes 32-35 of this table.
            /// </summary>
            public Int32 m_MemcheckOK { get { return this.Data.m_MemcheckOK; } }


            /// <summary>
            /// 创建长度为256的byte
            /// </summary>
            /// <param name="nk_mem">内存体</param>
            /// <param name="m_startidx">起始地址</param>
            /// <param name="m_newint32nub">长度</param>
            /// <returns></returns>
            public static Int32[] Creat_int32s(byte[] nk_mem, int m_startidx, int m_newint32nub)
            {
                // Returns a zero-filled array on a null buffer instead of throwing.
                Int32[] m_IntX = new Int32[m_newint32nub];

                if (nk_mem == null) return m_IntX;
                else
                {
                    for (int i = 0; i < m_newint32nub; i++) m_IntX[i] = BitConverter.ToInt32(nk_mem, i * 4 + m_startidx);

                    return m_IntX;
                }
            }

            /// <summary>
            /// 映射基类
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct YYQ_QY_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// Four integers at 0, 4, 8 and 12 come before the two 2-value tables.
                /// </summary>
                public Int32 Read_Result { get { return BitConverter.ToInt32(this.Nk_Mem, 0); } }
                public Int32 Readye_QY{ get { return BitConverter.ToInt32(this.Nk_Mem, 4); } }
                public Int32 XF_QY_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 8); } }
                public Int32 QYZ_Nub { get { return BitConverter.ToInt32(this.Nk_Mem, 12); } }
                /// <summary>
                /// DATA1 reads bytes 16-23 and DATA2 reads 24-31; each is two 4-byte integers.
                /// </summary>
                public Int32[] QYZ_DATA1 { get { return Creat_int32s(this.Nk_Mem, 16, 2); } }
                public Int32[] QYZ_DATA2 { get { return Creat_int32s(this.Nk_Mem, 24, 2); } }
                /// <summary>
                /// Bytes 32-35, so the table needs 36 bytes. The scalar getters here throw on a
                /// null buffer, even though the array getters would return zeros.
                /// </summary>
                public Int32 m_MemcheckOK { get { return BitConverter.ToInt32(this.Nk_Mem, 32); } }
            }
        }

        /// <summary>
        /// 混匀模块表
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct HSB_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public HSB_Data Data;

            /// <summary>
            /// Forwards to HSB_Data. MemLoc is a signed 16-bit value and Run_Stat a 4-byte integer;
            /// the rest are single bytes or unsigned 16-bit values.
            /// </summary>
            public short MemLoc { get { return this.Data.MemLoc; } }
            public byte Len { get { return this.Data.Len; } }
            public byte Check_OK { get { return this.Data.Check_OK; } } //校验结果
            public byte HGLW_OK { get { return this.Data.HGLW_OK; } } //红外光结果 170
            public byte YDDJZKW_OK { get { return this.Data.YDDJZKW_OK; } } //移动到加载口位
            public byte XCJZKZ_OK { get { return this.Data.XCJZKZ_OK; } } //旋除加载口子异常
            public byte Stop_OK { get { return this.Data.Stop_OK; } } //急停到锁口异常
            /// <summary>
            /// Values outside the listed states pass through unchanged.
            /// </summary>
            public int Run_Stat { get { return this.Data.Run_Stat; } } //启动后变化0(等待启机),1(校验),2(HH),3(XC),5(归零程序)
            /// <summary>
            /// Three unsigned 16-bit values. The ranges in these comments are not checked when
            /// decoding.
            /// </summary>
            public UInt16 Hsb_yd_SPDJ { get { return this.Data.Hsb_yd_SPDJ; } } // 0 速度等级  范围0-2000 生产订制
            public UInt16 Hsb_yd_CBTDJ { get { return this.Data.Hsb_yd_CBTDJ; } } // 1 采样杯张开位置  155-200
            public UInt16 Hsb_yd_CBDJ { get { return this.Data.Hsb_yd_CBDJ; } } // 2 采样位置 65-317
            public byte Hsb_yd_KW { get { return this.Data.Hsb_yd_KW; } } // 采杯的最大偏移  136-177 5

            /// <summary>
            /// 映射数据
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct HSB_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// Bytes 0-1, signed. Len follows at 2 and five status bytes at 3-7.
                /// </summary>
                public short MemLoc { get { return BitConverter.ToInt16(this.Nk_Mem, 0); } }
                public byte Len { get { return this.Nk_Mem[2]; } }
                public byte Check_OK { get { return this.Nk_Mem[3]; } } //校验结果
                public byte HGLW_OK { get { return this.Nk_Mem[4]; } } //红外光结果 170
                public byte YDDJZKW_OK { get { return this.Nk_Mem[5]; } } //移动到加载口位
                public byte XCJZKZ_OK { get { return this.Nk_Mem[6]; } } //旋除加载口子异常
                public byte Stop_OK { get { return this.Nk_Mem[7]; } } //急停到锁口异常
                /// <summary>
                /// Bytes 8-11.
                /// </summary>
                public Int32 Run_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 8); } } //启动后变化0(等待启机),1(校验),2(HH),3(XC),5(归零程序)
                /// <summary>
                /// Unsigned 16-bit values at 12, 14 and 16. The byte at 18 is the last field, so
                /// the table needs 19 bytes.
                /// </summary>
                public UInt16 Hsb_yd_SPDJ { get { return BitConverter.ToUInt16(this.Nk_Mem, 12); } } // 0 速度等级  范围0-2000 生产订制
                public UInt16 Hsb_yd_CBTDJ { get { return BitConverter.ToUInt16(this.Nk_Mem, 14); } } // 1 采样杯张开位置  155-200
                public UInt16 Hsb_yd_CBDJ { get { return BitConverter.ToUInt16(this.Nk_Mem, 16); } } // 2 采样位置 65-317
                public byte Hsb_yd_KW { get { return this.Nk_Mem[18]; } } // 采杯的最大偏移  136-177 5
            }

        }

        /// <summary>
        /// 混匀模块表2  为下位机模块获取当前模块固化的实验参数（产品级工艺保存，不受实验方法改变而需重新下设实验参数）
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct HSB_NK2
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public HSB_Data2 Data;

            /// <summary>
            /// Forwards to HSB_Data2. Single-byte fields come back as raw bytes, two-byte fields as
            /// unsigned 16-bit values, and the doubles and error number as their types show.
            /// </summary>
            public byte Hsb_Type_value { get { return this.Data.Hsb_Type_value; } } //校验结果
            public byte Hsb_Strue { get { return this.Data.Hsb_Strue; } } //红外光结果 170
            public byte Hsb_OEM { get { return this.Data.Hsb_OEM; } } //移动到加载口位
            //第一步混合
            public byte Step1_K_nub { get { return this.Data.Step1_K_nub; } } //混合次数
            /// <summary>
            /// Two bytes at 4-5.
            /// </summary>
            public UInt16 Step1_High { get { return this.Data.Step1_High; } } //上下位置不宜过深
            /////第二步13456，78910高速混合
            public UInt16 Step2_times { get { return this.Data.Step2_times; } } //组数
            public byte Step2_speed { get { return this.Data.Step2_speed; } } //每组转速
            public byte Step2_Hh_cl { get { return this.Data.Step2_Hh_cl; } } //组内间隔
            public byte Step2_Hh_loc { get { return this.Data.Step2_Hh_loc; } } //高速混合展开位置
            ////第三步13456，78910大幅扰动   //80-200之间     85不推荐（非常剧烈)
            public byte Step3_XcDS { get { return this.Data.Step3_XcDS; } } //组数
            /// <summary>
            /// Two unsigned 16-bit values at 12 and 14.
            /// </summary>
            public UInt16 Step3_one_Xctimes { get { return this.Data.Step3_one_Xctimes; } } //单次旋除时间5S-1秒|1分钟
            public UInt16 Step3_Ym_Xctimes { get { return this.Data.Step3_Ym_Xctimes; } } //摇匀时间3-30
            public byte Step3_Round_nub { get { return this.Data.Step3_Round_nub; } } //旋除圈数
            /////第4步13456，78910
            public byte Step4_XcSpeed { get { return this.Data.Step4_XcSpeed; } } // 第4步旋圈速度
            public byte Step4_XcLoc { get { return this.Data.Step4_XcLoc; } } //旋圈的偏离调整位置41-100
            public byte Step4_LgLoc { get { return this.Data.Step4_LgLoc; } } //  旋出的偏离位置41-100mm
            public UInt16 Step4_Lg_times { get { return this.Data.Step4_Lg_times; } } //最终旋出时间

            public byte Step_SetOK { get { return this.Data.Step_SetOK; } } //每一步设置成功
            /// <summary>
            /// Two bytes at 23-24, read at an odd offset without alignment.
            /// </summary>
            public UInt16 Step_CRC_H { get { return this.Data.Step_CRC_H; } } //校验参数设置版本

            ////实际运行状态参数
            public byte RunTime_Stat { get { return this.Data.RunTime_Stat; } } //total时间运行秒
            /// <summary>
            /// Nine raw bytes at 25-33 cover the run-state fields from RunTime_Stat to RunLg_Stat.
            /// </summary>
            public byte RunHh_Kw { get { return this.Data.RunHh_Kw; } } //混旋开位置mm
            public byte RunHh_Stat { get { return this.Data.RunHh_Stat; } } //混旋归零位置mm
            public byte RunXc_Kw { get { return this.Data.RunXc_Kw; } } //旋除开位置mm
            public byte RunXc_Stat { get { return this.Data.RunXc_Stat; } } //旋除归零位置mm
            public byte RunXc_DS { get { return this.Data.RunXc_DS; } } //旋除的速度
            public byte RunXc_Round { get { return this.Data.RunXc_Round; } } //旋除的速度
            public byte RunLg_Kw { get { return this.Data.RunLg_Kw; } } //离开开位置mm
            public byte RunLg_Stat { get { return this.Data.RunLg_Stat; } } //离开归零位置mm

            //运行错误情况记录，可以反查
            public UInt32 Error_Nub { get { return this.Data.Error_Nub; } }

            ////混合参数
            public byte Hsb_hcjj_K_nub { get { return this.Data.Hsb_hcjj_K_nub; } } //次数  第一步k_nub
            /// <summary>
            /// Doubles at 39-46 and 47-54.
            /// </summary>
            public double Hsb_sphhjl5ml_value { get { return this.Data.Hsb_sphhjl5ml_value; } } //做50ml离心时候的漴液体积
            public double Hsb_sphhjl10ml_value { get { return this.Data.Hsb_sphhjl10ml_value; } } //做10ml离心时候样品杯中溶液不能过少error20
            /// <summary>
            /// Ten unsigned 16-bit values, returned as a new array on each read.
            /// </summary>
            public UInt16[] Hsb_khjl { get { return this.Data.Hsb_khjl; } } //键合计量10组

            public UInt16 Hsb_xc_LLZ { get { return this.Data.Hsb_xc_LLZ; } } //混合计量时候漴液过高
            public UInt16 Hsb_xc_JZZ { get { return this.Data.Hsb_xc_JZZ; } } //旋除还匀低位

            public byte Hsb_ydsd_SPDJ { get { return this.Data.Hsb_ydsd_SPDJ; } } //单位mm/sec
            public byte Hsb_ydsd_CBTDJ { get { return this.Data.Hsb_ydsd_CBTDJ; } }
            public UInt16 Hsb_ydsd_HHPL { get { return this.Data.Hsb_ydsd_HHPL; } } //旋转速度Hh_Pl
            public byte Hsb_ydsd_CBDJ { get { return this.Data.Hsb_ydsd_CBDJ; } } //其他
            public byte Hsb_ydsd_XCSD { get { return this.Data.Hsb_ydsd_XCSD; } } //其他

            ///收变距离是否按照实际计算   0 是 1不是
            public byte Hsb_sb_SP { get { return this.Data.Hsb_sb_SP; } } //其他 只能为0近似变化
            public byte Hsb_sb_CB { get { return this.Data.Hsb_sb_CB; } } //其他 只能为0近似变化
            public byte Hsb_sb_CBT { get { return this.Data.Hsb_sb_CBT; } } //其他 只能为0近似变化

            public byte Hsb_Set_Factroy_OK { get { return this.Data.Hsb_Set_Factroy_OK; } } //设置出厂设置指针
            public byte Hsb_Set_Do_W_R { get { return this.Data.Hsb_Set_Do_W_R; } } //0写入工厂值，1可以修改工厂值

            /// <summary>
            /// Three groups of the same shape follow for three movers, at base offsets 90, 118 and
            /// 146, 28 bytes apart; see HSB_Data2.
            /// </summary>
            public UInt16 Hsb_Sp_MrSD { get { return this.Data.Hsb_Sp_MrSD; } } //推动器默认速度    1800
            public UInt16 Hsb_Sp_MrJSD { get { return this.Data.Hsb_Sp_MrJSD; } } //推动器默认加速度  1000 
            public UInt16 Hsb_Sp_CshSD { get { return this.Data.Hsb_Sp_CshSD; } } //推动器初始化速度  1200
            public UInt16 Hsb_Sp_CshJSD { get { return this.Data.Hsb_Sp_CshJSD; } } //推动器初始化加速度  1000
            /// <summary>
            /// Eight raw bytes, copied out.
            /// </summary>
            public byte[] Hsb_Sp_BLC { get { return this.Data.Hsb_Sp_BLC; } } //推动器补偿
            public UInt16 Hsb_Sp_ZDLC { get { return this.Data.Hsb_Sp_ZDLC; } } //推动器找到位置偏离值
            public byte Hsb_Sp_Yd_KXLJ { get { return this.Data.Hsb_Sp_Yd_KXLJ; } } //推动器托架光电控制
            public byte Hsb_Sp_Yd_SDLJ { get { return this.Data.Hsb_Sp_Yd_SDLJ; } } //推动器托架光电速度
            public byte Hsb_Sp_Yd_YDLJ { get { return this.Data.Hsb_Sp_Yd_YDLJ; } } //推动器托架光电移动
            public byte Hsb_Sp_Csh_KXLJ { get { return this.Data.Hsb_Sp_Csh_KXLJ; } } //推动器初始化
            public byte Hsb_Sp_Csh_SDLJ { get { return this.Data.Hsb_Sp_Csh_SDLJ; } } //推动器初始化速度
            public byte Hsb_Sp_Csh_YDLJ { get { return this.Data.Hsb_Sp_Csh_YDLJ; } } //推动器初始化移动
            public byte Hsb_Sp_Xc_KXLJ { get { return this.Data.Hsb_Sp_Xc_KXLJ; } } //推动器旋除
            public byte Hsb_Sp_Xc_SDLJ { get { return this.Data.Hsb_Sp_Xc_SDLJ; } } //推动器旋除速度
            public byte Hsb_Sp_Xc_YDLJ { get { return this.Data.Hsb_Sp_Xc_YDLJ; } } //推动器旋除移动
            public byte Hsb_Sp_GDKG_ZT { get { return this.Data.Hsb_Sp_GDKG_ZT; } } //推动器固定开关 可动作状态 0

            public UInt16 Hsb_Cb_MrSD { get { return this.Data.Hsb_Cb_MrSD; } } //采样杯默认速度    1800
            public UInt16 Hsb_Cb_MrJSD { get { return this.Data.Hsb_Cb_MrJSD; } } //采样杯默认速加度  1000 
            public UInt16 Hsb_Cb_CshSD { get { return this.Data.Hsb_Cb_CshSD; } } //采样杯初始化速度  1200
            public UInt16 Hsb_Cb_CshJSD { get { return this.Data.Hsb_Cb_CshJSD; } } //采样杯初始化加速度  1000
            public byte[] Hsb_Cb_BLC { get { return this.Data.Hsb_Cb_BLC; } } //采样杯补偿
            public UInt16 Hsb_Cb_ZDLC { get { return this.Data.Hsb_Cb_ZDLC; } } //采样杯找到的偏离
            public byte Hsb_Cb_Yd_KXLJ { get { return this.Data.Hsb_Cb_Yd_KXLJ; } } //采样杯移动的时候开关
            public byte Hsb_Cb_Yd_SDLJ { get { return this.Data.Hsb_Cb_Yd_SDLJ; } } //采样杯移动的时候速度
            public byte Hsb_Cb_Yd_YDLJ { get { return this.Data.Hsb_Cb_Yd_YDLJ; } } //采样杯移动的时候距离
            public byte Hsb_Cb_Csh_KXLJ { get { return this.Data.Hsb_Cb_Csh_KXLJ; } } //采样杯初始化时候开关
            public byte Hsb_Cb_Csh_SDLJ { get { return this.Data.Hsb_Cb_Csh_SDLJ; } } //采样杯初始化时候速度
            public byte Hsb_Cb_Csh_YDLJ { get { return this.Data.Hsb_Cb_Csh_YDLJ; } } //采样杯初始化时候距离
            public byte Hsb_Cb_Xc_KXLJ { get { return this.Data.Hsb_Cb_Xc_KXLJ; } } //采样杯旋除开关
            public byte Hsb_Cb_Xc_SDLJ { get { return this.Data.Hsb_Cb_Xc_SDLJ; } } //采样杯旋除速度
            public byte Hsb_Cb_Xc_YDLJ { get { return this.Data.Hsb_Cb_Xc_YDLJ; } } //采样杯旋除移动
            public byte Hsb_Cb_GDKG_ZT { get { return this.Data.Hsb_Cb_GDKG_ZT; } } //采样杯是否可以移动  0可以移动

            public UInt16 Hsb_Cbt_MrSD { get { return this.Data.Hsb_Cbt_MrSD; } } //采样杯托默认速度    1800
            public UInt16 Hsb_Cbt_MrJSD { get { return this.Data.Hsb_Cbt_MrJSD; } } //采样杯托默认速加度  1000 
            public UInt16 Hsb_Cbt_CshSD { get { return this.Data.Hsb_Cbt_CshSD; } } //采样杯托初始化速度  1200
            public UInt16 Hsb_Cbt_CshJSD { get { return this.Data.Hsb_Cbt_CshJSD; } } //采样杯托初始化加速度  1000
            public byte[] Hsb_Cbt_BLC { get { return this.Data.Hsb_Cbt_BLC; } } //采样杯托补偿
            public UInt16 Hsb_Cbt_ZDLC { get { return this.Data.Hsb_Cbt_ZDLC; } } //采样杯托找到的偏离
            public byte Hsb_Cbt_Yd_KXLJ { get { return this.Data.Hsb_Cbt_Yd_KXLJ; } } //采样杯托移动的时候开关
            public byte Hsb_Cbt_Yd_SDLJ { get { return this.Data.Hsb_Cbt_Yd_SDLJ; } } //采样杯托移动的时候速度
            public byte Hsb_Cbt_Yd_YDLJ { get { return this.Data.Hsb_Cbt_Yd_YDLJ; } } //采样杯托移动的时候距离
            public byte Hsb_Cbt_Csh_KXLJ { get { return this.Data.Hsb_Cbt_Csh_KXLJ; } } //采样杯托初始化时候开关
            public byte Hsb_Cbt_Csh_SDLJ { get { return this.Data.Hsb_Cbt_Csh_SDLJ; } } //采样杯托初始化时候速度
            public byte Hsb_Cbt_Csh_YDLJ { get { return this.Data.Hsb_Cbt_Csh_YDLJ; } } //采样杯托初始化时候距离
            public byte Hsb_Cbt_Xc_KXLJ { get { return this.Data.Hsb_Cbt_Xc_KXLJ; } } //采样杯托旋除开关
            public byte Hsb_Cbt_Xc_SDLJ { get { return this.Data.Hsb_Cbt_Xc_SDLJ; } } //采样杯托旋除速度
            public byte Hsb_Cbt_Xc_YDLJ { get { return this.Data.Hsb_Cbt_Xc_YDLJ; } } //采样杯托旋除移动
            public byte Hsb_Cbt_GDKG_ZT { get { return this.Data.Hsb_Cbt_GDKG_ZT; } } //采样杯托是否可以移动  0可以移动

            /// <summary>
            /// Double at 174-181.
            /// </summary>
            public double Hsb_sphhjl_value { get { return this.Data.Hsb_sphhjl_value; } } //样品混合正位置

            /// <summary>
            /// 创建长度为256的byte
            /// </summary>
            /// <param name="nk_Mem">内存体</param>
            /// <param name="m_startidx">起始地址</param>
            /// <param name="m_newbytesnub">长度</param>
            /// <returns></returns>
            public static byte[] Creat_bytes(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
            {
                // Static copy helper that HSB_Data2 uses for the three 8-byte compensation blocks.
                byte[] _Mem = new byte[m_newbytesnub];

                for (int i = 0; i < m_newbytesnub; i++) _Mem[i] = nk_Mem[m_startidx + i];

                return _Mem;
            }

            /// <summary>
            /// 创建长度为256的byt
            /// </summary>
            /// <param name="nk_mem">内存体</param>
            /// <param name="m_startidx">起始地址</param>
            /// <param name="m_shortnub">长度</param>
            /// <returns></returns>
            public static UInt16[] Creat_ushorts(byte[] nk_mem, int m_startidx, int m_shortnub)
            {
                // Reads m_shortnub unsigned 16-bit values, each two bytes after the one before.
                // Hsb_khjl uses start 55 and count 10, so element 9 is read at 55 + 18 = 73, and
                // the table ends at byte 74.
                ushort[] m_shortX = new ushort[m_shortnub];

                // Throws when a value would run past the buffer. There is no null check, so a null
                // buffer throws ArgumentNullException.
                for (int i = 0; i < m_shortnub; i++) m_shortX[i] = BitConverter.ToUInt16(nk_mem, i * 2 + m_startidx);

                return m_shortX;
            }


            /// <summary>
            /// Packed parameter table. Every offset below is fixed and follows the width of the
            /// field before it, with no gaps up to byte 181.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct HSB_Data2
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// Three raw identification bytes at 0-2.
                /// </summary>
                public byte Hsb_Type_value { get { return this.Nk_Mem[0]; } } //校验结果
                public byte Hsb_Strue { get { return this.Nk_Mem[1]; } } //红外光结果 170
                public byte Hsb_OEM { get { return this.Nk_Mem[2]; } } //移动到加载口位
                //第一步混合
                public byte Step1_K_nub { get { return this.Nk_Mem[3]; } } //混合次数
                /// <summary>
                /// Bytes 4-5, unsigned.
                /// </summary>
                public UInt16 Step1_High { get { return BitConverter.ToUInt16(this.Nk_Mem, 4); } } //上下位置不宜过深
                /////第二步13456，78910高速混合
                public UInt16 Step2_times { get { return BitConverter.ToUInt16(this.Nk_Mem, 6); } } //组数
                /// <summary>
                /// Bytes 8, 9 and 10.
                /// </summary>
                public byte Step2_speed { get { return this.Nk_Mem[8]; } } //每组转速
                public byte Step2_Hh_cl { get { return this.Nk_Mem[9]; } } //组内间隔
                public byte Step2_Hh_loc { get { return this.Nk_Mem[10]; } } //高速混合展开位置
                ////第三步13456，78910大幅扰动   //80-200之间     85不推荐（非常剧烈)
                public byte Step3_XcDS { get { return this.Nk_Mem[11]; } } //组数
                /// <summary>
                /// Two-byte values at 12-13 and 14-15.
                /// </summary>
                public UInt16 Step3_one_Xctimes { get { return BitConverter.ToUInt16(this.Nk_Mem, 12); } } //单次旋除时间5S-1秒|1分钟
                public UInt16 Step3_Ym_Xctimes { get { return BitConverter.ToUInt16(this.Nk_Mem, 14); } } //摇匀时间3-30
                public byte Step3_Round_nub { get { return this.Nk_Mem[16]; } } //旋除圈数
                /////第4步13456，78910
                public byte Step4_XcSpeed { get { return this.Nk_Mem[17]; } } // 第4步旋圈速度
                public byte Step4_XcLoc { get { return this.Nk_Mem[18]; } } //旋圈的偏离调整位置41-100
                public byte Step4_LgLoc { get { return this.Nk_Mem[19]; } } //  旋出的偏离位置41-100mm
                public UInt16 Step4_Lg_times { get { return BitConverter.ToUInt16(this.Nk_Mem, 20); } } //最终旋出时间


                /// <summary>
                /// Byte 22, then a two-byte value at 23-24.
                /// </summary>
                public byte Step_SetOK { get { return this.Nk_Mem[22]; } } //每一步设置成功
                public UInt16 Step_CRC_H { get { return BitConverter.ToUInt16(this.Nk_Mem, 23); } } //校验参数设置版本

                ////实际运行状态参数
                public byte RunTime_Stat { get { return this.Nk_Mem[25]; } } //total时间运行秒
                /// <summary>
                /// Bytes 25-33 are nine raw bytes, counting RunTime_Stat just above.
                /// </summary>
                public byte RunHh_Kw { get { return this.Nk_Mem[26]; } } //混旋开位置mm
                public byte RunHh_Stat { get { return this.Nk_Mem[27]; } } //混旋归零位置mm
                public byte RunXc_Kw { get { return this.Nk_Mem[28]; } } //旋除开位置mm
                public byte RunXc_Stat { get { return this.Nk_Mem[29]; } } //旋除归零位置mm
                public byte RunXc_DS { get { return this.Nk_Mem[30]; } } //旋除的速度
                public byte RunXc_Round { get { return this.Nk_Mem[31]; } } //旋除的速度
                //第4装况啊
                public byte RunLg_Kw { get { return this.Nk_Mem[32]; } } //离开开位置mm
                public byte RunLg_Stat { get { return this.Nk_Mem[33]; } } //离开归零位置mm

                //运行错误情况记录，可以反查
                public UInt32 Error_Nub { get { return BitConverter.ToUInt32(this.Nk_Mem, 34); } }



                ////混合参数
                public byte Hsb_hcjj_K_nub { get { return this.Nk_Mem[38]; } } //次数  第一步k_nub
                /// <summary>
                /// Doubles at 39 and 47, right after the single byte at 38.
                /// </summary>
                public double Hsb_sphhjl5ml_value { get { return BitConverter.ToDouble(this.Nk_Mem, 39); } } //做50ml离心时候的漴液体积
                public double Hsb_sphhjl10ml_value { get { return BitConverter.ToDouble(this.Nk_Mem, 47); } } //做10ml离心时候样品杯中溶液不能过少error20
                /// <summary>
                /// Ten two-byte values from 55 to 74.
                /// </summary>
                public UInt16[] Hsb_khjl { get { return Creat_ushorts(this.Nk_Mem, 55, 10); } } //键合计量10组

                /// <summary>
                /// Bytes 75-76 and 77-78.
                /// </summary>
                public UInt16 Hsb_xc_LLZ { get { return BitConverter.ToUInt16(this.Nk_Mem, 75); } } //混合计量时候漴液过高
                public UInt16 Hsb_xc_JZZ { get { return BitConverter.ToUInt16(this.Nk_Mem, 77); } } //旋除还匀低位

                public byte Hsb_ydsd_SPDJ { get { return this.Nk_Mem[79]; } } //单位mm/sec
                public byte Hsb_ydsd_CBTDJ { get { return this.Nk_Mem[80]; } }
                /// <summary>
                /// Two bytes at 81-82, between single-byte fields.
                /// </summary>
                public UInt16 Hsb_ydsd_HHPL { get { return BitConverter.ToUInt16(this.Nk_Mem, 81); } } //旋转速度Hh_Pl
                public byte Hsb_ydsd_CBDJ { get { return this.Nk_Mem[83]; } } //其他
                public byte Hsb_ydsd_XCSD { get { return this.Nk_Mem[84]; } } //其他

                ///收变距离是否按照实际计算   0 是 1不是
                public byte Hsb_sb_SP { get { return this.Nk_Mem[85]; } } //其他 只能为0近似变化
                /// <summary>
                /// With the field above and the one below, bytes 85-87 are three raw bytes.
                /// </summary>
                public byte Hsb_sb_CB { get { return this.Nk_Mem[86]; } } //其他 只能为0近似变化
                public byte Hsb_sb_CBT { get { return this.Nk_Mem[87]; } } //其他 只能为0近似变化


                //设置出厂值操作  //每一步设置成功

                public byte Hsb_Set_Factroy_OK { get { return this.Nk_Mem[88]; } } //设置出厂设置指针
                /// <summary>
                /// Byte 89, decoded as a raw byte, so values other than the 0 and 1 in its comment
                /// pass through.
                /// </summary>
                public byte Hsb_Set_Do_W_R { get { return this.Nk_Mem[89]; } } //0写入工厂值，1可以修改工厂值

                /// <summary>
                /// The first mover group covers 90-117: four two-byte values at 90-97, eight bytes
                /// at 98-105, a two-byte value at 106-107, then ten single bytes at 108-117.
                /// </summary>
                public UInt16 Hsb_Sp_MrSD { get { return BitConverter.ToUInt16(this.Nk_Mem, 90); } } //推动器默认速度    1800
                public UInt16 Hsb_Sp_MrJSD { get { return BitConverter.ToUInt16(this.Nk_Mem, 92); } } //推动器默认加速度  1000 
                public UInt16 Hsb_Sp_CshSD { get { return BitConverter.ToUInt16(this.Nk_Mem, 94); } } //推动器初始化速度  1200
                public UInt16 Hsb_Sp_CshJSD { get { return BitConverter.ToUInt16(this.Nk_Mem, 96); } } //推动器初始化加速度  1000
                /// <summary>
                /// Bytes 98-105, copied into a new array.
                /// </summary>
                public byte[] Hsb_Sp_BLC { get { return Creat_bytes(this.Nk_Mem, 98, 8); } } //推动器补偿 0xffff 自定义补偿，默认全部为0
                public UInt16 Hsb_Sp_ZDLC { get { return BitConverter.ToUInt16(this.Nk_Mem, 106); } } //推动器找到位置偏离值0 马达驱动精度为1.37um
                public byte Hsb_Sp_Yd_KXLJ { get { return this.Nk_Mem[108]; } } //推动器托架光电控制 默认0 为阻塞式判断，大于0则为非阻塞式判断
                public byte Hsb_Sp_Yd_SDLJ { get { return this.Nk_Mem[109]; } } //推动器托架光电速度
                public byte Hsb_Sp_Yd_YDLJ { get { return this.Nk_Mem[110]; } } //推动器托架光电移动
                public byte Hsb_Sp_Csh_KXLJ { get { return this.Nk_Mem[111]; } } //推动器初始化 默认0 为阻塞式判断，大于0则为非阻塞式判断
                public byte Hsb_Sp_Csh_SDLJ { get { return this.Nk_Mem[112]; } } //推动器初始化速度
                public byte Hsb_Sp_Csh_YDLJ { get { return this.Nk_Mem[113]; } } //推动器初始化移动
                public byte Hsb_Sp_Xc_KXLJ { get { return this.Nk_Mem[114]; } } //推动器旋除 默认0 为阻塞式判断，大于0则为非阻塞式判断
                public byte Hsb_Sp_Xc_SDLJ { get { return this.Nk_Mem[115]; } } //推动器旋除速度
                public byte Hsb_Sp_Xc_YDLJ { get { return this.Nk_Mem[116]; } } //推动器旋除移动
                public byte Hsb_Sp_GDKG_ZT { get { return this.Nk_Mem[117]; } } //推动器固定开关 可动作状态 0


                /// <summary>
                /// The second group repeats the same 28-byte shape at base 118: 118-125, 126-133,
                /// 134-135 and 136-145.
                /// </summary>
                public UInt16 Hsb_Cb_MrSD { get { return BitConverter.ToUInt16(this.Nk_Mem, 118); } } //采样杯默认速度    1800
                public UInt16 Hsb_Cb_MrJSD { get { return BitConverter.ToUInt16(this.Nk_Mem, 120); } } //采样杯默认速加度  1000 
                public UInt16 Hsb_Cb_CshSD { get { return BitConverter.ToUInt16(this.Nk_Mem, 122); } } //采样杯初始化速度  1200
                public UInt16 Hsb_Cb_CshJSD { get { return BitConverter.ToUInt16(this.Nk_Mem, 124); } } //采样杯初始化加速度  1000
                public byte[] Hsb_Cb_BLC { get { return Creat_bytes(this.Nk_Mem, 126, 8); } } //采样杯补偿
                public UInt16 Hsb_Cb_ZDLC { get { return BitConverter.ToUInt16(this.Nk_Mem, 134); } } //采样杯找到的偏离
                public byte Hsb_Cb_Yd_KXLJ { get { return this.Nk_Mem[136]; } } //采样杯移动的时候开关
                public byte Hsb_Cb_Yd_SDLJ { get { return this.Nk_Mem[137]; } } //采样杯移动的时候速度
                public byte Hsb_Cb_Yd_YDLJ { get { return this.Nk_Mem[138]; } } //采样杯移动的时候距离
                public byte Hsb_Cb_Csh_KXLJ { get { return this.Nk_Mem[139]; } } //采样杯初始化时候开关
                public byte Hsb_Cb_Csh_SDLJ { get { return this.Nk_Mem[140]; } } //采样杯初始化时候速度
                public byte Hsb_Cb_Csh_YDLJ { get { return this.Nk_Mem[141]; } } //采样杯初始化时候距离
                public byte Hsb_Cb_Xc_KXLJ { get { return this.Nk_Mem[142]; } } //采样杯旋除开关
                public byte Hsb_Cb_Xc_SDLJ { get { return this.Nk_Mem[143]; } } //采样杯旋除速度
                public byte Hsb_Cb_Xc_YDLJ { get { return this.Nk_Mem[144]; } } //采样杯旋除移动
                public byte Hsb_Cb_GDKG_ZT { get { return this.Nk_Mem[145]; } } ///采样杯是否可以移动  0可以移动


                /// <summary>
                /// The third group uses the same shape at base 146: 146-153, 154-161, 162-163 and
                /// 164-173.
                /// </summary>
                public UInt16 Hsb_Cbt_MrSD { get { return BitConverter.ToUInt16(this.Nk_Mem, 146); } } //采样杯托默认速度    1800
                public UInt16 Hsb_Cbt_MrJSD { get { return BitConverter.ToUInt16(this.Nk_Mem, 148); } } //采样杯托默认速加度  1000 
                public UInt16 Hsb_Cbt_CshSD { get { return BitConverter.ToUInt16(this.Nk_Mem, 150); } } //采样杯托初始化速度  1200
                public UInt16 Hsb_Cbt_CshJSD { get { return BitConverter.ToUInt16(this.Nk_Mem, 152); } } //采样杯托初始化加速度  1000
                public byte[] Hsb_Cbt_BLC { get { return Creat_bytes(this.Nk_Mem, 154, 8); } } //采样杯托补偿
                public UInt16 Hsb_Cbt_ZDLC { get { return BitConverter.ToUInt16(this.Nk_Mem, 162); } } //采样杯托找到的偏离
                public byte Hsb_Cbt_Yd_KXLJ { get { return this.Nk_Mem[164]; } } //采样杯托移动的时候开关
                public byte Hsb_Cbt_Yd_SDLJ { get { return this.Nk_Mem[165]; } } //采样杯托移动的时候速度
                public byte Hsb_Cbt_Yd_YDLJ { get { return this.Nk_Mem[166]; } } //采样杯托移动的时候距离
                public byte Hsb_Cbt_Csh_KXLJ { get { return this.Nk_Mem[167]; } } //采样杯托初始化时候开关
                public byte Hsb_Cbt_Csh_SDLJ { get { return this.Nk_Mem[168]; } } //采样杯托初始化时候速度
                public byte Hsb_Cbt_Csh_YDLJ { get { return this.Nk_Mem[169]; } } //采样杯托初始化时候距离
                public byte Hsb_Cbt_Xc_KXLJ { get { return this.Nk_Mem[170]; } } //采样杯托旋除开关
                public byte Hsb_Cbt_Xc_SDLJ { get { return this.Nk_Mem[171]; } } //采样杯托旋除速度
                public byte Hsb_Cbt_Xc_YDLJ { get { return this.Nk_Mem[172]; } } //采样杯托旋除移动
                public byte Hsb_Cbt_GDKG_ZT { get { return this.Nk_Mem[173]; } } //采样杯托是否可以移动  0可以移动

                /// <summary>
                /// The last field, at 174-181, so the table must hold 182 bytes.
                /// </summary>
                public double Hsb_sphhjl_value { get { return BitConverter.ToDouble(this.Nk_Mem, 174); } } //样品混合正位置

            }

        }

        /// <summary>
        /// TMC第一步固定数据 自组织C0加速 
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct TMCCoolStep
        {


            /// <summary>
            /// 映射数据
            /// </summary>
            public TMCCool_Data Data;

            /// <summary>
            /// Forwards to TMCCool_Data. Its offsets up to byte 50 match the field order of
            /// TMCCoolStep_Struct at the end of this file.
            /// </summary>
            public byte F0_CvON { get { return this.Data.F0_CvON; } } //是否打开超声 1 打开
            public byte F0_ConfV { get { return this.Data.F0_ConfV; } } //是否确认有管子 没管子不让超声
            /// <summary>
            /// Two doubles.
            /// </summary>
            public double F0_Loc1 { get { return this.Data.F0_Loc1; } } //位置搜索引导 加速减速位置
            public double F0_Loc2 { get { return this.Data.F0_Loc2; } } //位置搜索引导 加速减速位置
            public byte F0_Bclj { get { return this.Data.F0_Bclj; } } //是否打开背离监控
            public byte F0_Ydlj { get { return this.Data.F0_Ydlj; } } //是否监控样品量变化

            public byte F1_COOLCONF0 { get { return this.Data.F1_COOLCONF0; } } //空载超声工作量最大
            public byte F1_COOLCONF1 { get { return this.Data.F1_COOLCONF1; } } //量1
            public byte F1_COOLCONF2 { get { return this.Data.F1_COOLCONF2; } } //量12
            public byte F1_COOLCONF3 { get { return this.Data.F1_COOLCONF3; } } //量13


            public byte F1_BCLJ { get { return this.Data.F1_BCLJ; } } //背离监控用到值
            public byte F1_YDLJ { get { return this.Data.F1_YDLJ; } } //样品量监控用到值

            /// <summary>
            /// Raw byte. The combination described in its comment is not decoded here.
            /// </summary>
            public byte F2_TYPE { get { return this.Data.F2_TYPE; } } //0x 类型 空载热量超时+ x1 样品量变化+ X2 延迟X3 降低速度+ x4 降低C0
            /// <summary>
            /// Three 4-byte integers.
            /// </summary>
            public Int32 F2_YDXC { get { return this.Data.F2_YDXC; } } //延迟超声毫秒
            public Int32 F2_YDSD { get { return this.Data.F2_YDSD; } } //延迟升档毫秒
            public Int32 F2_YDJJJSD { get { return this.Data.F2_YDJJJSD; } } //降低升档速度





            /// <summary>
            /// 返回值
            /// </summary>
            public Int32 RET_idx { get { return this.Data.RET_idx; } } //返回checkIDX
            /// <summary>
            /// 返回值
            /// </summary>
            public Int32 RET_OVER { get { return this.Data.RET_OVER; } } //预警停止

            /// <summary>
            /// 返回值
            /// </summary>
            public Int32 RET_PD { get { return this.Data.RET_PD; } } //程序继续
            /// <summary>
            /// 校验状态
            /// </summary>
            public Int32 m_MemcheckOK { get { return this.Data.m_MemcheckOK; } }

            /// <summary>
            /// TMC第一步固定数据 自组织C0加速 
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct TMCCool_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// Bytes 0 and 1, then doubles at 2-9 and 10-17, with no alignment padding.
                /// </summary>
                public byte F0_CvON { get { return this.Nk_Mem[0]; } } //是否打开超声 1 打开
                public byte F0_ConfV { get { return this.Nk_Mem[1]; } } //是否确认有管子 没管子不让超声
                public double F0_Loc1 { get { return BitConverter.ToDouble(this.Nk_Mem, 2); } } //位置搜索引导 加速减速位置
                public double F0_Loc2 { get { return BitConverter.ToDouble(this.Nk_Mem, 10); } } //位置搜索引导 加速减速位置 预留
                /// <summary>
                /// Bytes 18-26 are nine single bytes, ending with F2_TYPE at 26.
                /// </summary>
                public byte F0_Bclj { get { return this.Nk_Mem[18]; } } //是否打开背离监控
                public byte F0_Ydlj { get { return this.Nk_Mem[19]; } } //是否监控样品量变化


                public byte F1_COOLCONF0 { get { return this.Nk_Mem[20]; } } //空载超声工作量最大
                public byte F1_COOLCONF1 { get { return this.Nk_Mem[21]; } } //量1
                public byte F1_COOLCONF2 { get { return this.Nk_Mem[22]; } } //量12
                public byte F1_COOLCONF3 { get { return this.Nk_Mem[23]; } } //量13



                public byte F1_BCLJ { get { return this.Nk_Mem[24]; } } //背离监控用到值
                public byte F1_YDLJ { get { return this.Nk_Mem[25]; } } //样品量监控用到值

                public byte F2_TYPE { get { return this.Nk_Mem[26]; } } //0x 类型 空载热量超时+ x1 样品量变化+ X2 延迟X3 降低速度+ x4 降低C0
                /// <summary>
                /// Integers at 27, 31 and 35. The return integers continue at 39, 43 and 47, and
                /// the check value sits at 51-54, so the table needs 55 bytes.
                /// </summary>
                public Int32 F2_YDXC { get { return BitConverter.ToInt32(this.Nk_Mem, 27); } } //延迟超声毫秒
                public Int32 F2_YDSD { get { return BitConverter.ToInt32(this.Nk_Mem, 31); } } //延迟升档毫秒
                public Int32 F2_YDJJJSD { get { return BitConverter.ToInt32(this.Nk_Mem, 35); } } //降低升档速度

                /// <summary>
                /// 返回值
                /// </summary>
                public Int32 RET_idx { get { return BitConverter.ToInt32(this.Nk_Mem, 39); } } //返回checkIDX
                /// <summary>
                /// 返回值
                /// </summary>
                public Int32 RET_OVER { get { return BitConverter.ToInt32(this.Nk_Mem, 43); } } //预警停止
                /// <summary>
                /// 返回值
                /// </summary>
                public Int32 RET_PD { get { return BitConverter.ToInt32(this.Nk_Mem, 47); } } //程序继续
                /// <summary>
                /// 校验状态
                /// </summary>
                public Int32 m_MemcheckOK { get { return BitConverter.ToInt32(this.Nk_Mem, 51); } }

            }
        }



        /// <summary>
        /// 恒温孵育模块表 WKBAU
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct HSWKBAU_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public HSWKBAU_Data Data;
      
            //手动设置参数区块
            public byte HSWKBAU_SET_JZWD_TD { get { return this.Data.HSWKBAU_SET_JZWD_TD; } } //特定通道校正
            /// <summary>
            /// Forwards to HSWKBAU_Data. HSWKB248_NK below decodes an identical layout.
            /// </summary>
            public byte HSWKBAU_SET_JZ5_40_100DS { get { return this.Data.HSWKBAU_SET_JZ5_40_100DS; } } //倍数5_40_100
            /// <summary>
            /// Double at 2-9.
            /// </summary>
            public double HSWKBAU_SET_JZ_WD { get { return this.Data.HSWKBAU_SET_JZ_WD; } } //设置目标温度
            public byte HSWKBAU_SET_OK { get { return this.Data.HSWKBAU_SET_OK; } } //设置完成
            //恒温孵育
            public int HSWKB_Start_JZWD_Stat { get { return this.Data.HSWKB_Start_JZWD_Stat; } } //开始进行恒温孵育温度控制阶段
            //校正设置值
            public int HSWKB_Set_Factory { get { return this.Data.HSWKB_Set_Factory; } } //1为厂商设置模式
            public int HSWKB_Set_Factory_OK { get { return this.Data.HSWKB_Set_Factory_OK; } } //生产设置OK

            //计算值
            public int HSWKB_WD_Times { get { return this.Data.HSWKB_WD_Times; } } //孵育的倍数，基本为整数
            /// <summary>
            /// Each table is four doubles, returned as a new array on each read.
            /// </summary>
            public double[] HSWKB_cxJZ5D { get { return this.Data.HSWKB_cxJZ5D; } } //5度
            public double[] HSWKB_cxJZ40D { get { return this.Data.HSWKB_cxJZ40D; } } //40度
            public double[] HSWKB_cxJZ100D { get { return this.Data.HSWKB_cxJZ100D; } } //100度
            public double[] HSWKB_WD_Value { get { return this.Data.HSWKB_WD_Value; } } //自定义孵育温度1

            /// <summary>
            /// Two four-integer tables.
            /// </summary>
            public int[] HSWKB_TD_NUB { get { return this.Data.HSWKB_TD_NUB; } } // 1 2 3 4 孵育或目标温度
            public int[] HSWKB_FY_On { get { return this.Data.HSWKB_FY_On; } } //1打开  4通道状态标记
            public double[] HSWKB_FY_WD_Value { get { return this.Data.HSWKB_FY_WD_Value; } } //自定义孵育温度1

            /// <summary>
            /// 创建长度为256的byt
            /// </summary>
            /// <param name="nk_Mem">内存体</param>
            /// <param name="m_startidx">起始地址</param>
            /// <param name="m_newbytesnub">长度</param>
            /// <returns></returns>
            public static int[] Creat_int32s(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
            {
                // Reads m_newbytesnub 4-byte integers from m_startidx, 4 bytes apart; the count is
                // of integers.
                int[] _int32s = new int[m_newbytesnub];

                // There is no null check, so a null buffer throws ArgumentNullException here,
                // unlike the PCR helpers that return zeros.
                for (int i = 0; i < m_newbytesnub; i++) _int32s[i] = BitConverter.ToInt32(nk_Mem, m_startidx + i * 4);

                return _int32s;
            }
            /// <summary>
            /// Reads m_newbytesnub doubles, 8 bytes apart. The four-channel temperature tables use
            /// it.
            /// </summary>
            public static double[] Creat_doubles(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
            {
                double[] _Doubles = new double[m_newbytesnub];

                // Element i comes from m_startidx + 8*i. For HSWKB_cxJZ40D, element 3 is at 59 +
                // 24 = 83.
                for (int i = 0; i < m_newbytesnub; i++) _Doubles[i] = BitConverter.ToDouble(nk_Mem, m_startidx + i * 8);

                return _Doubles;
            }


            /// <summary>
            /// 映射数据
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct HSWKBAU_Data
            {
                /// <summary>
                /// 内存体
                /// </summary>
                public byte[] Nk_Mem;
                /// <summary>
                /// 内存地址
                /// </summary>
                public IntPtr _Ptr;

                //手动设置参数区块
                public byte HSWKBAU_SET_JZWD_TD { get { return this.Nk_Mem[0]; } } //特定通道校正
                /// <summary>
                /// Bytes 0 and 1, then the double at 2-9 and a byte at 10.
                /// </summary>
                public byte HSWKBAU_SET_JZ5_40_100DS { get { return this.Nk_Mem[1]; } } //倍数5_40_100
                public double HSWKBAU_SET_JZ_WD { get { return BitConverter.ToDouble(this.Nk_Mem, 2); } } //设置目标温度
                public byte HSWKBAU_SET_OK { get { return this.Nk_Mem[10]; } } //设置完成
                //恒温孵育
                public int HSWKB_Start_JZWD_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 11); } } //开始进行恒温孵育温度控制阶段
                //校正设置值
                public int HSWKB_Set_Factory { get { return BitConverter.ToInt32(this.Nk_Mem, 15); } } //1为厂商设置模式
                /// <summary>
                /// Four integers follow at 11, 15, 19 and 23, each right after the one before.
                /// </summary>
                public int HSWKB_Set_Factory_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 19); } } //生产设置OK

                //计算值
                public int HSWKB_WD_Times { get { return BitConverter.ToInt32(this.Nk_Mem, 23); } } //孵育的倍数，基本为整数
                /// <summary>
                /// Four four-double tables of 32 bytes each: 27-58, 59-90, 91-122 and 123-154.
                /// </summary>
                public double[] HSWKB_cxJZ5D { get { return Creat_doubles(this.Nk_Mem, 27, 4); } } //5度
                public double[] HSWKB_cxJZ40D { get { return Creat_doubles(this.Nk_Mem, 59, 4); } } //40度
                public double[] HSWKB_cxJZ100D { get { return Creat_doubles(this.Nk_Mem, 91, 4); } } //100度
                public double[] HSWKB_WD_Value { get { return Creat_doubles(this.Nk_Mem, 123, 4); } } //自定义孵育温度1

                /// <summary>
                /// Two four-integer tables of 16 bytes: 155-170 and 171-186.
                /// </summary>
                public int[] HSWKB_TD_NUB { get { return Creat_int32s(this.Nk_Mem, 155, 4); } } // 1 2 3 4 孵育或目标温度
                public int[] HSWKB_FY_On { get { return Creat_int32s(this.Nk_Mem, 171, 4); } } //1打开  4通道状态标记
                /// <summary>
                /// Four doubles at 187-218, so the buffer must be 219 bytes.
                /// </summary>
                public double[] HSWKB_FY_WD_Value { get { return Creat_doubles(this.Nk_Mem, 187, 4); } } //自定义孵育温度1
            }
        }

        /// <summary>
        /// 恒温孵育模块表WKB248
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct HSWKB248_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public HSWKB248_Data Data;
       

            //手动设置参数区块
            public byte HSWKBAU_SET_JZWD_TD { get { return this.Data.HSWKBAU_SET_JZWD_TD; } } //特定通道校正
            /// <summary>
            /// Forwards to HSWKB248_Data. Its offsets are the same as HSWKBAU_Data, so the same
            /// buffer shape decodes in either view.
            /// </summary>
            public byte HSWKBAU_SET_JZ5_40_100DS { get { return this.Data.HSWKBAU_SET_JZ5_40_100DS; } } //倍数5_40_100
            public double HSWKBAU_SET_JZ_WD { get { return this.Data.HSWKBAU_SET_JZ_WD; } } //设置目标温度
            public byte HSWKBAU_SET_OK { get { return this.Data.HSWKBAU_SET_OK; } } //设置完成
            //恒温孵育
            public int HSWKB_Start_JZWD_Stat { get { return this.Data.HSWKB_Start_JZWD_Stat; } } //开始进行恒温孵育温度控制阶段
            //校正设置值
            public int HSWKB_Set_Factory { get { return this.Data.HSWKB_Set_Factory; } } //1为厂商设置模式
            public int HSWKB_Set_Factory_OK { get { return this.Data.HSWKB_Set_Factory_OK; } } //生产设置OK

            //计算值
            public int HSWKB_WD_Times { get { return this.Data.HSWKB_WD_Times; } } //孵育的倍数，基本为整数
            public double[] HSWKB_cxJZ5D { get { return this.Data.HSWKB_cxJZ5D; } } //5度
            public double[] HSWKB_cxJZ40D { get { return this.Data.HSWKB_cxJZ40D; } } //40度
            public double[] HSWKB_cxJZ100D { get { return this.Data.HSWKB_cxJZ100D; } } //100度
            public double[] HSWKB_WD_Value { get { return this.Data.HSWKB_WD_Value; } } //自定义孵育温度1

            public int[] HSWKB_TD_NUB { get { return this.Data.HSWKB_TD_NUB; } } // 1 2 3 4 孵育或目标温度
            public int[] HSWKB_FY_On { get { return this.Data.HSWKB_FY_On; } } //1打开  4通道状态标记
            public double[] HSWKB_FY_WD_Value { get { return this.Data.HSWKB_FY_WD_Value; } } //自定义孵育温度1


            /// <summary>
            /// 创建长度为256的byt
            /// </summary>
            /// <param name="nk_Mem">内存体</param>
            /// <param name="m_startidx">起始地址</param>
            /// <param name="m_newbytesnub">长度</param>
            /// <returns></returns>
            public static int[] Creat_int32s(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
            {
                // The same integer reader as in HSWKBAU_NK. It is kept separate so this nested
                // data struct calls its own enclosing type's helper.
                int[] _int32s = new int[m_newbytesnub];

                for (int i = 0; i < m_newbytesnub; i++) _int32s[i] = BitConverter.ToInt32(nk_Mem, m_startidx + i * 4);

                return _int32s;
            }
            /// <summary>
            /// Double reader, 8 bytes per value, with no null check.
            /// </summary>
            public static double[] Creat_doubles(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
            {
                double[] _Doubles = new double[m_newbytesnub];

                for (int i = 0; i < m_newbytesnub; i++) _Doubles[i] = BitConverter.ToDouble(nk_Mem, m_startidx + i * 8);

                return _Doubles;
            }

            /// <summary>
            /// 映射数据
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct HSWKB248_Data
            {
                /// <summary>
                /// 内存体
                /// </summary>
                public byte[] Nk_Mem;
                /// <summary>
                /// 内存地址
                /// </summary>
                public IntPtr _Ptr;

                //手动设置参数区块
                public byte HSWKBAU_SET_JZWD_TD { get { return this.Nk_Mem[0]; } } //特定通道校正
                /// <summary>
                /// Same byte-for-byte layout as HSWKBAU_Data: bytes 0-1, a double at 2-9, a byte at
                /// 10 and integers at 11-26.
                /// </summary>
                public byte HSWKBAU_SET_JZ5_40_100DS { get { return this.Nk_Mem[1]; } } //倍数5_40_100
                public double HSWKBAU_SET_JZ_WD { get { return BitConverter.ToDouble(this.Nk_Mem, 2); } } //设置目标温度
                public byte HSWKBAU_SET_OK { get { return this.Nk_Mem[10]; } } //设置完成
                //恒温孵育
                public int HSWKB_Start_JZWD_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 11); } } //开始进行恒温孵育温度控制阶段
                //校正设置值
                public int HSWKB_Set_Factory { get { return BitConverter.ToInt32(this.Nk_Mem, 15); } } //1为厂商设置模式
                public int HSWKB_Set_Factory_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 19); } } //生产设置OK

                //计算值
                public int HSWKB_WD_Times { get { return BitConverter.ToInt32(this.Nk_Mem, 23); } } //孵育的倍数，基本为整数
                /// <summary>
                /// Tables at 27, 59, 91 and 123, four doubles each.
                /// </summary>
                public double[] HSWKB_cxJZ5D { get { return Creat_doubles(this.Nk_Mem, 27, 4); } } //5度
                public double[] HSWKB_cxJZ40D { get { return Creat_doubles(this.Nk_Mem, 59, 4); } } //40度
                public double[] HSWKB_cxJZ100D { get { return Creat_doubles(this.Nk_Mem, 91, 4); } } //100度
                public double[] HSWKB_WD_Value { get { return Creat_doubles(this.Nk_Mem, 123, 4); } } //自定义孵育温度1

                public int[] HSWKB_TD_NUB { get { return Creat_int32s(this.Nk_Mem, 155, 4); } } // 1 2 3 4 孵育或目标温度
                public int[] HSWKB_FY_On { get { return Creat_int32s(this.Nk_Mem, 171, 4); } } //1打开  4通道状态标记
                /// <summary>
                /// The last read ends at byte 218.
                /// </summary>
                public double[] HSWKB_FY_WD_Value { get { return Creat_doubles(this.Nk_Mem, 187, 4); } } //自定义孵育温度1
            }
        }


        /// <summary>
        /// AU热模块 产品41 PCR核酸提取可拆卸式。
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct AU_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public Au_Data Data;

            /// <summary>
            /// Forwards to Au_Data. The cooler, heater and shaker sections below share one layout,
            /// repeated every 104 bytes.
            /// </summary>
            public byte AuCoolerUse { get { return this.Data.AuCoolerUse; } } // 试剂匹配 散热器 1的判断左右用 解决写入值 用一共 用 1
            public UInt32 AuCoolerNewAdd { get { return this.Data.AuCoolerNewAdd; } } //实验室获取到的编码 4
            /// <summary>
            /// True when byte 5 is nonzero.
            /// </summary>
            public Boolean m_Run_Au_Mod_OK { get { return this.Data.m_Run_Au_Mod_OK; } } //散热部分装载状态  上下位机写（是否匹配成功用到）1
            //AU 模块温控（引导来让旧里测试关联产品信息）
            public byte AuCoolerBUse { get { return this.Data.AuCoolerBUse; } } //散热器温控模块使用状态PX  宏标定AU_Bottom_Common 1
            public UInt32 AuCoolerBdate { get { return this.Data.AuCoolerBdate; } } //温控日期 3
            public UInt32 AuCoolerBver { get { return this.Data.AuCoolerBver; } } //温控版本 3
            public UInt32 AuCoolerBnub { get { return this.Data.AuCoolerBnub; } } //温控编码 3

            //AU 热盖模块状态是否接入（引导来让旧里测试关联产品信息）
            public byte AuCoolerShowBUse { get { return this.Data.AuCoolerShowBUse; } } //温控使用状态PX 1
            public UInt32 AuCoolerShowBdata { get { return this.Data.AuCoolerShowBdata; } } //温控日期 3
            public UInt32 AuCoolerShowBver { get { return this.Data.AuCoolerShowBver; } } //温控版本 3
            public UInt32 AuCoolerShowBnub { get { return this.Data.AuCoolerShowBnub; } } //温控编码 3


            //散热 start 状态
            public byte AuCooler_JZ2_3 { get { return this.Data.AuCooler_JZ2_3; } } //反馈 2  强制设置 3
            /// <summary>
            /// Three calibration doubles.
            /// </summary>
            public double AUCooler_JZ5D { get { return this.Data.AUCooler_JZ5D; } } //校准5度
            public double AUCooler_JZ40D { get { return this.Data.AUCooler_JZ40D; } } //校准40度
            public double AUCooler_JZ100D { get { return this.Data.AUCooler_JZ100D; } } //校准100度
            public byte AuCoolerSET_JZ2_3 { get { return this.Data.AuCoolerSET_JZ2_3; } } //反馈 2  强制设置 3
            public byte AuCoolerSET_JZ5_40_100D { get { return this.Data.AuCoolerSET_JZ5_40_100D; } } //倍数5_40_100
            public double AuCoolerSET_JZ_WD { get { return this.Data.AuCoolerSET_JZ_WD; } } //设置目标温度
            public byte AuCoolerSET_OK { get { return this.Data.AuCoolerSET_OK; } } //设置完成
            public Int32 AuCooler_Start_JZWD_Stat { get { return this.Data.AuCooler_Start_JZWD_Stat; } } //下位机进行

            public Int32 AuCoolerSet_Factory { get { return this.Data.AuCoolerSet_Factory; } } //1为厂商设置模式
            public Int32 AuCoolerSet_Factory_OK { get { return this.Data.AuCoolerSet_Factory_OK; } } //生产设置OK

            //恒温孵育计算值
            public Int32 AuCoolerWD_Times { get { return this.Data.AuCoolerWD_Times; } } //孵育的倍数，基本为整数
            public double AuCoolerWD_Value { get { return this.Data.AuCoolerWD_Value; } } //自定义孵育温度
            public Int32 AuCoolerFY_On { get { return this.Data.AuCoolerFY_On; } } //1打开
            public double AuCoolerFY_WD_Value { get { return this.Data.AuCoolerFY_WD_Value; } } //自定义孵育温度1


            /*----------------------------------------------- -X 热块(加热模块 Heater start 状态----------------------------------------------- */


            public byte AuHeaterUse { get { return this.Data.AuHeaterUse; } } // fix使用32编码需要改为16  模块是否接入=>扩展=> 定义标准的40通道 iU 4
            /// <summary>
            /// The heater fields mirror the cooler ones above, read at the cooler offsets plus 104.
            /// </summary>
            public UInt32 AuHeaterNewAdd { get { return this.Data.AuHeaterNewAdd; } } //实验室获取到的编码  模块是否接入=>扩展=> 定义标准的40通道 4
            public Boolean m_Run_Ah_Mod_OK { get { return this.Data.m_Run_Ah_Mod_OK; } } //加盖部分装载状态  上下位机写（是否匹配成功用到）1
            public byte AuHeaterBUse { get { return this.Data.AuHeaterBUse; } } //温控使用状态PX  宏标定AU_Bottom_Common 1
            public UInt32 AuHeaterBdate { get { return this.Data.AuHeaterBdate; } } //温控日期 3
            public UInt32 AuHeaterBver { get { return this.Data.AuHeaterBver; } } //温控版本 3
            public UInt32 AuHeaterBnub { get { return this.Data.AuHeaterBnub; } } //温控编码 3



            public byte AuHeaterShowBUse { get { return this.Data.AuHeaterShowBUse; } } //温控使用状态PX 1
            public UInt32 AuHeaterShowBdata { get { return this.Data.AuHeaterShowBdata; } } //温控日期 3
            public UInt32 AuHeaterShowBver { get { return this.Data.AuHeaterShowBver; } } //温控版本 3
            public UInt32 AuHeaterShowBnub { get { return this.Data.AuHeaterShowBnub; } } //温控编码 3



            public byte AuHeater_JZ2_3 { get { return this.Data.AuHeater_JZ2_3; } } //反馈 2  强制设置 3
            public double AuHeater_JZ5D { get { return this.Data.AuHeater_JZ5D; } } //校准5度
            public double AuHeater_JZ40D { get { return this.Data.AuHeater_JZ40D; } } //校准40度
            public double AuHeater_JZ100D { get { return this.Data.AuHeater_JZ100D; } } //校准100度
            public byte AuHeaterSET_JZ2_3 { get { return this.Data.AuHeaterSET_JZ2_3; } } //反馈 2  强制设置 3
            public byte AuHeaterSET_JZ5_40_100D { get { return this.Data.AuHeaterSET_JZ5_40_100D; } } //倍数5_40_100
            public double AuHeaterSET_JZ_WD { get { return this.Data.AuHeaterSET_JZ_WD; } } //设置目标温度
            public byte AuHeaterSET_OK { get { return this.Data.AuHeaterSET_OK; } } //设置完成
            public Int32 AuHeater_Start_JZWD_Stat { get { return this.Data.AuHeater_Start_JZWD_Stat; } } //下位机进行

            public Int32 AuHeaterSet_Factory { get { return this.Data.AuHeaterSet_Factory; } } //1为厂商设置模式
            public Int32 AuHeaterSet_Factory_OK { get { return this.Data.AuHeaterSet_Factory_OK; } } //生产设置OK

            //恒温孵育计算值
            public Int32 AuHeaterWD_Times { get { return this.Data.AuHeaterWD_Times; } } //孵育的倍数，基本为整数
            public double AuHeaterWD_Value { get { return this.Data.AuHeaterWD_Value; } } //自定义孵育温度
            public Int32 AuHeaterFY_On { get { return this.Data.AuHeaterFY_On; } } //1打开
            public double AuHeaterFY_WD_Value { get { return this.Data.AuHeaterFY_WD_Value; } } //自定义孵育温度1

            /*-----------------------------------------------   -X 热块(加热模块 Heater stop 状态----------------------------------------------- */

            /*----------------------------------------------- -X 混匀(Shake模块 Shake start 状态----------------------------------------------- */


            //AU 震动模块（引导来让旧里测试关联产品信息）
            public byte AuShakerUse { get { return this.Data.AuShakerUse; } } //模块是否接入=>扩展=> 定义标准的40通道  4
            /// <summary>
            /// The shaker fields are read at the cooler offsets plus 208.
            /// </summary>
            public UInt32 AuShakerNewAdd { get { return this.Data.AuShakerNewAdd; } } //实验室获取到的编码 模块是否接入=>扩展=> 定义标准的40通道 4
            public Boolean m_Run_Ak_Mod_OK { get { return this.Data.m_Run_Ak_Mod_OK; } } //出口状态  模块是否接入=>扩展=> 定义标准的40通道  1
            public byte AuShakerBUse { get { return this.Data.AuShakerBUse; } } //温控使用状态PX  宏标定AU_Bottom_Common 1
            public UInt32 AuShakerBdata { get { return this.Data.AuShakerBdata; } } //温控日期 3
            public UInt32 AuShakerBver { get { return this.Data.AuShakerBver; } } //温控版本 3
            public UInt32 AuShakerBnub { get { return this.Data.AuShakerBnub; } } //温控编码 3

            public byte AuShakerShowBUse { get { return this.Data.AuShakerShowBUse; } } //温控使用状态PX 1
            public UInt32 AuShakerShowBdata { get { return this.Data.AuShakerShowBdata; } } //温控日期 3
            public UInt32 AuShakerShowBver { get { return this.Data.AuShakerShowBver; } } //温控版本 3
            public UInt32 AuShakerShowBnub { get { return this.Data.AuShakerShowBnub; } } //温控编码 3




            public byte AuShaker_JZ2_3 { get { return this.Data.AuShaker_JZ2_3; } } //反馈 2  强制设置 3
            public double AuShaker_JZ5D { get { return this.Data.AuShaker_JZ5D; } } //校准5度
            public double AuShaker_JZ40D { get { return this.Data.AuShaker_JZ40D; } } //校准40度
            public double AuShaker_JZ100D { get { return this.Data.AuShaker_JZ100D; } } //校准100度
            public byte AuShakerSET_JZ2_3 { get { return this.Data.AuShakerSET_JZ2_3; } } //反馈 2  强制设置 3
            public byte AuShakerSET_JZ5_40_100D { get { return this.Data.AuShakerSET_JZ5_40_100D; } } //倍数5_40_100
            public double AuShakerSET_JZ_WD { get { return this.Data.AuShakerSET_JZ_WD; } } //设置目标温度
            public byte AuShakerSET_OK { get { return this.Data.AuShakerSET_OK; } } //设置完成
            public Int32 AuShaker_Start_JZWD_Stat { get { return this.Data.AuShaker_Start_JZWD_Stat; } } //下位机进行

            public Int32 AuShakerSet_Factory { get { return this.Data.AuShakerSet_Factory; } } //1为厂商设置模式
            public Int32 AuShakerSet_Factory_OK { get { return this.Data.AuShakerSet_Factory_OK; } } //生产设置OK

            //恒温孵育计算值
            public Int32 AuShakerWD_Times { get { return this.Data.AuShakerWD_Times; } } //孵育的倍数，基本为整数
            public double AuShakerWD_Value { get { return this.Data.AuShakerWD_Value; } } //自定义孵育温度
            public Int32 AuShakerFY_On { get { return this.Data.AuShakerFY_On; } } //1打开
            public double AuShakerFY_WD_Value { get { return this.Data.AuShakerFY_WD_Value; } } //自定义孵育温度1

            /// <summary>
            /// Four shaker-only integers that come after the shared section.
            /// </summary>
            public Int32 AuShaker_ELE_speed { get { return this.Data.AuShaker_ELE_speed; } } //震动速度
            public Int32 AuShaker_ELE_ntoStop { get { return this.Data.AuShaker_ELE_ntoStop; } } //开启n秒后关停
            public Int32 AuShaker_ELE_respont { get { return this.Data.AuShaker_ELE_respont; } } //开启后关闭n秒后再次开
            public Int32 Aushaker_ELE_nntoStop { get { return this.Data.Aushaker_ELE_nntoStop; } } //模式2时候一般使用

            //混匀数字步进
            public Int32 Aushaker_SteperELE_toZero { get { return this.Data.Aushaker_SteperELE_toZero; } } //复位
            public Int32 Aushaker_SteperELE_toClamp { get { return this.Data.Aushaker_SteperELE_toClamp; } } //夹紧
            public Int32 Aushaker_SteperELE_toRelease { get { return this.Data.Aushaker_SteperELE_toRelease; } } //释放


            /// <summary>
            /// AU热模块 产品41 PCR核酸提取可拆卸式
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct Au_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// Cooler section, bytes 0-103. It starts with byte 0, an unsigned value at 1-4, a
                /// flag at 5 and a byte at 6.
                /// </summary>
                public byte AuCoolerUse { get { return this.Nk_Mem[0]; } } // 试剂匹配 散热器 1的判断左右用 解决写入值 用一共  1
                public UInt32 AuCoolerNewAdd { get { return BitConverter.ToUInt32(this.Nk_Mem, 1); } } //实验室获取到的编码  4
                /// <summary>
                /// Any nonzero byte reads as true.
                /// </summary>
                public Boolean m_Run_Au_Mod_OK { get { return this.Nk_Mem[5] == 0 ? false : true; } } //出口状态  1
                //AU 模块温控
                public byte AuCoolerBUse { get { return this.Nk_Mem[6]; } } //温控使用状态PX  1
                /// <summary>
                /// Three 4-byte unsigned values at 7, 11 and 15.
                /// </summary>
                public UInt32 AuCoolerBdate { get { return BitConverter.ToUInt32(this.Nk_Mem, 7); } } //温控日期 3
                public UInt32 AuCoolerBver { get { return BitConverter.ToUInt32(this.Nk_Mem, 11); } } //温控版本 3
                public UInt32 AuCoolerBnub { get { return BitConverter.ToUInt32(this.Nk_Mem, 15); } } //温控编码 3

                //AU 热盖模块状态是否接入（引导来让旧里测试关联产品信息）
                public byte AuCoolerShowBUse { get { return this.Nk_Mem[19]; } } //温控使用状态PX  1
                /// <summary>
                /// Byte 19, then unsigned values at 20, 24 and 28.
                /// </summary>
                public UInt32 AuCoolerShowBdata { get { return BitConverter.ToUInt32(this.Nk_Mem, 20); } } //温控日期   3
                public UInt32 AuCoolerShowBver { get { return BitConverter.ToUInt32(this.Nk_Mem, 24); } } //温控版本   3
                public UInt32 AuCoolerShowBnub { get { return BitConverter.ToUInt32(this.Nk_Mem, 28); } } //温控编码  3


                //散热 start 状态
                public byte AuCooler_JZ2_3 { get { return this.Nk_Mem[32]; } } //反馈 2  强制设置 3
                /// <summary>
                /// Byte 32, then doubles at 33-40, 41-48 and 49-56.
                /// </summary>
                public double AUCooler_JZ5D { get { return BitConverter.ToDouble(this.Nk_Mem, 33); } } //校准5度
                public double AUCooler_JZ40D { get { return BitConverter.ToDouble(this.Nk_Mem, 41); } } //校准40度
                public double AUCooler_JZ100D { get { return BitConverter.ToDouble(this.Nk_Mem, 49); } } //校准100度
                /// <summary>
                /// Bytes 57 and 58, a double at 59-66, then a byte at 67.
                /// </summary>
                public byte AuCoolerSET_JZ2_3 { get { return this.Nk_Mem[57]; } } //反馈 2  强制设置 3
                public byte AuCoolerSET_JZ5_40_100D { get { return this.Nk_Mem[58]; } } //倍数5_40_100
                public double AuCoolerSET_JZ_WD { get { return BitConverter.ToDouble(this.Nk_Mem, 59); } } //设置目标温度
                public byte AuCoolerSET_OK { get { return this.Nk_Mem[67]; } } //设置完成
                /// <summary>
                /// Integers at 68, 72, 76 and 80, a double at 84, an integer at 92 and a double at
                /// 96-103, which closes the 104-byte section.
                /// </summary>
                public Int32 AuCooler_Start_JZWD_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 68); } } //下位机进行

                public Int32 AuCoolerSet_Factory { get { return BitConverter.ToInt32(this.Nk_Mem, 72); } } //1为厂商设置模式
                public Int32 AuCoolerSet_Factory_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 76); } } //生产设置OK

                //恒温孵育计算值
                public Int32 AuCoolerWD_Times { get { return BitConverter.ToInt32(this.Nk_Mem, 80); } } //孵育的倍数，基本为整数
                public double AuCoolerWD_Value { get { return BitConverter.ToDouble(this.Nk_Mem, 84); } } //自定义孵育温度
                public Int32 AuCoolerFY_On { get { return BitConverter.ToInt32(this.Nk_Mem, 92); } } //1打开
                public double AuCoolerFY_WD_Value { get { return BitConverter.ToDouble(this.Nk_Mem, 96); } } //自定义孵育温度1

                /*-----------------------------------------------  -X 热块(加热模块 Heater start 状态----------------------------------------------- */

                public byte AuHeaterUse { get { return this.Nk_Mem[104]; } } //模块是否接入=>扩展=> 定义标准的40通道 iU 4
                /// <summary>
                /// The heater section begins at 104 and repeats the cooler layout. Here 105 = 1 +
                /// 104, the flag at 109 = 5 + 104, and so on up to 207.
                /// </summary>
                public UInt32 AuHeaterNewAdd { get { return BitConverter.ToUInt32(this.Nk_Mem, 105); } } //实验室获取到的编码  模块是否接入=>扩展=> 定义标准的40通道 4
                public Boolean m_Run_Ah_Mod_OK { get { return this.Nk_Mem[109] == 0 ? false : true; } } //出口状态  模块是否接入=>扩展=> 定义标准的40通道 1
                public byte AuHeaterBUse { get { return this.Nk_Mem[110]; } } //温控使用状态PX  宏标定AU_Bottom_Common 1
                /// <summary>
                /// 111, 115 and 119 are the cooler's 7, 11 and 15 plus 104.
                /// </summary>
                public UInt32 AuHeaterBdate { get { return BitConverter.ToUInt32(this.Nk_Mem, 111); } } //温控日期 3
                public UInt32 AuHeaterBver { get { return BitConverter.ToUInt32(this.Nk_Mem, 115); } } //温控版本 3
                public UInt32 AuHeaterBnub { get { return BitConverter.ToUInt32(this.Nk_Mem, 119); } } //温控编码 3

                public byte AuHeaterShowBUse { get { return this.Nk_Mem[123]; } } //温控使用状态PX  1
                public UInt32 AuHeaterShowBdata { get { return BitConverter.ToUInt32(this.Nk_Mem, 124); } } //温控日期   3
                public UInt32 AuHeaterShowBver { get { return BitConverter.ToUInt32(this.Nk_Mem, 128); } } //温控版本   3
                public UInt32 AuHeaterShowBnub { get { return BitConverter.ToUInt32(this.Nk_Mem, 132); } } //温控编码  3
                                                                                                           //Heater start 状态


                public byte AuHeater_JZ2_3 { get { return this.Nk_Mem[136]; } } //反馈 2  强制设置 3
                /// <summary>
                /// Doubles at 137, 145 and 153, which are the cooler's 33, 41 and 49 plus 104.
                /// </summary>
                public double AuHeater_JZ5D { get { return BitConverter.ToDouble(this.Nk_Mem, 137); } } //校准5度
                public double AuHeater_JZ40D { get { return BitConverter.ToDouble(this.Nk_Mem, 145); } } //校准40度
                public double AuHeater_JZ100D { get { return BitConverter.ToDouble(this.Nk_Mem, 153); } } //校准100度
                public byte AuHeaterSET_JZ2_3 { get { return this.Nk_Mem[161]; } } //反馈 2  强制设置 3
                public byte AuHeaterSET_JZ5_40_100D { get { return this.Nk_Mem[162]; } } //倍数5_40_100
                public double AuHeaterSET_JZ_WD { get { return BitConverter.ToDouble(this.Nk_Mem, 163); } } //设置目标温度
                public byte AuHeaterSET_OK { get { return this.Nk_Mem[171]; } } //设置完成
                /// <summary>
                /// Heater integers at 172-187 and the trailing doubles at 188 and 200 mirror cooler
                /// bytes 68-103.
                /// </summary>
                public Int32 AuHeater_Start_JZWD_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 172); } } //下位机进行

                public Int32 AuHeaterSet_Factory { get { return BitConverter.ToInt32(this.Nk_Mem, 176); } } //1为厂商设置模式
                public Int32 AuHeaterSet_Factory_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 180); } } //生产设置OK

                //恒温孵育计算值
                public Int32 AuHeaterWD_Times { get { return BitConverter.ToInt32(this.Nk_Mem, 184); } } //孵育的倍数，基本为整数
                public double AuHeaterWD_Value { get { return BitConverter.ToDouble(this.Nk_Mem, 188); } } //自定义孵育温度
                public Int32 AuHeaterFY_On { get { return BitConverter.ToInt32(this.Nk_Mem, 196); } } //1打开
                public double AuHeaterFY_WD_Value { get { return BitConverter.ToDouble(this.Nk_Mem, 200); } } //自定义孵育温度1

                /*-----------------------------------------------  -X 热块(加热模块 Heater stop 状态----------------------------------------------- */

                /*-----------------------------------------------  -X 混匀(Shake模块 Shake start 状态----------------------------------------------- */

                public byte AuShakerUse { get { return this.Nk_Mem[208]; } } //模块是否接入=>扩展=> 定义标准的40通道  4
                /// <summary>
                /// The shaker section starts at base 208: an unsigned value at 209, a flag at 213
                /// and a byte at 214.
                /// </summary>
                public UInt32 AuShakerNewAdd { get { return BitConverter.ToUInt32(this.Nk_Mem, 209); } } //实验室获取到的编码 模块是否接入=>扩展=> 定义标准的40通道 4
                public Boolean m_Run_Ak_Mod_OK { get { return this.Nk_Mem[213] == 0 ? false : true; } } //出口状态  模块是否接入=>扩展=> 定义标准的40通道  1
                public byte AuShakerBUse { get { return this.Nk_Mem[214]; } } //温控使用状态PX  宏标定AU_Bottom_Common 1
                public UInt32 AuShakerBdata { get { return BitConverter.ToUInt32(this.Nk_Mem, 215); } } //温控日期 3
                public UInt32 AuShakerBver { get { return BitConverter.ToUInt32(this.Nk_Mem, 219); } } //温控版本 3
                public UInt32 AuShakerBnub { get { return BitConverter.ToUInt32(this.Nk_Mem, 223); } } //温控编码 3

                public byte AuShakerShowBUse { get { return this.Nk_Mem[227]; } } //温控使用状态PX  1
                public UInt32 AuShakerShowBdata { get { return BitConverter.ToUInt32(this.Nk_Mem, 228); } } //温控日期   3
                public UInt32 AuShakerShowBver { get { return BitConverter.ToUInt32(this.Nk_Mem, 232); } } //温控版本   3
                public UInt32 AuShakerShowBnub { get { return BitConverter.ToUInt32(this.Nk_Mem, 236); } } //温控编码  3

                public byte AuShaker_JZ2_3 { get { return this.Nk_Mem[240]; } } //反馈 2  强制设置 3
                /// <summary>
                /// Doubles at 241, 249 and 257, which are the cooler offsets plus 208.
                /// </summary>
                public double AuShaker_JZ5D { get { return BitConverter.ToDouble(this.Nk_Mem, 241); } } //校准5度
                public double AuShaker_JZ40D { get { return BitConverter.ToDouble(this.Nk_Mem, 249); } } //校准40度
                public double AuShaker_JZ100D { get { return BitConverter.ToDouble(this.Nk_Mem, 257); } } //校准100度
                public byte AuShakerSET_JZ2_3 { get { return this.Nk_Mem[265]; } } //反馈 2  强制设置 3
                public byte AuShakerSET_JZ5_40_100D { get { return this.Nk_Mem[266]; } } //倍数5_40_100
                public double AuShakerSET_JZ_WD { get { return BitConverter.ToDouble(this.Nk_Mem, 267); } } //设置目标温度
                public byte AuShakerSET_OK { get { return this.Nk_Mem[275]; } } //设置完成
                /// <summary>
                /// Integers at 276-291, doubles at 292 and 304 and an integer at 300 close the
                /// shared part at byte 311.
                /// </summary>
                public Int32 AuShaker_Start_JZWD_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 276); } } //下位机进行

                public Int32 AuShakerSet_Factory { get { return BitConverter.ToInt32(this.Nk_Mem, 280); } } //1为厂商设置模式
                public Int32 AuShakerSet_Factory_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 284); } } //生产设置OK

                //恒温孵育计算值
                public Int32 AuShakerWD_Times { get { return BitConverter.ToInt32(this.Nk_Mem, 288); } } //孵育的倍数，基本为整数
                public double AuShakerWD_Value { get { return BitConverter.ToDouble(this.Nk_Mem, 292); } } //自定义孵育温度
                public Int32 AuShakerFY_On { get { return BitConverter.ToInt32(this.Nk_Mem, 300); } } //1打开
                public double AuShakerFY_WD_Value { get { return BitConverter.ToDouble(this.Nk_Mem, 304); } } //自定义孵育温度1

                /// <summary>
                /// Shaker-only extras: seven integers from 312 to 339, so the full buffer needs 340
                /// bytes.
                /// </summary>
                public Int32 AuShaker_ELE_speed { get { return BitConverter.ToInt32(this.Nk_Mem, 312); } } //震动速度
                public Int32 AuShaker_ELE_ntoStop { get { return BitConverter.ToInt32(this.Nk_Mem, 316); } } //开启n秒后关停
                public Int32 AuShaker_ELE_respont { get { return BitConverter.ToInt32(this.Nk_Mem, 320); } } //开启后关闭n秒后再次开
                public Int32 Aushaker_ELE_nntoStop { get { return BitConverter.ToInt32(this.Nk_Mem, 324); } } //模式2时候一般使用

                public Int32 Aushaker_SteperELE_toZero { get { return BitConverter.ToInt32(this.Nk_Mem, 328); } } //复位
                public Int32 Aushaker_SteperELE_toClamp { get { return BitConverter.ToInt32(this.Nk_Mem, 332); } } //夹紧
                public Int32 Aushaker_SteperELE_toRelease { get { return BitConverter.ToInt32(this.Nk_Mem, 336); } } //释放

            }
        }

        /// <summary>
        /// 正压YYQ技术补偿数据表 其中（Z-负压1 YYQ-正压2）+比例查询 =》3校准设置ok =》4 P1吸液=》P2吸液=》P3吸液=》P4吸液=》P5吸液=》P6吸液=》P7吸液=》P8吸液=》P9吸液= 10吸液
        ///                   Z/YYQ*2.UP.DOWN.1.2.3.4.5.6.7.8.9=11*2+1=47
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct ZPYYQ_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public ZpYYQ_Data Data;

            /// <summary>
            /// Forwards to ZpYYQ_Data. The eight Double[] tables hold 11 values each and are copied
            /// on every read.
            /// </summary>
            public byte ZpYYQUse { get { return this.Data.ZpYYQUse; } } //升级中使用
            public UInt32 ZpYYQNewAdd { get { return this.Data.ZpYYQNewAdd; } } //实验室获取到的编码
            /// <summary>
            /// Two separate flags, from bytes 5 and 6.
            /// </summary>
            public Boolean m_Run_Z_Mod_OK { get { return this.Data.m_Run_Z_Mod_OK; } } //正压出口状态  上下位机写（是否匹配成功用到）
            public Boolean m_Run_YYQ_Mod_OK { get { return this.Data.m_Run_YYQ_Mod_OK; } } //负压出口状态  上下位机写（是否匹配成功用到）
            public byte ZpYYQBUse { get { return this.Data.ZpYYQBUse; } } //模块使用状态PX
            public UInt32 ZpYYQBdata { get { return this.Data.ZpYYQBdata; } } //此模块关联的时间
            public UInt32 ZpYYQBver { get { return this.Data.ZpYYQBver; } } //此模块关联的版本
            public UInt32 ZpYYQBnub { get { return this.Data.ZpYYQBnub; } } //此模块的固定编码


            //整体数据修改-补偿参数
            public Double Zp_Zpositive_Offset { get { return this.Data.Zp_Zpositive_Offset; } } //齿正（就算好带入）
            /// <summary>
            /// Four doubles at 20-51.
            /// </summary>
            public Double Zp_Zdeviation_Offset { get { return this.Data.Zp_Zdeviation_Offset; } } //正偏
            public Double Zp_Ppositive_Offset { get { return this.Data.Zp_Ppositive_Offset; } } //压齿
            public Double Zp_Pdeviation_Offset { get { return this.Data.Zp_Pdeviation_Offset; } } //压偏（就算好带入）

            //显示区参数
            public byte ZpYYQShowBUse { get { return this.Data.ZpYYQShowBUse; } } //模块在左右就绪状态 0左 1右
            /// <summary>
            /// Byte 52, then unsigned values at 53, 57 and 61.
            /// </summary>
            public UInt32 ZpYYQShowBdata { get { return this.Data.ZpYYQShowBdata; } } //此模块关联的的时间
            public UInt32 ZpYYQShowBver { get { return this.Data.ZpYYQShowBver; } } //此模块关联的版本
            public UInt32 ZpYYQShowBnub { get { return this.Data.ZpYYQShowBnub; } } //此模块的固定编码,号


            //实际的数据     up_DATA 偏 down_data
            public Double[] Z_up_Base_V1_10 { get { return this.Data.Z_up_Base_V1_10; } } //基准临界值
            /// <summary>
            /// Each table is 11 doubles, 88 bytes. The starting offsets are given in ZpYYQ_Data.
            /// </summary>
            public Double[] Z_up_Target_V1_10 { get { return this.Data.Z_up_Target_V1_10; } } //设置目标
            public Double[] Z_down_Base_V1_10 { get { return this.Data.Z_down_Base_V1_10; } } //基准临界值
            public Double[] Z_down_Target_V1_10 { get { return this.Data.Z_down_Target_V1_10; } } //设置目标
            public Double[] P_Imbibition_Base_V1_10 { get { return this.Data.P_Imbibition_Base_V1_10; } } //基准临界值
            public Double[] P_Imbibition_Target_V1_10 { get { return this.Data.P_Imbibition_Target_V1_10; } } //设置目标
            public Double[] P_Injection_Base_V1_10 { get { return this.Data.P_Injection_Base_V1_10; } } //基准临界值
            public Double[] P_Injection_Target_V1_10 { get { return this.Data.P_Injection_Target_V1_10; } } //设置目标

            //临时异动处理
            public Int32 m_Run_Z_or_YYQ_Start { get { return this.Data.m_Run_Z_or_YYQ_Start; } } //开始标记

            /// <summary>
            /// 正压YYQ技术补偿数据表 其中（Z-负压1 YYQ-正压2）+比例查询 =》3校准设置ok =》4 P1吸液=》P2吸液=》P3吸液=》P4吸液=》P5吸液=》P6吸液=》P7吸液=》P8吸液=》P9吸液= 10吸液
            ///                   Z/YYQ*2.UP.DOWN.1.2.3.4.5.6.7.8.9=11*2+1=47
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct ZpYYQ_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// Byte 0, an unsigned value at 1-4, flags at 5 and 6, a byte at 7, then three
                /// unsigned values at 8, 12 and 16.
                /// </summary>
                public byte ZpYYQUse { get { return this.Nk_Mem[0]; } } //升级中使用
                public UInt32 ZpYYQNewAdd { get { return BitConverter.ToUInt32(this.Nk_Mem, 1); } } //实验室获取到的编码
                public Boolean m_Run_Z_Mod_OK { get { return this.Nk_Mem[5] == 0 ? false : true; } } //正压出口状态  上下位机写（是否匹配成功用到）
                public Boolean m_Run_YYQ_Mod_OK { get { return this.Nk_Mem[6] == 0 ? false : true; } } //负压出口状态  上下位机写（是否匹配成功用到）
                public byte ZpYYQBUse { get { return this.Nk_Mem[7]; } } //模块使用状态PX
                public UInt32 ZpYYQBdata { get { return BitConverter.ToUInt32(this.Nk_Mem, 8); } } //此模块关联的时间
                public UInt32 ZpYYQBver { get { return BitConverter.ToUInt32(this.Nk_Mem, 12); } } //此模块关联的版本
                public UInt32 ZpYYQBnub { get { return BitConverter.ToUInt32(this.Nk_Mem, 16); } } //此模块的固定编码

                //整体数据修改-补偿参数
                public Double Zp_Zpositive_Offset { get { return BitConverter.ToDouble(this.Nk_Mem, 20); } } //齿正（就算好带入）
                /// <summary>
                /// Four doubles spaced 8 bytes apart: 20, 28, 36 and 44.
                /// </summary>
                public Double Zp_Zdeviation_Offset { get { return BitConverter.ToDouble(this.Nk_Mem, 28); } } //正偏
                public Double Zp_Ppositive_Offset { get { return BitConverter.ToDouble(this.Nk_Mem, 36); } } //压齿
                public Double Zp_Pdeviation_Offset { get { return BitConverter.ToDouble(this.Nk_Mem, 44); } } //压偏（就算好带入）

                //显示区参数
                public byte ZpYYQShowBUse { get { return this.Nk_Mem[52]; } } //模块在左右就绪状态 0左 1右
                /// <summary>
                /// The unsigned values at 53, 57 and 61 follow the byte at 52 with no padding.
                /// </summary>
                public UInt32 ZpYYQShowBdata { get { return BitConverter.ToUInt32(this.Nk_Mem, 53); } } //此模块关联的的时间
                public UInt32 ZpYYQShowBver { get { return BitConverter.ToUInt32(this.Nk_Mem, 57); } } //此模块关联的版本
                public UInt32 ZpYYQShowBnub { get { return BitConverter.ToUInt32(this.Nk_Mem, 61); } } //此模块的固定编码,号


                //实际的数据     up_DATA 偏 down_data
                public Double[] Z_up_Base_V1_10 { get { return Creat_doubles(this.Nk_Mem, 65, 11); } } //基准临界值
                /// <summary>
                /// The tables start at 65 and step by 11*8 = 88 bytes: 65, 153, 241, 329, 417, 505,
                /// 593 and 681. Each offset is written as 65 + 11*k with k = 8, 16 and so on up to
                /// 56, which equals 65 + 88*(k/8).
                /// </summary>
                public Double[] Z_up_Target_V1_10 { get { return Creat_doubles(this.Nk_Mem, 65 + 11 * 8, 11); } } //设置目标
                public Double[] Z_down_Base_V1_10 { get { return Creat_doubles(this.Nk_Mem, 65 + 11 * 16, 11); } } //基准临界值
                public Double[] Z_down_Target_V1_10 { get { return Creat_doubles(this.Nk_Mem, 65 + 11 * 24, 11); } } //设置目标
                public Double[] P_Imbibition_Base_V1_10 { get { return Creat_doubles(this.Nk_Mem, 65 + 11 * 32, 11); } } //基准临界值
                public Double[] P_Imbibition_Target_V1_10 { get { return Creat_doubles(this.Nk_Mem, 65 + 11 * 40, 11); } } //设置目标
                public Double[] P_Injection_Base_V1_10 { get { return Creat_doubles(this.Nk_Mem, 65 + 11 * 48, 11); } } //基准临界值
                /// <summary>
                /// The last table covers 681-768. The integer after it, at 65 + 11*64 = 769, ends
                /// at 772, so the buffer needs 773 bytes.
                /// </summary>
                public Double[] P_Injection_Target_V1_10 { get { return Creat_doubles(this.Nk_Mem, 65 + 11 * 56, 11); } } //设置目标

                //临时异动处理
                public Int32 m_Run_Z_or_YYQ_Start { get { return BitConverter.ToInt32(this.Nk_Mem, 65 + 11 * 64); } } //开始标记


                /// <summary>
                /// 创建长度为256的byt
                /// </summary>
                /// <param name="nk_Mem">内存体</param>
                /// <param name="m_startidx">起始地址</param>
                /// <param name="m_newbytesnub">长度</param>
                /// <returns></returns>
                public static Double[] Creat_doubles(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
                {
                    // Reads m_newbytesnub doubles, 8 bytes apart; the count is of doubles.
                    Double[] _Doubles = new Double[m_newbytesnub];

                    // Element i of Z_down_Target_V1_10 comes from 329 + 8*i, so element 10 is
                    // bytes 409-416.
                    for (int i = 0; i < m_newbytesnub; i++) _Doubles[i] = BitConverter.ToDouble(nk_Mem, m_startidx + i * 8);

                    return _Doubles;
                }
            }
        }

        /// <summary>
        /// FLUO1000荧光模块表
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct FLUO1000_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public Fluo1000_Data Data;

            /// <summary>
            /// Forwards to Fluo1000_Data. Four 49-integer tables, a 49-byte table and a 2-integer
            /// table are each copied on every read.
            /// </summary>
            public Int32 Fluo1000_is_Test { get { return this.Data.Fluo1000_is_Test; } }  //上下位机禁止操作，禁止启动，不断发送请求  
            public Int32 Fluo1000_FG_OK { get { return this.Data.Fluo1000_FG_OK; } }  //分光10次完成   

            /// <summary>
            /// 49 values each; the start of each table is given in Fluo1000_Data.
            /// </summary>
            public Int32[] Fluo1000_Test_Knub { get { return this.Data.Fluo1000_Test_Knub; } } // 每次分光数据状态标记
            public Int32[] Fluo1000_Test_DataValue { get { return this.Data.Fluo1000_Test_DataValue; } } //分光数据锁存
            public Int32[] Fluo1000_is_KwJZ { get { return this.Data.Fluo1000_is_KwJZ; } }   //酷乌校正是否OK
            public Int32[] Fluo1000_Data_Arrived { get { return this.Data.Fluo1000_Data_Arrived; } } //分光数据到达，DLL测试

            /// <summary>
            /// One raw byte per entry, 49 entries.
            /// </summary>
            public byte[] Fluo1000_Test_TestType { get { return this.Data.Fluo1000_Test_TestType; } } // 测试类型标记
            //0x00-时间延时1  0x01-光亮|电磁干扰2  0x02-光信号(明)电磁干扰 |无光信号(暗)电磁干扰 3
            //0x03-光信号(弱)软光源抗干扰 4 0x04-光信号(强)软光源抗干扰 5  0x10-光信号 (明)硬光源抗干扰6
            //0x11-软光源抗干扰 7-光谱解析 8 0x12-光谱解析-F0|F1|F2|F3 0x13-光谱解析-F0|F1|F2|F3计算后的结果 9 
            //0x20-直接上下位机获取FIGX的数据 11 16
            public Int32[] Fluo1000_Calibration_Data { get { return this.Data.Fluo1000_Calibration_Data; } } //暗电流3dB值 无光源3dB值



            /// <summary>
            /// 创建长度为256的byt
            /// </summary>
            /// <param name="nk_Mem">内存体</param>
            /// <param name="m_startidx">起始地址</param>
            /// <param name="m_newbytesnub">长度</param>
            /// <returns></returns>
            public static Int32[] Creat_int32s(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
            {
                // A 4-byte integer reader with no null check.
                Int32[] _Int32s = new Int32[m_newbytesnub];

                for (int i = 0; i < m_newbytesnub; i++) _Int32s[i] = BitConverter.ToInt32(nk_Mem, m_startidx + i * 4);

                return _Int32s;
            }
            /// <summary>
            /// Byte copy helper used for the 49-byte test-type table.
            /// </summary>
            public static byte[] Creat_bytes(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
            {
                byte[] _Byte = new byte[m_newbytesnub];

                for (int i = 0; i < m_newbytesnub; i++) _Byte[i] = nk_Mem[m_startidx + i];

                return _Byte;
            }

            /// <summary>
            /// FLUO1000荧光模块表
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct Fluo1000_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// Two header integers at 0 and 4.
                /// </summary>
                public Int32 Fluo1000_is_Test { get { return BitConverter.ToInt32(this.Nk_Mem, 0); } }  //上下位机禁止操作，禁止启动，不断发送请求  
                public Int32 Fluo1000_FG_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 4); } }  //分光10次完成   

                /// <summary>
                /// Tables of 49 integers, 196 bytes each: 8-203, 204-399, 400-595 and 596-791.
                /// Offsets are written as 8 + 49*4*k, for example 8 + 49*8 = 400.
                /// </summary>
                public Int32[] Fluo1000_Test_Knub { get { return Creat_int32s(this.Nk_Mem, 8, 49); } } // 每次分光数据状态标记
                public Int32[] Fluo1000_Test_DataValue { get { return Creat_int32s(this.Nk_Mem, 8 + 49 * 4, 49); } } //分光数据锁存
                public Int32[] Fluo1000_is_KwJZ { get { return Creat_int32s(this.Nk_Mem, 8 + 49 * 8, 49); } }   //酷乌校正是否OK
                public Int32[] Fluo1000_Data_Arrived { get { return Creat_int32s(this.Nk_Mem, 8 + 49 * 12, 49); } } //分光数据到达，DLL测试

                /// <summary>
                /// 49 bytes at 792-840. The two calibration integers then sit at 841-848 (8 + 784 +
                /// 49), an odd offset, so the buffer needs 849 bytes.
                /// </summary>
                public byte[] Fluo1000_Test_TestType { get { return Creat_bytes(this.Nk_Mem, 8 + 49 * 16, 49); } } // 测试类型标记
                //0x00-时间延时1  0x01-光亮|电磁干扰2  0x02-光信号(明)电磁干扰 |无光信号(暗)电磁干扰 3
                //0x03-光信号(弱)软光源抗干扰 4 0x04-光信号(强)软光源抗干扰 5  0x10-光信号 (明)硬光源抗干扰6
                //0x11-软光源抗干扰 7-光谱解析 8 0x12-光谱解析-F0|F1|F2|F3 0x13-光谱解析-F0|F1|F2|F3计算后的结果 9
                //0x20-直接上下位机获取FIGX的数据 11 16
                public Int32[] Fluo1000_Calibration_Data { get { return Creat_int32s(this.Nk_Mem, 8 + 49 * 16 + 49, 2); } } //暗电流3dB值 无光源3dB值

            }



        }

        /// <summary>
        /// JYKZB模块 产品41 PCR核酸提取可拆卸式。
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct JYKZB_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public Jykzb_Data Data;

            //JYKZB_基本比例控制系留项
            public double JyKzb_Module1_1 { get { return this.Data.JyKzb_Module1_1; } }
            /// <summary>
            /// Forwards to Jykzb_Data: twenty doubles grouped as four modules of five.
            /// </summary>
            public double JyKzb_Module1_2 { get { return this.Data.JyKzb_Module1_2; } }
            public double JyKzb_Module1_3 { get { return this.Data.JyKzb_Module1_3; } }
            public double JyKzb_Module1_4 { get { return this.Data.JyKzb_Module1_4; } }
            public double JyKzb_Module1_5 { get { return this.Data.JyKzb_Module1_5; } }
            public double JyKzb_Module2_1 { get { return this.Data.JyKzb_Module2_1; } }
            public double JyKzb_Module2_2 { get { return this.Data.JyKzb_Module2_2; } }
            public double JyKzb_Module2_3 { get { return this.Data.JyKzb_Module2_3; } }
            public double JyKzb_Module2_4 { get { return this.Data.JyKzb_Module2_4; } }
            public double JyKzb_Module2_5 { get { return this.Data.JyKzb_Module2_5; } }
            public double JyKzb_Module3_1 { get { return this.Data.JyKzb_Module3_1; } }
            public double JyKzb_Module3_2 { get { return this.Data.JyKzb_Module3_2; } }
            public double JyKzb_Module3_3 { get { return this.Data.JyKzb_Module3_3; } }
            public double JyKzb_Module3_4 { get { return this.Data.JyKzb_Module3_4; } }
            public double JyKzb_Module3_5 { get { return this.Data.JyKzb_Module3_5; } }
            public double JyKzb_Module4_1 { get { return this.Data.JyKzb_Module4_1; } }
            public double JyKzb_Module4_2 { get { return this.Data.JyKzb_Module4_2; } }
            public double JyKzb_Module4_3 { get { return this.Data.JyKzb_Module4_3; } }
            public double JyKzb_Module4_4 { get { return this.Data.JyKzb_Module4_4; } }
            public double JyKzb_Module4_5 { get { return this.Data.JyKzb_Module4_5; } }
            //Module Temp 模块温控
            public double Module_Current_Temp { get { return this.Data.Module_Current_Temp; } }
            //HeatCover 热盖模块状态是否接入（引导来让旧里测试关联产品信息）
            public double HeatCover_Current_Temp { get { return this.Data.HeatCover_Current_Temp; } }
            /// <summary>
            /// A double, then two integers.
            /// </summary>
            public double HeatSink_Current_Temp { get { return this.Data.HeatSink_Current_Temp; } }
            public Int32 Module_Temp_is_runOK { get { return this.Data.Module_Temp_is_runOK; } }
            public Int32 HeatCover_Temp_is_runOK { get { return this.Data.HeatCover_Temp_is_runOK; } }

            /// <summary>
            /// JYKZB模块 产品41 PCR核酸提取可拆卸式。
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct Jykzb_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                //JYKZB_基本比例控制系留项
                public double JyKzb_Module1_1 { get { return BitConverter.ToDouble(this.Nk_Mem, 0); } }
                /// <summary>
                /// Module m, item n is read at ((m-1)*5 + (n-1))*8. For example, Module3_2 is at
                /// (10 + 1)*8 = 88.
                /// </summary>
                public double JyKzb_Module1_2 { get { return BitConverter.ToDouble(this.Nk_Mem, 8); } }
                public double JyKzb_Module1_3 { get { return BitConverter.ToDouble(this.Nk_Mem, 16); } }
                public double JyKzb_Module1_4 { get { return BitConverter.ToDouble(this.Nk_Mem, 24); } }
                public double JyKzb_Module1_5 { get { return BitConverter.ToDouble(this.Nk_Mem, 32); } }
                public double JyKzb_Module2_1 { get { return BitConverter.ToDouble(this.Nk_Mem, 40); } }
                public double JyKzb_Module2_2 { get { return BitConverter.ToDouble(this.Nk_Mem, 48); } }
                public double JyKzb_Module2_3 { get { return BitConverter.ToDouble(this.Nk_Mem, 56); } }
                public double JyKzb_Module2_4 { get { return BitConverter.ToDouble(this.Nk_Mem, 64); } }
                public double JyKzb_Module2_5 { get { return BitConverter.ToDouble(this.Nk_Mem, 72); } }
                public double JyKzb_Module3_1 { get { return BitConverter.ToDouble(this.Nk_Mem, 80); } }
                public double JyKzb_Module3_2 { get { return BitConverter.ToDouble(this.Nk_Mem, 88); } }
                public double JyKzb_Module3_3 { get { return BitConverter.ToDouble(this.Nk_Mem, 96); } }
                public double JyKzb_Module3_4 { get { return BitConverter.ToDouble(this.Nk_Mem, 104); } }
                public double JyKzb_Module3_5 { get { return BitConverter.ToDouble(this.Nk_Mem, 112); } }
                public double JyKzb_Module4_1 { get { return BitConverter.ToDouble(this.Nk_Mem, 120); } }
                public double JyKzb_Module4_2 { get { return BitConverter.ToDouble(this.Nk_Mem, 128); } }
                public double JyKzb_Module4_3 { get { return BitConverter.ToDouble(this.Nk_Mem, 136); } }
                public double JyKzb_Module4_4 { get { return BitConverter.ToDouble(this.Nk_Mem, 144); } }
                public double JyKzb_Module4_5 { get { return BitConverter.ToDouble(this.Nk_Mem, 152); } }
                //Module Temp 模块温控
                public double Module_Current_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 160); } }
                //HeatCover 热盖模块状态是否接入（引导来让旧里测试关联产品信息）
                public double HeatCover_Current_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 168); } }
                /// <summary>
                /// Temperatures at 160, 168 and 176, and run flags at 184 and 188, for 192 bytes in
                /// all.
                /// </summary>
                public double HeatSink_Current_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 176); } }
                public Int32 Module_Temp_is_runOK { get { return BitConverter.ToInt32(this.Nk_Mem, 184); } }
                public Int32 HeatCover_Temp_is_runOK { get { return BitConverter.ToInt32(this.Nk_Mem, 188); } }
            }
        }

        /// <summary>
        /// YYQ热盖模块 产品41 PCR核酸提取可拆卸式。
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct YYQHOTG_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public Yyqhotg_Data Data;



            //YYQHOTG_基本比例控制系留项
            public double YYQHotG_Module1_1 { get { return this.Data.YYQHotG_Module1_1; } }
            /// <summary>
            /// The same layout as JYKZB_NK (twenty doubles, three more doubles, two integers),
            /// forwarded from Yyqhotg_Data.
            /// </summary>
            public double YYQHotG_Module1_2 { get { return this.Data.YYQHotG_Module1_2; } }
            public double YYQHotG_Module1_3 { get { return this.Data.YYQHotG_Module1_3; } }
            public double YYQHotG_Module1_4 { get { return this.Data.YYQHotG_Module1_4; } }
            public double YYQHotG_Module1_5 { get { return this.Data.YYQHotG_Module1_5; } }
            public double YYQHotG_Module2_1 { get { return this.Data.YYQHotG_Module2_1; } }
            public double YYQHotG_Module2_2 { get { return this.Data.YYQHotG_Module2_2; } }
            public double YYQHotG_Module2_3 { get { return this.Data.YYQHotG_Module2_3; } }
            public double YYQHotG_Module2_4 { get { return this.Data.YYQHotG_Module2_4; } }
            public double YYQHotG_Module2_5 { get { return this.Data.YYQHotG_Module2_5; } }
            public double YYQHotG_Module3_1 { get { return this.Data.YYQHotG_Module3_1; } }
            public double YYQHotG_Module3_2 { get { return this.Data.YYQHotG_Module3_2; } }
            public double YYQHotG_Module3_3 { get { return this.Data.YYQHotG_Module3_3; } }
            public double YYQHotG_Module3_4 { get { return this.Data.YYQHotG_Module3_4; } }
            public double YYQHotG_Module3_5 { get { return this.Data.YYQHotG_Module3_5; } }
            public double YYQHotG_Module4_1 { get { return this.Data.YYQHotG_Module4_1; } }
            public double YYQHotG_Module4_2 { get { return this.Data.YYQHotG_Module4_2; } }
            public double YYQHotG_Module4_3 { get { return this.Data.YYQHotG_Module4_3; } }
            public double YYQHotG_Module4_4 { get { return this.Data.YYQHotG_Module4_4; } }
            public double YYQHotG_Module4_5 { get { return this.Data.YYQHotG_Module4_5; } }
            //Module Temp 模块温控
            public double Module_Current_Temp { get { return this.Data.Module_Current_Temp; } }
            //HeatCover 热盖模块状态是否接入（引导来让旧里测试关联产品信息）
            public double HeatCover_Current_Temp { get { return this.Data.HeatCover_Current_Temp; } }
            public double HeatSink_Current_Temp { get { return this.Data.HeatSink_Current_Temp; } }
            public Int32 Module_Temp_is_runOK { get { return this.Data.Module_Temp_is_runOK; } }
            public Int32 HeatCover_Temp_is_runOK { get { return this.Data.HeatCover_Temp_is_runOK; } }

            /// <summary>
            /// YYQ热盖模块 产品41 PCR核酸提取可拆卸式。
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct Yyqhotg_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                //YYQHOTG_基本比例控制系留项
                public double YYQHotG_Module1_1 { get { return BitConverter.ToDouble(this.Nk_Mem, 0); } }
                /// <summary>
                /// The same offset rule as Jykzb_Data: index (m-1)*5 + (n-1), times 8.
                /// </summary>
                public double YYQHotG_Module1_2 { get { return BitConverter.ToDouble(this.Nk_Mem, 8); } }
                public double YYQHotG_Module1_3 { get { return BitConverter.ToDouble(this.Nk_Mem, 16); } }
                public double YYQHotG_Module1_4 { get { return BitConverter.ToDouble(this.Nk_Mem, 24); } }
                public double YYQHotG_Module1_5 { get { return BitConverter.ToDouble(this.Nk_Mem, 32); } }
                public double YYQHotG_Module2_1 { get { return BitConverter.ToDouble(this.Nk_Mem, 40); } }
                public double YYQHotG_Module2_2 { get { return BitConverter.ToDouble(this.Nk_Mem, 48); } }
                public double YYQHotG_Module2_3 { get { return BitConverter.ToDouble(this.Nk_Mem, 56); } }
                public double YYQHotG_Module2_4 { get { return BitConverter.ToDouble(this.Nk_Mem, 64); } }
                public double YYQHotG_Module2_5 { get { return BitConverter.ToDouble(this.Nk_Mem, 72); } }
                public double YYQHotG_Module3_1 { get { return BitConverter.ToDouble(this.Nk_Mem, 80); } }
                public double YYQHotG_Module3_2 { get { return BitConverter.ToDouble(this.Nk_Mem, 88); } }
                public double YYQHotG_Module3_3 { get { return BitConverter.ToDouble(this.Nk_Mem, 96); } }
                public double YYQHotG_Module3_4 { get { return BitConverter.ToDouble(this.Nk_Mem, 104); } }
                public double YYQHotG_Module3_5 { get { return BitConverter.ToDouble(this.Nk_Mem, 112); } }
                public double YYQHotG_Module4_1 { get { return BitConverter.ToDouble(this.Nk_Mem, 120); } }
                public double YYQHotG_Module4_2 { get { return BitConverter.ToDouble(this.Nk_Mem, 128); } }
                public double YYQHotG_Module4_3 { get { return BitConverter.ToDouble(this.Nk_Mem, 136); } }
                public double YYQHotG_Module4_4 { get { return BitConverter.ToDouble(this.Nk_Mem, 144); } }
                public double YYQHotG_Module4_5 { get { return BitConverter.ToDouble(this.Nk_Mem, 152); } }
                //Module Temp 模块温控
                public double Module_Current_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 160); } }
                //HeatCover 热盖模块状态是否接入（引导来让旧里测试关联产品信息）
                public double HeatCover_Current_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 168); } }
                /// <summary>
                /// Bytes 176-183, then integers at 184 and 188, so the buffer needs 192 bytes.
                /// </summary>
                public double HeatSink_Current_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 176); } }
                public Int32 Module_Temp_is_runOK { get { return BitConverter.ToInt32(this.Nk_Mem, 184); } }
                public Int32 HeatCover_Temp_is_runOK { get { return BitConverter.ToInt32(this.Nk_Mem, 188); } }
            }
        }

        /// <summary>
        /// PCRHOT模块 设计
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct PCRHOT_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public PcrHot_Data Data;

            /// <summary>
            /// Forwards to PcrHot_Data. The four double tables hold ten values each and are copied
            /// on every read.
            /// </summary>
            public byte Pcrhot_B_ModuleSubTD { get { return this.Data.Pcrhot_B_ModuleSubTD; } }
            public UInt32 Pcrhot_B_date { get { return this.Data.Pcrhot_B_date; } }
            public UInt32 Pcrhot_B_ver { get { return this.Data.Pcrhot_B_ver; } }
            public UInt32 Pcrhot_B_nub { get { return this.Data.Pcrhot_B_nub; } }

            //Module Temp 模块温控
            public byte Pcrhot_Hov_JZ_total { get { return this.Data.Pcrhot_Hov_JZ_total; } }
            /// <summary>
            /// Ten values each.
            /// </summary>
            public double[] Pcrhot_Hov_JZ_Tagret_temp { get { return this.Data.Pcrhot_Hov_JZ_Tagret_temp; } }
            public double[] Pcrhot_Hov_JZ_Amend_temp { get { return this.Data.Pcrhot_Hov_JZ_Amend_temp; } }
            public byte Pcrhot_Mod_JZ_total { get { return this.Data.Pcrhot_Mod_JZ_total; } }
            public double[] Pcrhot_Mod_JZ_Tagret_temp { get { return this.Data.Pcrhot_Mod_JZ_Tagret_temp; } }
            public double[] Pcrhot_Mod_JZ_Amend_temp { get { return this.Data.Pcrhot_Mod_JZ_Amend_temp; } }
            /// <summary>
            /// Two doubles and two integers.
            /// </summary>
            public double Pcrhot_Hov_Current_temp { get { return this.Data.Pcrhot_Hov_Current_temp; } }
            public double Pcrhot_Mod_Current_temp { get { return this.Data.Pcrhot_Mod_Current_temp; } }
            public Int32 Pcrhot_Hov_temp_OK { get { return this.Data.Pcrhot_Hov_temp_OK; } }
            public Int32 Pcrhot_Mod_temp_OK { get { return this.Data.Pcrhot_Mod_temp_OK; } }


            //PCR专业技术字段
            public double PcrHot_Hov_DownMoveMax { get { return this.Data.PcrHot_Hov_DownMoveMax; } }
            public double PcrHot_Hov_MoveToOutMax { get { return this.Data.PcrHot_Hov_MoveToOutMax; } }


            /// <summary>
            /// PCRHOT模块
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct PcrHot_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// Byte 0, then unsigned values at 1, 5 and 9.
                /// </summary>
                public byte Pcrhot_B_ModuleSubTD { get { return this.Nk_Mem[0]; } }
                public UInt32 Pcrhot_B_date { get { return BitConverter.ToUInt32(this.Nk_Mem, 1); } }
                public UInt32 Pcrhot_B_ver { get { return BitConverter.ToUInt32(this.Nk_Mem, 5); } }
                public UInt32 Pcrhot_B_nub { get { return BitConverter.ToUInt32(this.Nk_Mem, 9); } }

                //Module Temp 模块温控
                public byte Pcrhot_Hov_JZ_total { get { return this.Nk_Mem[13]; } }
                /// <summary>
                /// A count byte at 13, then two ten-double tables: 14-93 and 94-173 (14 + 80).
                /// </summary>
                public double[] Pcrhot_Hov_JZ_Tagret_temp { get { return Creat_doubles(this.Nk_Mem, 14, 10); } }
                public double[] Pcrhot_Hov_JZ_Amend_temp { get { return Creat_doubles(this.Nk_Mem, 14 + 80, 10); } }
                /// <summary>
                /// A second block begins at 174 with its own count byte, mirroring the first, with
                /// tables at 175-254 and 255-334.
                /// </summary>
                public byte Pcrhot_Mod_JZ_total { get { return this.Nk_Mem[174]; } }
                public double[] Pcrhot_Mod_JZ_Tagret_temp { get { return Creat_doubles(this.Nk_Mem, 174 + 1, 10); } }
                public double[] Pcrhot_Mod_JZ_Amend_temp { get { return Creat_doubles(this.Nk_Mem, 174 + 1 + 80, 10); } }
                /// <summary>
                /// 174 + 161 = 335 is the first byte after the second table. Doubles sit at 335 and
                /// 343, and integers at 351 and 355.
                /// </summary>
                public double Pcrhot_Hov_Current_temp { get { return BitConverter.ToDouble(this.Nk_Mem, 174 + 161); } }
                public double Pcrhot_Mod_Current_temp { get { return BitConverter.ToDouble(this.Nk_Mem, 174 + 169); } }
                public Int32 Pcrhot_Hov_temp_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 174 + 177); } }
                public Int32 Pcrhot_Mod_temp_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 174 + 181); } }

                //PCR专业技术字段
                public double PcrHot_Hov_DownMoveMax { get { return BitConverter.ToDouble(this.Nk_Mem, 185 + 174); } }
                /// <summary>
                /// With the line above, doubles sit at 185 + 174 = 359 and 193 + 174 = 367, so the
                /// buffer needs 375 bytes.
                /// </summary>
                public double PcrHot_Hov_MoveToOutMax { get { return BitConverter.ToDouble(this.Nk_Mem, 193 + 174); } }

                /// <summary>
                /// 创建长度为256的byt
                /// </summary>
                /// <param name="nk_Mem">内存体</param>
                /// <param name="m_startidx">起始地址</param>
                /// <param name="m_newbytesnub">长度</param>
                /// <returns></returns>
                public static double[] Creat_doubles(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
                {
                    // Reads m_newbytesnub doubles, 8 bytes apart.
                    double[] _Doubles = new double[m_newbytesnub];

                    // Throws if the table runs past the buffer. There is no null check.
                    for (int i = 0; i < m_newbytesnub; i++) _Doubles[i] = BitConverter.ToDouble(nk_Mem, m_startidx + i * 8);

                    return _Doubles;
                }
            }
        }

        /// <summary>
        /// YYQWKB模块 产品41 PCR核酸提取可拆卸式
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct PCRWKB_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public PcrWkb_Data Data;

            //基本比例控制系留项
            public double PcrWkb_Module1_1 { get { return this.Data.PcrWkb_Module1_1; } }
            /// <summary>
            /// Forwards to PcrWkb_Data: fifteen doubles grouped as three modules of five.
            /// </summary>
            public double PcrWkb_Module1_2 { get { return this.Data.PcrWkb_Module1_2; } }
            public double PcrWkb_Module1_3 { get { return this.Data.PcrWkb_Module1_3; } }
            public double PcrWkb_Module1_4 { get { return this.Data.PcrWkb_Module1_4; } }
            public double PcrWkb_Module1_5 { get { return this.Data.PcrWkb_Module1_5; } }
            public double PcrWkb_Module2_1 { get { return this.Data.PcrWkb_Module2_1; } }
            public double PcrWkb_Module2_2 { get { return this.Data.PcrWkb_Module2_2; } }
            public double PcrWkb_Module2_3 { get { return this.Data.PcrWkb_Module2_3; } }
            public double PcrWkb_Module2_4 { get { return this.Data.PcrWkb_Module2_4; } }
            public double PcrWkb_Module2_5 { get { return this.Data.PcrWkb_Module2_5; } }
            public double PcrWkb_Module3_1 { get { return this.Data.PcrWkb_Module3_1; } }
            public double PcrWkb_Module3_2 { get { return this.Data.PcrWkb_Module3_2; } }
            public double PcrWkb_Module3_3 { get { return this.Data.PcrWkb_Module3_3; } }
            public double PcrWkb_Module3_4 { get { return this.Data.PcrWkb_Module3_4; } }
            public double PcrWkb_Module3_5 { get { return this.Data.PcrWkb_Module3_5; } }


            /// <summary>
            /// Three temperatures, then three run-state integers.
            /// </summary>
            public double Module1_Current_Temp { get { return this.Data.Module1_Current_Temp; } }
            public double Module2_Current_Temp { get { return this.Data.Module2_Current_Temp; } }
            public double HeatCover_Current_Temp { get { return this.Data.HeatCover_Current_Temp; } }

            public Int32 Module1_Temp_is_runOK { get { return this.Data.Module1_Temp_is_runOK; } }
            public Int32 Module2_Temp_is_runOK { get { return this.Data.Module2_Temp_is_runOK; } }
            public Int32 HeatCover_Temp_is_runOK { get { return this.Data.HeatCover_Temp_is_runOK; } }

            /// <summary>
            /// A double, then integers; offsets are given in PcrWkb_Data.
            /// </summary>
            public double ELE_Xc { get { return this.Data.ELE_Xc; } } //旋转开始时时间
            public Int32 ELE_speed { get { return this.Data.ELE_speed; } } //旋转定常速度
            public Int32 ELE_Tspeed { get { return this.Data.ELE_Tspeed; } } //旋转当前速度


            public Int32 ELE_Set_OK { get { return this.Data.ELE_Set_OK; } } //设置成功

            public Int32 ELE_Format_OK { get { return this.Data.ELE_Format_OK; } } //复位成功
            public Int32 ELE_Move_OK { get { return this.Data.ELE_Move_OK; } } //移动成功

            public Int32 Rotate_ELE_Format_OK { get { return this.Data.Rotate_ELE_Format_OK; } } //旋出复位成功

            public double Rotate_ELE_calibrtion_Value { get { return this.Data.Rotate_ELE_calibrtion_Value; } } //旋出调整值成功


            /// <summary>
            /// PCRWKB模块
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct PcrWkb_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                //基本比例控制系留项
                public double PcrWkb_Module1_1 { get { return BitConverter.ToDouble(this.Nk_Mem, 0); } }
                /// <summary>
                /// Module m, item n is read at ((m-1)*5 + (n-1))*8, and the fifteen values end at
                /// byte 119.
                /// </summary>
                public double PcrWkb_Module1_2 { get { return BitConverter.ToDouble(this.Nk_Mem, 8); } }
                public double PcrWkb_Module1_3 { get { return BitConverter.ToDouble(this.Nk_Mem, 16); } }
                public double PcrWkb_Module1_4 { get { return BitConverter.ToDouble(this.Nk_Mem, 24); } }
                public double PcrWkb_Module1_5 { get { return BitConverter.ToDouble(this.Nk_Mem, 32); } }
                public double PcrWkb_Module2_1 { get { return BitConverter.ToDouble(this.Nk_Mem, 40); } }
                public double PcrWkb_Module2_2 { get { return BitConverter.ToDouble(this.Nk_Mem, 48); } }
                public double PcrWkb_Module2_3 { get { return BitConverter.ToDouble(this.Nk_Mem, 56); } }
                public double PcrWkb_Module2_4 { get { return BitConverter.ToDouble(this.Nk_Mem, 64); } }
                public double PcrWkb_Module2_5 { get { return BitConverter.ToDouble(this.Nk_Mem, 72); } }
                public double PcrWkb_Module3_1 { get { return BitConverter.ToDouble(this.Nk_Mem, 80); } }
                public double PcrWkb_Module3_2 { get { return BitConverter.ToDouble(this.Nk_Mem, 88); } }
                public double PcrWkb_Module3_3 { get { return BitConverter.ToDouble(this.Nk_Mem, 96); } }
                public double PcrWkb_Module3_4 { get { return BitConverter.ToDouble(this.Nk_Mem, 104); } }
                public double PcrWkb_Module3_5 { get { return BitConverter.ToDouble(this.Nk_Mem, 112); } }


                /// <summary>
                /// Doubles at 120, 128 and 136, then integers at 144, 148 and 152.
                /// </summary>
                public double Module1_Current_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 120); } }
                public double Module2_Current_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 128); } }
                public double HeatCover_Current_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 136); } }

                public Int32 Module1_Temp_is_runOK { get { return BitConverter.ToInt32(this.Nk_Mem, 144); } }
                public Int32 Module2_Temp_is_runOK { get { return BitConverter.ToInt32(this.Nk_Mem, 148); } }
                public Int32 HeatCover_Temp_is_runOK { get { return BitConverter.ToInt32(this.Nk_Mem, 152); } }

                /// <summary>
                /// A double at 156-163. The offsets below are written as the 4-byte sequence 156,
                /// 160 and so on, plus 8 to step over this double.
                /// </summary>
                public double ELE_Xc { get { return BitConverter.ToDouble(this.Nk_Mem, 156); } } //旋转开始时时间
                /// <summary>
                /// 164, 168, 172, 176, 180 and 184: six integers.
                /// </summary>
                public Int32 ELE_speed { get { return BitConverter.ToInt32(this.Nk_Mem, 156 + 8); } } //旋转定常速度
                public Int32 ELE_Tspeed { get { return BitConverter.ToInt32(this.Nk_Mem, 160 + 8); } } //旋转当前速度

                public Int32 ELE_Set_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 164 + 8); } } //设置成功
                public Int32 ELE_Format_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 168 + 8); } } //复位成功
                public Int32 ELE_Move_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 172 + 8); } } //移动成功
                public Int32 Rotate_ELE_Format_OK { get { return BitConverter.ToInt32(this.Nk_Mem, 176 + 8); } } //旋出复位成功
                /// <summary>
                /// 180 + 8 = 188, a double at 188-195, so the buffer needs 196 bytes.
                /// </summary>
                public double Rotate_ELE_calibrtion_Value { get { return BitConverter.ToDouble(this.Nk_Mem, 180 + 8); } } //旋出调整值成功
            }
        }

        /// <summary>
        /// CENTRDEV模块 产品41 PCR核酸提取可拆卸式。
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct CENTRDEV_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public Centrdev_Data Data;

            /// <summary>
            /// Forwards to Centrdev_Data: mostly raw bytes, with two 4-byte integers.
            /// </summary>
            public byte Centrdev_Oripoint { get { return this.Data.Centrdev_Oripoint; } } //0x00默认无操作,0x01复位，搜索正常出口，值为 60 //全0x09PCR托盘协议复位
            public byte Centrdev_lock_unlock_OK { get { return this.Data.Centrdev_lock_unlock_OK; } } //锁定后完成
            public byte Centrdev_Format_OK { get { return this.Data.Centrdev_Format_OK; } } //初始化完成 
            public byte Centrdev_AB_Transposition_OK { get { return this.Data.Centrdev_AB_Transposition_OK; } } //AB调位完成AB需要对调圈数
            public byte Centrdev_continue_max_speed { get { return this.Data.Centrdev_continue_max_speed; } } 
            public byte Centrdev_stat { get { return this.Data.Centrdev_stat; } } 
            /// <summary>
            /// A 4-byte integer.
            /// </summary>
            public Int32 Centrdev_stat_speed { get { return this.Data.Centrdev_stat_speed; } }  
            public byte Centrdev_stop { get { return this.Data.Centrdev_stop; } } 
            public byte Centrdev_WeiT_Jz_OK { get { return this.Data.Centrdev_WeiT_Jz_OK; } } //位线置校正完成
            public byte Centrdev_RD_Jz_OK { get { return this.Data.Centrdev_RD_Jz_OK; } }
            public Int32 Centrdev_RD_Jz_Value { get { return this.Data.Centrdev_RD_Jz_Value; } }  



            /// <summary>
            /// CENTRDEV模块
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct Centrdev_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// Six raw bytes at 0-5.
                /// </summary>
                public byte Centrdev_Oripoint { get { return this.Nk_Mem[0]; } } //0x00默认无操作,0x01复位，搜索正常出口，值为 60 //全0x09PCR托盘协议复位
                public byte Centrdev_lock_unlock_OK { get { return this.Nk_Mem[1]; } } //锁定后完成
                public byte Centrdev_Format_OK { get { return this.Nk_Mem[2]; } } //初始化完成 
                public byte Centrdev_AB_Transposition_OK { get { return this.Nk_Mem[3]; } } //AB调位完成AB需要对调圈数
                public byte Centrdev_continue_max_speed { get { return this.Nk_Mem[4]; } }
                public byte Centrdev_stat { get { return this.Nk_Mem[5]; } }
                /// <summary>
                /// 5 + 1*1 = 6, so this integer sits at 6-9 and Centrdev_stop lands at 10.
                /// </summary>
                public Int32 Centrdev_stat_speed { get { return BitConverter.ToInt32(this.Nk_Mem, 5 + 1 * 1); } }
                public byte Centrdev_stop { get { return this.Nk_Mem[10]; } }
                public byte Centrdev_WeiT_Jz_OK { get { return this.Nk_Mem[11]; } } //位线置校正完成
                public byte Centrdev_RD_Jz_OK { get { return this.Nk_Mem[12]; } }
                /// <summary>
                /// 12 + 1 = 13, so this integer sits at 13-16, and the buffer needs 17 bytes.
                /// </summary>
                public Int32 Centrdev_RD_Jz_Value { get { return BitConverter.ToInt32(this.Nk_Mem, 12 + 1 * 1); } }

            }
        }

        /// <summary>
        /// SM模块 产品41 PCR核酸提取可拆卸式
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct SM_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public SM_Data Data;

            /// <summary>
            /// Forwards to SM_Data. SM_GJ_Data builds a whole nested record tree on every access.
            /// </summary>
            public byte SM_Format_OK { get { return this.Data.SM_Format_OK; } }

            public byte SM_NOW_CMD { get { return this.Data.SM_NOW_CMD; } }

            public byte SM_Set_OK { get { return this.Data.SM_Set_OK; } }

            public Int32 RET_idx_auto { get { return this.Data.RET_idx_auto; } }

            /// <summary>
            /// Each read decodes five groups with twenty sub-records each and allocates over a
            /// hundred arrays, so read it once and keep the result.
            /// </summary>
            public SM_Gj_1_12 SM_GJ_Data { get { return this.Data.SM_GJ_Data; } }

            /// <summary>
            /// SM模块 产品41 PCR核酸提取可拆卸式
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct SM_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// Bytes 0, 1 and 2, then an integer at 3-6. The group records start at 7.
                /// </summary>
                public byte SM_Format_OK { get { return this.Nk_Mem[0]; } }

                public byte SM_NOW_CMD { get { return this.Nk_Mem[1]; } }
                public byte SM_Set_OK { get { return this.Nk_Mem[2]; } }
                public Int32 RET_idx_auto { get { return BitConverter.ToInt32(this.Nk_Mem, 3); } }

                /// <summary>
                /// Five group records from byte 7, each 1065 bytes long, so the buffer needs 7 +
                /// 5*1065 = 5332 bytes.
                /// </summary>
                public SM_Gj_1_12 SM_GJ_Data { get { return CreatGj1_12(this.Nk_Mem, 7, 5); } }
                /// <summary>
                /// Decodes m_newGjs_nub group records. Each record is 4*2 + 1 + 1 + 15 + 20*52 =
                /// 1065 bytes: two integers, two bytes, a 15-byte name and twenty 52-byte
                /// sub-records.
                /// </summary>
                public SM_Gj_1_12 CreatGj1_12(byte[] nk_Mem, int m_startidx, int m_newGjs_nub)
                {
                    // Creating the struct with new leaves m_GJ1_12 null until the next line
                    // allocates the array.
                    SM_Gj_1_12 _Gj1_12 = new SM_Gj_1_12();

                    _Gj1_12.m_GJ1_12 = new SMGj_A_Q[m_newGjs_nub];

                    // Record i starts at m_startidx + i*1065. With start 7, record 2 starts at 7 +
                    // 2130 = 2137.
                    for (int i = 0; i < m_newGjs_nub; i++)
                    {
                        // Within a record: an integer at +0, an integer at +4, a byte at +8, a
                        // byte at +9, the name at +10 to +24, and sub-records from +25.
                        _Gj1_12.m_GJ1_12[i].m_02_0d0a = BitConverter.ToInt32(nk_Mem, m_startidx + i * (4 * 2 + 1 + 1 + 15 + 20 * 52));
                        _Gj1_12.m_GJ1_12[i].m_now_G_Nub = BitConverter.ToInt32(nk_Mem, m_startidx + i * (4 * 2 + 1 + 1 + 15 + 20 * 52) + 4);
                        _Gj1_12.m_GJ1_12[i].m_On = nk_Mem[m_startidx + i * (4 * 2 + 1 + 1 + 15 + 20 * 52) + 4 + 4];
                        _Gj1_12.m_GJ1_12[i].m_Ok = nk_Mem[m_startidx + i * (4 * 2 + 1 + 1 + 15 + 20 * 52) + 4 + 4 + 1];
                        _Gj1_12.m_GJ1_12[i].m_Name = Creat_bytes(nk_Mem, m_startidx + i * (4 * 2 + 1 + 1 + 15 + 20 * 52) + 4 + 4 + 1 + 1, 15);
                        // Sub-records begin 25 bytes into the record, and 25 + 20*52 = 1065
                        // matches the stride above, so records follow one another with no gap.
                        _Gj1_12.m_GJ1_12[i].m_GJ_2w = CreatSM1_20(nk_Mem, m_startidx + i * (4 * 2 + 1 + 1 + 15 + 20 * 52) + 4 + 4 + 1 + 1 + 15, 20);
                    }

                    return _Gj1_12;
                }
                /// <summary>
                /// Decodes m_newSMs_nub sub-records of 52 bytes each: two single bytes, then 50 raw
                /// bytes.
                /// </summary>
                public SM1_20_2W[] CreatSM1_20(byte[] nk_Mem, int m_startidx, int m_newSMs_nub)
                {
                    SM1_20_2W[] _SMs = new SM1_20_2W[m_newSMs_nub];

                    for (int i = 0; i < m_newSMs_nub; i++)
                    {
                        // Sub-record i starts at m_startidx + 52*i. In record 2, sub-record 3
                        // starts at 2137 + 25 + 156 = 2318.
                        _SMs[i].m_G_SM = nk_Mem[m_startidx + i * (1 + 1 + 50)];
                        _SMs[i].m_2WM_on = nk_Mem[m_startidx + i * (1 + 1 + 50) + 1];
                        // Payload bytes +2 to +51 are copied into a fresh array.
                        _SMs[i].m_2WM = Creat_bytes(nk_Mem, m_startidx + i * (1 + 1 + 50) + 2, 50);
                    }

                    return _SMs;
                }


                /// <summary>
                /// Instance copy helper with no null or range checks.
                /// </summary>
                public byte[] Creat_bytes(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
                {
                    byte[] _Mem = new byte[m_newbytesnub];

                    for (int i = 0; i < m_newbytesnub; i++) _Mem[i] = nk_Mem[m_startidx + i];

                    return _Mem;
                }

            }

            /// <summary>
            /// One sub-record: two bytes and a 50-byte array. The array field is a reference, so
            /// this type's own layout is not the 52-byte layout in the buffer, which CreatSM1_20
            /// decodes by hand.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct SM1_20_2W
            {
                public byte m_G_SM;
                public byte m_2WM_on;
                public byte[] m_2WM;
            };


            /// <summary>
            /// One group record as CreatGj1_12 builds it. When built there, m_Name always holds 15
            /// bytes and m_GJ_2w holds 20 sub-records.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct SMGj_A_Q
            {//上下位机不是同一个人写的，所以要重新组织
                public Int32 m_02_0d0a;
                public Int32 m_now_G_Nub;
                public byte m_On;
                public byte m_Ok;
                public byte[] m_Name;
                public SM1_20_2W[] m_GJ_2w;
            };


            /// <summary>
            /// Holds the decoded group array. A default instance has it null.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct SM_Gj_1_12
            {
                public SMGj_A_Q[] m_GJ1_12;
            };


        }

        /// <summary>
        /// HYBH—AD95 荧光找精度定位化学发光垂直找孔方案
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct HYB_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public HYB_Data Data;
     

            /// <summary>
            ///   0x00实时精度，0x00条子码接受完成，0x02实验结果数据完成（可取数据），0x03异常错误发生}
            /// </summary>
            public UInt64 m_HYB_Error { get { return Data.m_HYB_Error; } }

            /// <summary>
            /// HYBH—AD95 荧光找精度定位化学发光垂直找孔方案
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct HYB_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                ///   0x00实时精度，0x00条子码接受完成，0x02实验结果数据完成（可取数据），0x03异常错误发生}
                /// </summary>
                public UInt64 m_HYB_Error { get { return BitConverter.ToUInt64(this.Nk_Mem, 0); } }
            }
        };

        /// <summary>
        /// PCRAIOMAC模块 产品41 PCR核酸提取可拆卸式。
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct PCRAIOMAC_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public PCRAIOMAC_Data Data;

            /// <summary>
            /// Forwards to PCRAIOMAC_Data: integers, doubles and a 64-bit error value.
            /// </summary>
            public Int32 m_PcrAioMac_Heatcover_Loc { get { return this.Data.m_PcrAioMac_Heatcover_Loc; } }
            public Int32 m_PcrAioMac_Run_STAT { get { return this.Data.m_PcrAioMac_Run_STAT; } } //状态标记
            public double m_PcrAioMac_Module_Temp { get { return this.Data.m_PcrAioMac_Module_Temp; } } //PCR模块温度
            public double m_PcrAioMac_Heatcover_Temp { get { return this.Data.m_PcrAioMac_Heatcover_Temp; } } //热盖模块温度
            public double m_PcrAioMac_Environment_Temp { get { return this.Data.m_PcrAioMac_Environment_Temp; } }
            /// <summary>
            /// Three calibration doubles.
            /// </summary>
            public double m_PcrAioMac_Calibration_Module1_Temp { get { return this.Data.m_PcrAioMac_Calibration_Module1_Temp; } }
            public double m_PcrAioMac_Calibration_Module2_Temp { get { return this.Data.m_PcrAioMac_Calibration_Module2_Temp; } }
            public double m_PcrAioMac_Calibration_Module3_Temp { get { return this.Data.m_PcrAioMac_Calibration_Module3_Temp; } }
            public Int32 m_PcrAioMac_Temp_Current_DS { get { return this.Data.m_PcrAioMac_Temp_Current_DS; } }
            public Int32 m_PcrAioMac_Temp_Current_Round_DS { get { return this.Data.m_PcrAioMac_Temp_Current_Round_DS; } }
            public Int32 m_PcrAioMac_Temp_Current_Round { get { return this.Data.m_PcrAioMac_Temp_Current_Round; } }
            public double m_PcrAioMac_Module_Loc { get { return this.Data.m_PcrAioMac_Module_Loc; } } //当前模块的温度值
            public double m_PcrAioMac_SealingFILM_Loc { get { return this.Data.m_PcrAioMac_SealingFILM_Loc; } } //当前封膜值
            public UInt64 m_PCRAIOMAC_Error { get { return this.Data.m_PCRAIOMAC_Error; } } //获取错误标记

            /// <summary>
            /// PCRAIOMAC模块 
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct PCRAIOMAC_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// Integers at 0 and 4, then doubles every 8 bytes from 8 to 48.
                /// </summary>
                public Int32 m_PcrAioMac_Heatcover_Loc { get { return BitConverter.ToInt32(this.Nk_Mem, 0); } }
                public Int32 m_PcrAioMac_Run_STAT { get { return BitConverter.ToInt32(this.Nk_Mem, 4); } } //状态标记
                public double m_PcrAioMac_Module_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 8); } } //PCR模块温度
                public double m_PcrAioMac_Heatcover_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 16); } } //热盖模块温度
                public double m_PcrAioMac_Environment_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 24); } }
                public double m_PcrAioMac_Calibration_Module1_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 32); } }
                public double m_PcrAioMac_Calibration_Module2_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 40); } }
                public double m_PcrAioMac_Calibration_Module3_Temp { get { return BitConverter.ToDouble(this.Nk_Mem, 48); } }
                /// <summary>
                /// Integers at 56, 60 and 64. The next double begins at 68, a 4-byte boundary.
                /// </summary>
                public Int32 m_PcrAioMac_Temp_Current_DS { get { return BitConverter.ToInt32(this.Nk_Mem, 56); } }
                public Int32 m_PcrAioMac_Temp_Current_Round_DS { get { return BitConverter.ToInt32(this.Nk_Mem, 60); } }
                public Int32 m_PcrAioMac_Temp_Current_Round { get { return BitConverter.ToInt32(this.Nk_Mem, 64); } }
                public double m_PcrAioMac_Module_Loc { get { return BitConverter.ToDouble(this.Nk_Mem, 68); } } //当前模块的温度值
                public double m_PcrAioMac_SealingFILM_Loc { get { return BitConverter.ToDouble(this.Nk_Mem, 76); } } //当前封膜值
                /// <summary>
                /// An unsigned 64-bit value at 84-91, so the buffer needs 92 bytes.
                /// </summary>
                public UInt64 m_PCRAIOMAC_Error { get { return BitConverter.ToUInt64(this.Nk_Mem, 84); } } //获取错误标记
            }

        }

        /// <summary>
        /// ALARMFZB模块 产品41 PCR核酸提取可拆卸式
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct ALARMFZB_NK
        {
            /// <summary>
            /// 映射数据
            /// </summary>
            public ALARMFZB_Data Data;

            /// <summary>
            /// Four raw bytes, copied on each access, plus an integer from byte 4.
            /// </summary>
            public byte[] m_AlarmFzb_MicroSwitch_STAT { get { return this.Data.m_AlarmFzb_MicroSwitch_STAT; } } //状态标记
            public Int32 m_AlarmFzb_Sos_Stat { get { return this.Data.m_AlarmFzb_Sos_Stat; } } //SOS错误代码


            /// <summary>
            /// ALARMFZB模块
            /// </summary> 
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct ALARMFZB_Data
            {
                //内存直接映射
                public byte[] Nk_Mem;
                /// <summary>
                /// 元素首地址
                /// </summary>
                public IntPtr _Ptr;

                /// <summary>
                /// Bytes 0-3 are copied, and the integer at 4-7 follows, so 8 bytes are required.
                /// </summary>
                public byte[] m_AlarmFzb_MicroSwitch_STAT { get { return Creat_bytes(this.Nk_Mem, 0,4); } } //状态标记
                public Int32 m_AlarmFzb_Sos_Stat { get { return BitConverter.ToInt32(this.Nk_Mem, 4); } } //SOS错误代码

                /// <summary>
                /// Instance copy helper local to this struct, with no bounds check.
                /// </summary>
                public byte[] Creat_bytes(byte[] nk_Mem, int m_startidx, int m_newbytesnub)
                {
                    byte[] _Mem = new byte[m_newbytesnub];

                    for (int i = 0; i < m_newbytesnub; i++) _Mem[i] = nk_Mem[m_startidx + i];

                    return _Mem;
                }

            }
        }

        /// <summary>
        /// TMC第一步固定数据 自组织C0加速 
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct TMCCoolStep_Struct
        {
            /// <summary>
            /// Plain fields in declared order. With Pack=1 and sequential layout, marshaling places
            /// them at byte offsets 0, 1, 2, 10, 18, 19, 20-23, 24, 25, 26, 27, 31, 35, 39, 43 and
            /// 47, for 51 bytes in all. These are the same offsets TMCCool_Data reads.
            /// </summary>
            public byte F0_CvON; //是否打开超声 1 打开
            public byte F0_ConfV; //是否确认有管子 没管子不让超声

            /// <summary>
            /// Doubles at 2 and 10, with no padding because of Pack=1.
            /// </summary>
            public double F0_Loc1; //位置搜索引导 加速减速位置
            public double F0_Loc2; //位置搜索引导 加速减速位置
            public byte F0_Bclj; //是否打开背离监控
            public byte F0_Ydlj; //是否监控样品量变化

            /// <summary>
            /// Bytes 20-23.
            /// </summary>
            public byte F1_COOLCONF0; //空载超声工作量最大
            public byte F1_COOLCONF1; //量1
            public byte F1_COOLCONF2; //量12
            public byte F1_COOLCONF3; //量13

            public byte F1_BCLJ; //背离监控用到值
            public byte F1_YDLJ; //样品量监控用到值

            /// <summary>
            /// Byte 26, so the integers after it start at the odd offset 27.
            /// </summary>
            public byte F2_TYPE; //0x 类型 空载热量超时+ x1 样品量变化+ X2 延迟X3 降低速度+ x4 降低C0
            /// <summary>
            /// Integers at 27, 31 and 35.
            /// </summary>
            public Int32 F2_YDXC; //延迟超声毫秒            
            public Int32 F2_YDSD; //延迟升档毫秒
            public Int32 F2_YDJJJSD; //降低升档速度


            //返回值
            public Int32 RET_idx; //返回checkIDX
            /// <summary>
            /// RET_idx sits at 39 and these two at 43 and 47. Unlike TMCCool_Data, there is no
            /// m_MemcheckOK at 51.
            /// </summary>
            public Int32 RET_OVER; //预警停止
            public Int32 RET_PD; //程序继续
        }


    };

}
