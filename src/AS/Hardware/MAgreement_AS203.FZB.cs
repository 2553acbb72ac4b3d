/*
 * Declares managed entry points into the native library MAgreement_232.dll through platform
 * invoke, nested inside the partial class MAgreement_AS203. Two static classes, FZB225_Funtion and
 * FZB_Funtion, hold the same extern declarations and the same two enums, so a call through either
 * class reaches the same exported native function. Every call takes a
 * MAgreement_AS203.AS203_SYS_.Work_TD value first, and many later ones also take an optional
 * Usb_Machine_X1_4 that defaults to 0. The managed side holds no state: each method is a direct
 * call into the library, and its Int32 or Int16 result goes straight back to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {
        /// <summary>
        /// Has no fields or logic: every member is an enum or an extern stub, so what a call does
        /// is whatever MAgreement_232.dll does for the matching export. The library is found and
        /// loaded on the first call to any stub, not when the class is first touched. A missing DLL
        /// shows up then as DllNotFoundException, and a missing export as
        /// EntryPointNotFoundException for that one stub only.
        /// </summary>
        public static class FZB225_Funtion
        {
            /// <summary>
            /// No signature in this class takes this enum type, so to use it with the Int32
            /// parameters below a caller must cast: (int)FZB225_Hot_Module.FZB225_Hot2 gives 2.
            /// Because the cast bypasses the enum, integers other than 1 and 2 are not rejected on
            /// the managed side.
            /// </summary>
            public enum FZB225_Hot_Module
            {
                FZB225_Hot1 = 1,
                FZB225_Hot2 = 2,
            }
            /// <summary>
            /// Close is 0 and Open is 1 once cast to Int32. Like the enum above, no signature
            /// references it, so nothing on the managed side stops another integer from being sent.
            /// </summary>
            public enum FZB225_Close_Open
            {
                Close = 0,
                Open = 1,
            } 
	
            /// <summary>
            /// Cdecl means the caller pops the arguments after the call. It must match how the
            /// export was built, because a mismatch leaves the stack unbalanced. The three Int32
            /// values follow the Work_TD in the declared order, each as a 32-bit signed integer.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int FZB_SetSpeed_level(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_level, Int32 m_speed, Int32 m_tspeed);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int FZB_Format(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// The result is marshaled as a 16-bit signed value, range -32768 to 32767, unlike the
            /// Int32 results of the other stubs. FZB_WRITE_Instrument_VER below takes its code
            /// argument at the same Int16 width.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int16 FZB_READ_Instrument_VER(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_WRITE_Instrument_VER(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int16 m_Instrument_VER_CODE);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Set_Zero_Now_LOC(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// The zero value is an Int32 both here and in FZB_Read_Zero's return, so a value read
            /// back can be passed in again without conversion.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Set_Zero(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Zero);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Read_Zero(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_FKDJ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_LWJZ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 Open_Close);

            /// <summary>
            /// m_Role and m_Lite are each marshaled as one unsigned byte (0 to 255). A caller
            /// holding an int must cast, and a value over 255 cannot be expressed.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_LWWT(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, byte m_Role, byte m_Lite);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Open_zmd(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 Open_Close);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Get_CT_Door_Stat(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Get_Door_Stat(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Get_Tip_Ho_Stat(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// filename is marshaled as a null-terminated ANSI string because no CharSet is set, so
            /// characters outside the system code page may not survive; null passes a null pointer.
            /// Usb_Machine_X1_4 is optional: its default of 0 is compiled into each calling site,
            /// so leaving it out sends 0.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_UPDATA_FIREWARE(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, string filename, Int32 Blocking, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Open_Fs(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 FS_Type, Int32 FS_Stat, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Open_zwd(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, byte m_ZWD1_2, Int32 Open_Close, Int32 Usb_Machine_X1_4 = 0);

            /// <summary>
            /// open_times, close_times and round_Nub are each one unsigned byte, capped at 255. The
            /// trailing optional argument works as it does for FZB_UPDATA_FIREWARE.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_WMQ_KZ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, byte open_times, byte close_times, byte round_Nub, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Open_Ct(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 Open_Close, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Set_ZSD(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 Light_ON, Int32 Usb_Machine_X1_4 = 0);

            /// <summary>
            /// This is a separate export from FZB_Format above; apart from its name, it differs in
            /// taking the optional Usb_Machine_X1_4.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Format(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 Usb_Machine_X1_4 = 0);

            /// <summary>
            /// The managed name carries 225, but EntryPoint binds it to the export
            /// FZB_Get_Optocoupler_Zero. Without that mapping the runtime would look for an export
            /// named FZB225_Get_Optocoupler_Zero and throw EntryPointNotFoundException on the first
            /// call.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "FZB_Get_Optocoupler_Zero", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB225_Get_Optocoupler_Zero(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Fzb225_module, Int32 Usb_Machine_X1_4 = 0);

            /// <summary>
            /// m_ADD is a UInt16, so it covers 0 to 65535. m_Mem goes across as a pointer to its
            /// first element with no length, so the array must be at least as large as the native
            /// side reads. Because byte is blittable, the array is pinned for the call rather than
            /// copied, and a null array sends a null pointer.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_XF_CS(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, UInt16 m_ADD, byte[] m_Mem, Int32 Usb_Machine_X1_4 = 0);

            /// <summary>
            /// Marshaling is the same as for FZB_XF_CS. Since the pinned array is shared with
            /// native code during the call, any bytes the library writes into m_Mem1 are visible to
            /// the caller afterwards, so allocate it before the call and read it after the call
            /// returns.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_DQ_CS(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, UInt16 m_ADD, byte[] m_Mem1, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Read_Jz_Temp(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Hot1_2, Int32 Usb_Machine_X1_4 = 0);

            /// <summary>
            /// m_Temp_Value is sent as a 64-bit double. m_Hot1_2 and m_DS1_3 are both Int32, so
            /// swapping them in this declaration would compile but silently exchange them on the
            /// native side.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Write_Jz_Temp(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Hot1_2, Int32 m_DS1_3, Double m_Temp_Value, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Start_Jz_Temp(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Hot1_2, Int32 m_DS1_3, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Stop_Jz_Temp(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Hot1_2, Int32 Usb_Machine_X1_4 = 0);

            /// <summary>
            /// Both m_Close_Open and m_Times_mid are Int32. This stub has no m_Hot1_2, unlike the
            /// temperature calls around it.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Start_Timpup_Temp(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Close_Open, Int32 m_Times_mid, Int32 Usb_Machine_X1_4 = 0);

            /// <summary>
            /// The order is Work_TD, m_Hot1_2, m_Close_Open, the double m_Temp_Value,
            /// m_constant_Times, then the optional Usb_Machine_X1_4. Changing the Double to float,
            /// or reordering, would shift every later argument in the native call.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Start_Temp_CMD(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Hot1_2, Int32 m_Close_Open, Double m_Temp_Value, Int32 m_constant_Times, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_TempIs_Arrive(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Hot1_2, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Set_Factory(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Recovery_or_Save, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Heart_Out(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 Usb_Machine_X1_4 = 0);

            /// <summary>
            /// Unlike the stubs just above, this one and the three after it take no
            /// Usb_Machine_X1_4, so their exports must not expect that extra argument.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_GET_Sos_Stop_Stat(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Clj_Format(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Instrument_Model);              

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Clj_Move(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Opertion); 

            /// <summary>
            /// m_Clj_Trip is a Double while m_Clj_Speed and m_Clj_Acceleration are Int32. All four
            /// values are sent on every call whatever m_R_W_Opertion holds, and with no
            /// by-reference parameter, a read can report back only through the Int32 return.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Clj_Read_Write_Para(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_R_W_Opertion, Double m_Clj_Trip, Int32 m_Clj_Speed, Int32 m_Clj_Acceleration);                
        }

        /// <summary>
        /// Binds the same library, entry points and signatures as FZB225_Funtion, so the runtime
        /// loads the DLL once per process for both classes. A change to a signature in one class
        /// has to be made in the other as well, or the two will call the same export in different
        /// ways.
        /// </summary>
        public static class FZB_Funtion
        {
            /// <summary>
            /// These enums are distinct types from the same-named enums in FZB225_Funtion, so one
            /// cannot be assigned to the other without a cast, even though the numeric values
            /// match.
            /// </summary>
            public enum FZB225_Hot_Module
            {
                FZB225_Hot1 = 1,
                FZB225_Hot2 = 2,
            }
            /// <summary>
            /// Close is 0 and Open is 1, the same values as FZB225_Funtion.FZB225_Close_Open.
            /// </summary>
            public enum FZB225_Close_Open
            {
                Close = 0,
                Open = 1,
            }

            /// <summary>
            /// From here on the stubs mirror FZB225_Funtion one for one, in the same order and with
            /// the same parameters. The notes there on byte, Int16, Double, string and byte[]
            /// marshaling apply unchanged.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int FZB_SetSpeed_level(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_level, Int32 m_speed, Int32 m_tspeed);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int FZB_Format(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int16 FZB_READ_Instrument_VER(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_WRITE_Instrument_VER(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int16 m_Instrument_VER_CODE);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Set_Zero_Now_LOC(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Set_Zero(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Zero);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Read_Zero(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_FKDJ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_LWJZ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 Open_Close);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_LWWT(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, byte m_Role, byte m_Lite);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Open_zmd(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 Open_Close);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Get_CT_Door_Stat(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Get_Door_Stat(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Get_Tip_Ho_Stat(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// As in the other class, the filename goes out as an ANSI string, and leaving out the
            /// last argument sends 0.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_UPDATA_FIREWARE(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, string filename, Int32 Blocking, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Open_Fs(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 FS_Type, Int32 FS_Stat, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Open_zwd(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, byte m_ZWD1_2, Int32 Open_Close, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_WMQ_KZ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, byte open_times, byte close_times, byte round_Nub, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Open_Ct(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 Open_Close, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Set_ZSD(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 Light_ON, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Format(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 Usb_Machine_X1_4 = 0);

            /// <summary>
            /// The EntryPoint mapping is needed here too; without it the runtime would look for an
            /// export named FZB225_Get_Optocoupler_Zero.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "FZB_Get_Optocoupler_Zero", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB225_Get_Optocoupler_Zero(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Fzb225_module, Int32 Usb_Machine_X1_4 = 0);

            /// <summary>
            /// As in FZB225_Funtion, the caller owns and sizes this buffer, because no length
            /// crosses the boundary.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_XF_CS(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, UInt16 m_ADD, byte[] m_Mem, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_DQ_CS(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, UInt16 m_ADD, byte[] m_Mem1, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Read_Jz_Temp(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Hot1_2, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Write_Jz_Temp(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Hot1_2, Int32 m_DS1_3, Double m_Temp_Value, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Start_Jz_Temp(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Hot1_2, Int32 m_DS1_3, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Stop_Jz_Temp(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Hot1_2, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Start_Timpup_Temp(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Close_Open, Int32 m_Times_mid, Int32 Usb_Machine_X1_4 = 0);

            /// <summary>
            /// The double in the middle of the argument list must stay a Double here as well, or
            /// every later argument shifts.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Start_Temp_CMD(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Hot1_2, Int32 m_Close_Open, Double m_Temp_Value, Int32 m_constant_Times, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_TempIs_Arrive(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Hot1_2, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_225_Set_Factory(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Recovery_or_Save, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Heart_Out(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 Usb_Machine_X1_4 = 0);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_GET_Sos_Stop_Stat(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Clj_Format(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Instrument_Model);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Clj_Move(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_Opertion);

            /// <summary>
            /// As in the other class, the call has no by-reference output, so the Int32 return is
            /// the only value that comes back.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 FZB_Clj_Read_Write_Para(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, Int32 m_R_W_Opertion, Double m_Clj_Trip, Int32 m_Clj_Speed, Int32 m_Clj_Acceleration);
        }
    }
}
