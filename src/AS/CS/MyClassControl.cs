/*
 * Declares cdecl entry points in MAgreement_232.dll and two bindable holders for step parameters.
 * AlarmFzb_Funtion covers calls such as AlarmFZB_Open_FS, AlarmFZB_Open_Door,
 * AlarmFZB_Open_RGB_Light and a firmware update, and its enums list the integer codes callers
 * pass. HSB225_Funtion maps its managed names onto native HSB_ exports and adds the step calls
 * HSB225_Cs_Step1 to HSB225_Cs_Step4, plus HSB225_Cs_OVER and HSB225_Run. Every native call takes
 * an AS203_SYS_.Work_TD value first and returns a bare int that no shown code interprets. Ui_Value
 * holds the editable values for the four steps and raises PropertyChanged on each set. List_Value
 * copies those values into a separate object whose property names end in B.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {
        /// <summary>
        /// Holds only extern declarations, enums and one static field, so it keeps no per-device
        /// state. The device is chosen solely by the Work_TD argument of each call. The runtime
        /// resolves MAgreement_232.dll by name the first time one of these methods is called, so a
        /// missing DLL surfaces as a DllNotFoundException only at that point. Cdecl must match how
        /// the native exports were built, otherwise the stack is unbalanced after each call.
        /// </summary>
        public static class AlarmFzb_Funtion
        {
            /// <summary>
            /// Both calls take only the Work_TD value, so any result comes back solely through the
            /// int return value.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int AlarmFZB_Format(AS203_SYS_.Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int AlarmFZB_Get_MicroSwitch_Stat(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// No extern signature uses this enum type, so callers cast it. For example,
            /// (int)DCT_Switch.On passes 1 as m_DCT_Off_On to AlarmFZB_Open_DCT.
            /// </summary>
            public enum DCT_Switch
            {
                Off = 0,
                On = 1
            }

            /// <summary>
            /// Numbering starts at 1 to fit m_DCT_Nub1_2. default(DCT_nub) is 0, which matches no
            /// named member, so an unset field of this type casts to 0.
            /// </summary>
            public enum DCT_nub
            {
                DCT_1 = 1,
                DCT_2 = 2,
            }

            /// <summary>
            /// Same 0/1 pairing as DCT_Switch, used as the m_Door_Off_On argument of
            /// AlarmFZB_Open_Door after a cast to int.
            /// </summary>
            public enum Door_Switch
            {
                Off = 0,
                On = 1
            }

            /// <summary>
            /// Supplies the m_Door_Nub1_2 argument. The values are 1-based, as with DCT_nub.
            /// </summary>
            public enum Door_nub
            {
                Door_1 = 1,
                Door_2 = 2,
            }


            //风扇打开===================================

            public static int FS_Close = 0;
            /// <summary>
            /// Fan number and speed are plain ints, and nothing on the managed side clamps them. A
            /// speed of 150 or a number of 0 reaches the native call unchanged. FS_Close just above
            /// is public, static and not readonly, so every caller shares one copy and any code can
            /// reassign it.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int AlarmFZB_Open_FS(AS203_SYS_.Work_TD m_TD1_5, int m_FS_Nub1_3, int m_FS_Speed0_100);

            /// <summary>
            /// The values 1 to 3 are meant for the m_FS_Nub1_3 argument of AlarmFZB_Open_FS. Cast
            /// with (int)FS_nub.FS_2, which gives 2.
            /// </summary>
            public enum FS_nub
            {
                FS_1 = 1,
                FS_2 = 2,
                FS_3 = 3,
            }



            /// <summary>
            /// Takes a number from ZWD_nub and an off/on code from ZWD_Switch, both passed as int.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int AlarmFZB_Open_ZWD(AS203_SYS_.Work_TD m_TD1_5, int m_ZWD_Nub1_4, int m_ZWD_Off_On);


            /// <summary>
            /// Four members numbered 1 to 4, matching m_ZWD_Nub1_4. There is no member 0.
            /// </summary>
            public enum ZWD_nub
            {
                ZWD_1 = 1,
                ZWD_2 = 2,
                ZWD_3 = 3,
                ZWD_4 = 4,
            }

            /// <summary>
            /// 0 means Off and 1 means On. It is passed as m_ZWD_Off_On.
            /// </summary>
            public enum ZWD_Switch
            {
                Off = 0,
                On = 1
            }

            /// <summary>
            /// Same shape as AlarmFZB_Open_ZWD, but it has two numbered targets from ZMD_nub and an
            /// off/on code from ZMD_Switch.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int AlarmFZB_Open_ZMD(AS203_SYS_.Work_TD m_TD1_5, int m_ZMD_Nub1_2, int m_ZMD_Off_On);
            /// <summary>
            /// 1 and 2 feed the m_ZMD_Nub1_2 argument.
            /// </summary>
            public enum ZMD_nub
            {
                ZMD_1 = 1,
                ZMD_2 = 2,
            }

            /// <summary>
            /// Off is 0 and On is 1. It is cast to int for m_ZMD_Off_On.
            /// </summary>
            public enum ZMD_Switch
            {
                Off = 0,
                On = 1
            }


            /// <summary>
            /// Takes a number from DCT_nub and a state from DCT_Switch. Each call sets one numbered
            /// target, so setting both needs two calls.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int AlarmFZB_Open_DCT(AS203_SYS_.Work_TD m_TD1_5, int m_DCT_Nub1_2, int m_DCT_Off_On);
            /// <summary>
            /// Takes a number from Door_nub and a state from Door_Switch, in the same pattern as
            /// AlarmFZB_Open_DCT.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int AlarmFZB_Open_Door(AS203_SYS_.Work_TD m_TD1_5, int m_Door_Nub1_2, int m_Door_Off_On);

            /// <summary>
            /// One int selects one of four exclusive states. Close_Light is 0, and Yellow_Light
            /// passed as (int)RGB_Light_Switch.Yellow_Light becomes 3, so a single call both clears
            /// and sets the colour.
            /// </summary>
            public enum RGB_Light_Switch
            {
                Close_Light = 0,
                Red_Light = 1,
                Green_Light = 2,
                Yellow_Light = 3
            }

            /// <summary>
            /// m_Close_or_R_G_Y takes the RGB_Light_Switch value cast to int. Values outside 0 to 3
            /// are not filtered here.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int AlarmFZB_Open_RGB_Light(AS203_SYS_.Work_TD m_TD1_5, int m_Close_or_R_G_Y);

            /// <summary>
            /// 0 and 1 map to the m_Close_or_Open argument of AlarmFZB_Open_WMQ.
            /// </summary>
            public enum WMQ_Switch
            {
                Off = 0,
                On = 1
            }

            /// <summary>
            /// This call has no number argument, unlike the ZWD, ZMD, DCT and Door calls, so it
            /// addresses a single target per Work_TD.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int AlarmFZB_Open_WMQ(AS203_SYS_.Work_TD m_TD1_5, int m_Close_or_Open);

            /// <summary>
            /// Takes only the Work_TD value. Its int return value is the only result.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int AlarmFZB_Heart(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// The file name is marshalled as a null-terminated ANSI string in the system code
            /// page, so characters outside that code page are altered before the native side sees
            /// them. Blocking is passed through as a plain int.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int AlarmFZB_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, [MarshalAs(UnmanagedType.LPStr)] string filename,int Blocking);
        }
        /// <summary>
        /// Each EntryPoint maps a managed HSB225_ name onto the native export. Renaming a C# method
        /// leaves the binding intact, but editing an EntryPoint string changes which export is
        /// loaded. Most exports are HSB_ plus a suffix, and some add _225. The optional
        /// Usb_Machine_X1_4 default of 0 is compiled into each caller's call site, so changing it
        /// needs callers to be rebuilt.
        /// </summary>
        public static class HSB225_Funtion
        {
            /// <summary>
            /// origin is implicitly 0, the only value this enum defines.
            /// </summary>
            public enum HSB_point
            {
                origin,
            }

            /// <summary>
            /// Needs only Work_TD and the optional Usb_Machine_X1_4. Its result is the int return
            /// value.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_FIND_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_FIND_type(AS203_SYS_.Work_TD m_TD1_5, int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// m_K_Nub is a Byte, so only 0 to 255 can be expressed. A wider int from the caller
            /// needs an explicit cast, which keeps only the low 8 bits.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_FIND_hcjj", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_FIND_hcjj(AS203_SYS_.Work_TD m_TD1_5, Byte m_K_Nub, int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// Query with no extra argument, paired with HSB225_SET_xcjz below.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_FIND_xcjz", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_FIND_xcjz(AS203_SYS_.Work_TD m_TD1_5, int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// Query paired with HSB225_SET_djsd.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_FIND_djsd", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_FIND_djsd(AS203_SYS_.Work_TD m_TD1_5, int Usb_Machine_X1_4 = 0);

            /// <summary>
            /// Query paired with HSB225_SET_sbhz.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_FIND_sbhz", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_FIND_sbhz(AS203_SYS_.Work_TD m_TD1_5, int Usb_Machine_X1_4 = 0);

            /// <summary>
            /// Byte and UInt16 arguments are passed by value with their exact sizes. A position
            /// above 65535 must be reduced before the UInt16 cast, or it wraps: 65536 becomes 0.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_SET_hcjj", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_SET_hcjj(AS203_SYS_.Work_TD m_TD1_5, Byte m_K_Nub, Byte m_K_no, UInt16 m_K_loc, int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// Two UInt16 values, m_LLZ and m_JZZ, go to the native side in that order. Swapping
            /// them compiles without complaint because the types are the same.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_SET_xcjz", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_SET_xcjz(AS203_SYS_.Work_TD m_TD1_5, UInt16 m_LLZ, UInt16 m_JZZ, int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// Five positional values of mixed Byte and UInt16 width. Order matters, because the
            /// three Byte arguments m_cbtdjsd, m_cbdjsd and m_cbxcsd are interchangeable to the
            /// compiler.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_SET_djsd", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_SET_djsd(AS203_SYS_.Work_TD m_TD1_5, Byte m_spdjsd, Byte m_cbtdjsd, UInt16 m_cbthhpl, Byte m_cbdjsd, Byte m_cbxcsd, int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// Three Byte arguments, m_sp, m_cbt and m_cb, passed in that order.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_SET_sbhz", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_SET_sbhz(AS203_SYS_.Work_TD m_TD1_5, Byte m_sp, Byte m_cbt, Byte m_cb, int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// One Byte selects the m_Factroy value sent to HSB_SET_Factroy.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_SET_Factroy", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_SET_Factroy(AS203_SYS_.Work_TD m_TD1_5, Byte m_Factroy, int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// Takes no buffer, so anything it returns comes only through the int result.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_DQ_CS", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_DQ_CS(AS203_SYS_.Work_TD m_TD1_5, int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// The byte array is passed as a pointer to its first element, and no length goes with
            /// it. The native side decides how many bytes it reads, so the array must be at least
            /// that long.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_XF_CS", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_XF_CS(AS203_SYS_.Work_TD m_TD1_5, byte[] m_Mem, int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// Takes only Work_TD and the optional Usb_Machine_X1_4.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_Check", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_Check(AS203_SYS_.Work_TD m_TD1_5, int Usb_Machine_X1_4 = 0);

            /// <summary>
            /// m_jzk_nub is a single Byte passed to HSB_Xcjzkz.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_Xcjzkz", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_Xcjzkz(AS203_SYS_.Work_TD m_TD1_5, Byte m_jzk_nub, int Usb_Machine_X1_4 = 0);

            /// <summary>
            /// ALL_RETURN_ZERO is 0 and H_Axis_Not_Moving is 1. They are passed as the Byte
            /// m_Stop_Cmd of HSB225_Stop.
            /// </summary>
            public enum HSB_stopcmd
            {
                ALL_RETURN_ZERO,
                H_Axis_Not_Moving,
            }

            /// <summary>
            /// When m_Stop_Cmd is omitted it is 0, the same value as HSB_stopcmd.ALL_RETURN_ZERO.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_Stop", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_Stop(AS203_SYS_.Work_TD m_TD1_5, Byte m_Stop_Cmd = 0, int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// The export name ends in _225, unlike HSB_Stop above, so the EntryPoint string is the
            /// only thing that picks the right one.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_Yddjzkw_225", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_Yddjzkw(AS203_SYS_.Work_TD m_TD1_5, byte m_Target, int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// Same shape as HSB225_Yddjzkw, taking a byte m_Target, but it binds to HSB_Hglw_225.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_Hglw_225", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_Hglw(AS203_SYS_.Work_TD m_TD1_5, byte m_Target, int Usb_Machine_X1_4 = 0);

            /// <summary>
            /// m_res defaults to 0 at the call site, so most calls need only Work_TD.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_FIND_ydwz_225", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_FIND_ydwz(AS203_SYS_.Work_TD m_TD1_5, byte m_res = 0, int Usb_Machine_X1_4 = 0);

            /// <summary>
            /// Three ushort values and a byte m_kw, in this order. HSB225_FIND_ydwz is its read
            /// counterpart.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_SET_ydwz", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_SET_ydwz(AS203_SYS_.Work_TD m_TD1_5, ushort m_spdj, ushort m_cbtdj, ushort m_cbdj, byte m_kw, int Usb_Machine_X1_4 = 0);

            /// <summary>
            /// Three bytes, m_DJ_TYPE, m_FX and m_WeiTiaoJG, are passed positionally.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_Lw_weitiao", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_Lw_weitiao(AS203_SYS_.Work_TD m_TD1_5, byte m_DJ_TYPE, byte m_FX, byte m_WeiTiaoJG, int Usb_Machine_X1_4 = 0);

            /// <summary>
            /// All four arguments are int, with no narrowing on the managed side. Unlike most calls
            /// here, m_K_Nub is int rather than Byte.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_ZX_K_225", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_ZX_K(AS203_SYS_.Work_TD m_TD1_5,int m_Z_X, int m_K_Nub, int m_Down_LJ, int Usb_Machine_X1_4 = 0);

            /// <summary>
            /// Same ANSI string marshalling and Blocking flag as AlarmFZB_UPDATA_FIREWARE, plus the
            /// optional Usb_Machine_X1_4.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_UPDATA_FIREWARE", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, [MarshalAs(UnmanagedType.LPStr)] string filename, int Blocking, int Usb_Machine_X1_4 = 0);

            //细胞处理流程部分====
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_Cs_Step1", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_Cs_Step1(AS203_SYS_.Work_TD m_TD1_5, Byte m_K_nub, UInt16 m_High, int m_Kw_10ml_5ml = 0, int Usb_Machine_X1_4 = 0);

            /// <summary>
            /// The arguments match Ui_Value's m_Step2_times, m_Step2_speed, m_Step2_Hh_cl and
            /// m_Step2_Hh_loc in order and type.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_Cs_Step2", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_Cs_Step2(AS203_SYS_.Work_TD m_TD1_5, UInt16 m_Hh_times, Byte m_Hh_speed, Byte m_Hh_cl, Byte m_Hh_loc, int Usb_Machine_X1_4 = 0);

            /// <summary>
            /// The arguments match Ui_Value's m_Step3_XcDS, m_Step3_one_Xctimes, m_Step3_Ym_Xctimes
            /// and m_Step3_Round_nub in order and type.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_Cs_Step3", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_Cs_Step3(AS203_SYS_.Work_TD m_TD1_5, Byte m_XcDS, UInt16 m_one_Xctimes, UInt16 m_Ym_Xctimes, Byte m_Round_nub, int Usb_Machine_X1_4 = 0);

            /// <summary>
            /// The arguments match Ui_Value's m_Step4_XcSpeed, m_Step4_XcLoc, m_Step4_LgLoc and
            /// m_Step4_Lg_times in order and type.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_Cs_Step4", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_Cs_Step4(AS203_SYS_.Work_TD m_TD1_5, Byte m_XcSpeed, Byte m_XcLoc, Byte m_LgLoc, UInt16 m_Lg_times, int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// Takes no step values. It is the only Cs_ call without data arguments.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_Cs_OVER", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_Cs_OVER(AS203_SYS_.Work_TD m_TD1_5, int Usb_Machine_X1_4 = 0);

            /// <summary>
            /// runTimesout_Sec and Blocking are plain ints passed as given. Nothing here waits or
            /// times out on the managed side.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_Run_225", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB225_Run(AS203_SYS_.Work_TD m_TD1_5, int runTimesout_Sec, int Blocking, int Usb_Machine_X1_4 = 0);

            /// <summary>
            /// Holds one set of values for the four step calls, each raising PropertyChanged so
            /// bound views update. The value fields use types matching the step call arguments,
            /// except m_Step1_High.
            /// </summary>
            public class Ui_Value : INotifyPropertyChanged    //洗板设定参数,设定参数====START
            {
                /// <summary>
                /// Neither constructor sets this field, so it stays 0 unless assigned later.
                /// </summary>
                private byte _Hsb_type1 = 0;

                /// <summary>
                /// Written directly by the full constructor, bypassing the m_idx setter.
                /// </summary>
                private int _midx = 0;
                /// <summary>
                /// Non-zero defaults apply to the parameterless constructor: K_nub 1, speeds 1,
                /// Hh_cl 10, XcDS 1, Round_nub 1 and LgLoc 5. List_Value repeats the same defaults.
                /// </summary>
                private Byte _Step1_K_nub = 1;
                /// <summary>
                /// Stored as double although HSB225_Cs_Step1 takes UInt16 m_High. Passing it needs
                /// an explicit cast, which drops the fraction, so 12.7 becomes 12.
                /// </summary>
                private double _Step1_High = 0;
                private UInt16 _Step2_times = 0;
                private Byte _Step2_speed = 1;
                private Byte _Step2_Hh_cl = 10;
                private Byte _Step2_Hh_loc = 0;
                private Byte _Step3_XcDS = 1;
                private UInt16 _Step3_one_Xctimes = 0;
                private UInt16 _Step3_Ym_Xctimes = 0;
                private Byte _Step3_Round_nub = 1;
                private Byte _Step4_XcSpeed = 1;
                private Byte _Step4_XcLoc = 0;
                private Byte _Step4_LgLoc = 5;
                private UInt16 _Step4_Lg_times = 0;


                /// <summary>
                /// Neither constructor sets m_Step_SetOK or m_Step_CRC_H, and List_Value's copy
                /// constructor does not carry them over.
                /// </summary>
                private Byte _Step_SetOK = 0;
                private UInt16 _Step_CRC_H = 0;


                /// <summary>
                /// Each setter stores the value and raises PropertyChanged every time, even when
                /// the new value equals the old one.
                /// </summary>
                public Byte Hsb_type1
                {
                    get => _Hsb_type1;
                    set
                    {
                        _Hsb_type1 = value;
                        PCH("Hsb_type1");
                    }
                }

                /// <summary>
                /// Backed by _midx. The full constructor writes _midx directly, so constructing
                /// with an idx raises no m_idx notification.
                /// </summary>
                public int m_idx
                {
                    get => _midx;
                    set
                    {
                        _midx = value;
                        PCH("m_idx");
                    }
                }

                /// <summary>
                /// Byte, matching the m_K_nub argument of HSB225_Cs_Step1.
                /// </summary>
                public Byte m_Step1_K_nub
                {
                    get => _Step1_K_nub;
                    set
                    {
                        _Step1_K_nub = value;
                        PCH("m_Step1_K_nub");
                    }
                }

                /// <summary>
                /// A bound editor can store fractional values here that the UInt16 step argument
                /// cannot carry.
                /// </summary>
                public double m_Step1_High
                {
                    get => _Step1_High;
                    set
                    {
                        _Step1_High = value;
                        PCH("m_Step1_High");
                    }
                }

                public UInt16 m_Step2_times
                {
                    get => _Step2_times;
                    set
                    {
                        _Step2_times = value;
                        PCH("m_Step2_times");
                    }
                }

                public Byte m_Step2_speed
                {
                    get => _Step2_speed;
                    set
                    {
                        _Step2_speed = value;
                        PCH("m_Step2_speed");
                    }
                }

                public Byte m_Step2_Hh_cl
                {
                    get => _Step2_Hh_cl;
                    set
                    {
                        _Step2_Hh_cl = value;
                        PCH("m_Step2_Hh_cl");
                    }
                }

                public Byte m_Step2_Hh_loc
                {
                    get => _Step2_Hh_loc;
                    set
                    {
                        _Step2_Hh_loc = value;
                        PCH("m_Step2_Hh_loc");
                    }
                }

                public Byte m_Step3_XcDS
                {
                    get => _Step3_XcDS;
                    set
                    {
                        _Step3_XcDS = value;
                        PCH("m_Step3_XcDS");
                    }
                }

                public UInt16 m_Step3_one_Xctimes
                {
                    get => _Step3_one_Xctimes;
                    set
                    {
                        _Step3_one_Xctimes = value;
                        PCH("m_Step3_one_Xctimes");
                    }
                }

                public UInt16 m_Step3_Ym_Xctimes
                {
                    get => _Step3_Ym_Xctimes;
                    set
                    {
                        _Step3_Ym_Xctimes = value;
                        PCH("m_Step3_Ym_Xctimes");
                    }
                }

                public Byte m_Step3_Round_nub
                {
                    get => _Step3_Round_nub;
                    set
                    {
                        _Step3_Round_nub = value;
                        PCH("m_Step3_Round_nub");
                    }
                }

                public Byte m_Step4_XcSpeed
                {
                    get => _Step4_XcSpeed;
                    set
                    {
                        _Step4_XcSpeed = value;
                        PCH("m_Step4_XcSpeed");
                    }
                }

                public Byte m_Step4_XcLoc
                {
                    get => _Step4_XcLoc;
                    set
                    {
                        _Step4_XcLoc = value;
                        PCH("m_Step4_XcLoc");
                    }
                }

                public Byte m_Step4_LgLoc
                {
                    get => _Step4_LgLoc;
                    set
                    {
                        _Step4_LgLoc = value;
                        PCH("m_Step4_LgLoc");
                    }
                }

                public UInt16 m_Step4_Lg_times
                {
                    get => _Step4_Lg_times;
                    set
                    {
                        _Step4_Lg_times = value;
                        PCH("m_Step4_Lg_times");
                    }
                }

                /// <summary>
                /// Set only from outside these constructors.
                /// </summary>
                public Byte m_Step_SetOK
                {
                    get => _Step_SetOK;
                    set
                    {
                        _Step_SetOK = value;
                        PCH("m_Step_SetOK");
                    }
                }

                /// <summary>
                /// UInt16 value, not filled from any step argument shown here.
                /// </summary>
                public UInt16 m_Step_CRC_H
                {
                    get => _Step_CRC_H;
                    set
                    {
                        _Step_CRC_H = value;
                        PCH("m_Step_CRC_H");
                    }
                }

                /// <summary>
                /// Stays null until a listener subscribes, which PCH allows for.
                /// </summary>
                public event PropertyChangedEventHandler PropertyChanged;

                /// <summary>
                /// Each setter passes its property name as a string literal. Renaming a property
                /// without editing that literal makes bindings miss the notification.
                /// </summary>
                private void PCH(string info)
                {
                    PropertyChanged?.Invoke(this,
                        new PropertyChangedEventArgs(info));
                }

                /// <summary>
                /// Leaves every field at its declared default.
                /// </summary>
                public Ui_Value()
                {
                }

                /// <summary>
                /// Fourteen step values go through the public setters, so each raises
                /// PropertyChanged. A freshly built object has no subscribers yet, so these calls
                /// have no listeners.
                /// </summary>
                public Ui_Value(int idx, byte _Step1_K_nub, double _Step1_High, UInt16 _Step2_times, byte _Step2_speed,
                    byte _Step2_Hh_cl, byte _Step2_Hh_loc, byte _Step3_XcDS, UInt16 _Step3_one_Xctimes,
                    UInt16 _Step3_Ym_Xctimes, byte _Step3_Round_nub, byte _Step4_XcSpeed, byte _Step4_XcLoc,
                    byte _Step4_LgLoc, UInt16 _Step4_Lg_times )
                {
                    this._midx = idx;
                    this.m_Step1_K_nub = _Step1_K_nub;
                    this.m_Step1_High = _Step1_High;
                    this.m_Step2_times = _Step2_times;
                    this.m_Step2_speed = _Step2_speed;
                    this.m_Step2_Hh_cl = _Step2_Hh_cl;
                    this.m_Step2_Hh_loc = _Step2_Hh_loc;
                    this.m_Step3_XcDS = _Step3_XcDS;
                    this.m_Step3_one_Xctimes = _Step3_one_Xctimes;
                    this.m_Step3_Ym_Xctimes = _Step3_Ym_Xctimes;
                    this.m_Step3_Round_nub = _Step3_Round_nub;
                    this.m_Step4_XcSpeed = _Step4_XcSpeed;
                    this.m_Step4_XcLoc = _Step4_XcLoc;
                    this.m_Step4_LgLoc = _Step4_LgLoc;
                    this.m_Step4_Lg_times = _Step4_Lg_times;
                }
            } //洗板设定参数,设定参数====END

            /// <summary>
            /// Holds the same fourteen step values and three extra fields as Ui_Value. The
            /// properties carry a B suffix, apart from Hsb_type1, m_Step_SetOK and m_Step_CRC_H,
            /// whose names match Ui_Value's.
            /// </summary>
            public class List_Value : INotifyPropertyChanged    //洗板设定参数，备份====START
            {
                /// <summary>
                /// Same field layout and defaults as Ui_Value. There is no parameterless
                /// constructor, so every instance comes from one of the two constructors below.
                /// </summary>
                private int _midx = 0;
                private Byte _Step1_K_nub = 1;
                private double _Step1_High = 0;
                private UInt16 _Step2_times = 0;
                private Byte _Step2_speed = 1;
                private Byte _Step2_Hh_cl = 10;
                private Byte _Step2_Hh_loc = 0;
                private Byte _Step3_XcDS = 1;
                private UInt16 _Step3_one_Xctimes = 0;
                private UInt16 _Step3_Ym_Xctimes = 0;
                private Byte _Step3_Round_nub = 1;
                private Byte _Step4_XcSpeed = 1;
                private Byte _Step4_XcLoc = 0;
                private Byte _Step4_LgLoc = 5;
                private UInt16 _Step4_Lg_times = 0;


                private Byte _Step_SetOK = 0;
                private UInt16 _Step_CRC_H = 0;
                /// <summary>
                /// Neither constructor sets this field, so it stays 0.
                /// </summary>
                private Byte _Hsb_type1 = 0;

                /// <summary>
                /// Same property name as in Ui_Value, so a binding path of Hsb_type1 fits either
                /// type.
                /// </summary>
                public Byte Hsb_type1
                {
                    get => _Hsb_type1;
                    set
                    {
                        _Hsb_type1 = value;
                        PCH("Hsb_type1");
                    }
                }

                /// <summary>
                /// Exposes the same _midx that both constructors write directly.
                /// </summary>
                public int m_idxB
                {
                    get => _midx;
                    set
                    {
                        _midx = value;
                        PCH("m_idxB");
                    }
                }

                public Byte m_Step1_K_nubB
                {
                    get => _Step1_K_nub;
                    set
                    {
                        _Step1_K_nub = value;
                        PCH("m_Step1_K_nubB");
                    }
                }

                public double m_Step1_HighB
                {
                    get => _Step1_High;
                    set
                    {
                        _Step1_High = value;
                        PCH("m_Step1_HighB");
                    }
                }

                public UInt16 m_Step2_timesB
                {
                    get => _Step2_times;
                    set
                    {
                        _Step2_times = value;
                        PCH("m_Step2_timesB");
                    }
                }

                public Byte m_Step2_speedB
                {
                    get => _Step2_speed;
                    set
                    {
                        _Step2_speed = value;
                        PCH("m_Step2_speedB");
                    }
                }

                public Byte m_Step2_Hh_clB
                {
                    get => _Step2_Hh_cl;
                    set
                    {
                        _Step2_Hh_cl = value;
                        PCH("m_Step2_Hh_clB");
                    }
                }

                public Byte m_Step2_Hh_locB
                {
                    get => _Step2_Hh_loc;
                    set
                    {
                        _Step2_Hh_loc = value;
                        PCH("m_Step2_Hh_locB");
                    }
                }

                public Byte m_Step3_XcDSB
                {
                    get => _Step3_XcDS;
                    set
                    {
                        _Step3_XcDS = value;
                        PCH("m_Step3_XcDSB");
                    }
                }

                public UInt16 m_Step3_one_XctimesB
                {
                    get => _Step3_one_Xctimes;
                    set
                    {
                        _Step3_one_Xctimes = value;
                        PCH("m_Step3_one_XctimesB");
                    }
                }

                public UInt16 m_Step3_Ym_XctimesB
                {
                    get => _Step3_Ym_Xctimes;
                    set
                    {
                        _Step3_Ym_Xctimes = value;
                        PCH("m_Step3_Ym_XctimesB");
                    }
                }

                public Byte m_Step3_Round_nubB
                {
                    get => _Step3_Round_nub;
                    set
                    {
                        _Step3_Round_nub = value;
                        PCH("m_Step3_Round_nubB");
                    }
                }

                public Byte m_Step4_XcSpeedB
                {
                    get => _Step4_XcSpeed;
                    set
                    {
                        _Step4_XcSpeed = value;
                        PCH("m_Step4_XcSpeedB");
                    }
                }

                public Byte m_Step4_XcLocB
                {
                    get => _Step4_XcLoc;
                    set
                    {
                        _Step4_XcLoc = value;
                        PCH("m_Step4_XcLocB");
                    }
                }

                public Byte m_Step4_LgLocB
                {
                    get => _Step4_LgLoc;
                    set
                    {
                        _Step4_LgLoc = value;
                        PCH("m_Step4_LgLocB");
                    }
                }

                public UInt16 m_Step4_Lg_timesB
                {
                    get => _Step4_Lg_times;
                    set
                    {
                        _Step4_Lg_times = value;
                        PCH("m_Step4_Lg_timesB");
                    }
                }

                /// <summary>
                /// Unlike the step properties, these two keep Ui_Value's names without the B
                /// suffix.
                /// </summary>
                public Byte m_Step_SetOK
                {
                    get => _Step_SetOK;
                    set
                    {
                        _Step_SetOK = value;
                        PCH("m_Step_SetOK");
                    }
                }

                public UInt16 m_Step_CRC_H
                {
                    get => _Step_CRC_H;
                    set
                    {
                        _Step_CRC_H = value;
                        PCH("m_Step_CRC_H");
                    }
                }

                public event PropertyChangedEventHandler PropertyChanged;

                /// <summary>
                /// Same literal-name rule as in Ui_Value: the string must equal the property name.
                /// </summary>
                private void PCH(string info)
                {
                    PropertyChanged?.Invoke(this,
                        new PropertyChangedEventArgs(info));
                }

                /// <summary>
                /// Copies idx and the fourteen step values from m_Obj. All of them are value types,
                /// so later edits to m_Obj do not affect this copy. A null m_Obj throws
                /// NullReferenceException on the first read.
                /// </summary>
                public List_Value(Ui_Value m_Obj)
                {
                    // Hsb_type1, m_Step_SetOK and m_Step_CRC_H are not copied, so they keep their
                    // defaults of 0 here.
                    this._midx = m_Obj.m_idx;
                    this.m_Step1_K_nubB = m_Obj.m_Step1_K_nub;
                    this.m_Step1_HighB = m_Obj.m_Step1_High;
                    this.m_Step2_timesB = m_Obj.m_Step2_times;
                    this.m_Step2_speedB = m_Obj.m_Step2_speed;
                    this.m_Step2_Hh_clB = m_Obj.m_Step2_Hh_cl;
                    this.m_Step2_Hh_locB = m_Obj.m_Step2_Hh_loc;
                    this.m_Step3_XcDSB = m_Obj.m_Step3_XcDS;
                    this.m_Step3_one_XctimesB = m_Obj.m_Step3_one_Xctimes;
                    this.m_Step3_Ym_XctimesB = m_Obj.m_Step3_Ym_Xctimes;
                    this.m_Step3_Round_nubB = m_Obj.m_Step3_Round_nub;
                    this.m_Step4_XcSpeedB = m_Obj.m_Step4_XcSpeed;
                    this.m_Step4_XcLocB = m_Obj.m_Step4_XcLoc;
                    this.m_Step4_LgLocB = m_Obj.m_Step4_LgLoc;
                    this.m_Step4_Lg_timesB = m_Obj.m_Step4_Lg_times;
                }

                /// <summary>
                /// Has the same argument order as Ui_Value's full constructor, so one argument list
                /// can build either type.
                /// </summary>
                public List_Value(int idx, byte _Step1_K_nub, double _Step1_High, UInt16 _Step2_times,
                    byte _Step2_speed, byte _Step2_Hh_cl, byte _Step2_Hh_loc, byte _Step3_XcDS,
                    UInt16 _Step3_one_Xctimes, UInt16 _Step3_Ym_Xctimes, byte _Step3_Round_nub, byte _Step4_XcSpeed,
                    byte _Step4_XcLoc, byte _Step4_LgLoc, UInt16 _Step4_Lg_times)
                {
                    // idx is assigned to the field directly, while the rest go through setters
                    // that raise PropertyChanged with no listener attached yet.
                    this._midx = idx;
                    this.m_Step1_K_nubB = _Step1_K_nub;
                    this.m_Step1_HighB = _Step1_High;
                    this.m_Step2_timesB = _Step2_times;
                    this.m_Step2_speedB = _Step2_speed;
                    this.m_Step2_Hh_clB = _Step2_Hh_cl;
                    this.m_Step2_Hh_locB = _Step2_Hh_loc;
                    this.m_Step3_XcDSB = _Step3_XcDS;
                    this.m_Step3_one_XctimesB = _Step3_one_Xctimes;
                    this.m_Step3_Ym_XctimesB = _Step3_Ym_Xctimes;
                    this.m_Step3_Round_nubB = _Step3_Round_nub;
                    this.m_Step4_XcSpeedB = _Step4_XcSpeed;
                    this.m_Step4_XcLocB = _Step4_XcLoc;
                    this.m_Step4_LgLocB = _Step4_LgLoc;
                    this.m_Step4_Lg_timesB = _Step4_Lg_times;
                }
            }  //洗板设定参数，备份====END
        }
    }
}
