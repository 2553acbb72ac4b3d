/*
 * Declares the managed bindings for three instrument controllers as nested static classes inside
 * the partial MAgreement_AS203 class. Each extern method is a cdecl P/Invoke into the native
 * MAgreement_232.dll, takes a Work_TD value as its first argument and returns the native result as
 * an int (one returns a short). The enums beside each group supply the integer codes that callers
 * cast to int or byte for the mode, selector and on/off arguments. No state is kept on the managed
 * side, so anything these calls share lives inside the native library.
 */
using AS.Hardware;
using System;
using System.Runtime.InteropServices;
using static AS.Hardware.MAgreement_AS203.AS203_SYS_;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {


        /// <summary>
        /// Groups the calls that take an optional hot-module index and temperature channel, plus
        /// the enums whose values fit their int arguments.
        /// </summary>
        public static class PCRFWKB_Funtion
        {

      
            #region 预留 模块恒温控制功能





            /// <summary>
            /// Like every binding in this document, the C# name must match a symbol exported by
            /// MAgreement_232.dll exactly, or the first call throws EntryPointNotFoundException.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrFWkb_Format(AS203_SYS_.Work_TD m_TD1_5);

         


            /// <summary>
            /// The optional defaults are compile-time constants, HotModule1 = 1 and
            /// HotModule_Temp_DS = 5, copied into each call site, so changing those enum values
            /// only affects callers after they are recompiled.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrFWkb_CXJZ(AS203_SYS_.Work_TD m_TD1_5, int m_Mod_idx = (int)PCRFWKB_Hand.HotModule1, int m_Temp_DS = (int)PCRFWKB_TEMPDS.HotModule_Temp_DS);


            /// <summary>
            /// m_JZ_NewTemp crosses as a 64-bit double; the two trailing defaults work as in
            /// PcrFWkb_CXJZ, so a call giving only the first three arguments sends module 1 and
            /// channel 5.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrFWkb_SZJZ(AS203_SYS_.Work_TD m_TD1_5, int m_JZ_DS1_5, double m_JZ_NewTemp, int m_Mod_idx = (int)PCRFWKB_Hand.HotModule1, int m_Temp_DS = (int)PCRFWKB_TEMPDS.HotModule_Temp_DS);


            /// <summary>
            /// Takes no module index or temperature-channel default, unlike PcrFWkb_CXJZ.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrFWkb_AUX_CXJZ(AS203_SYS_.Work_TD m_TD1_5, int m_JZ_DS1_5);

    

            /// <summary>
            /// The eight int values are passed positionally in the order m_Td1_vol to m_Td8_vol, so
            /// swapping two arguments silently sends values to the wrong slots.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrFWkb_AUX_SZJZ(AS203_SYS_.Work_TD m_TD1_5, int m_JZ_DS1_5, int m_Td1_vol, int m_Td2_vol, int m_Td3_vol, int m_Td4_vol, int m_Td5_vol, int m_Td6_vol, int m_Td7_vol, int m_Td8_vol);





            /// <summary>
            /// The module_aux and factory_ enums below both use 0 and 1, giving values that can be
            /// cast to int for m_Module_AUX and m_Recovery_or_Save.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrFWKB_Set_Factory(AS203_SYS_.Work_TD m_TD1_5, int m_Module_AUX, int m_Recovery_or_Save);


            /// <summary>
            /// Start and stop take the same channel and module arguments, so a stop call should
            /// repeat the values given to the matching start.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrFWKB_Module_Calibration(AS203_SYS_.Work_TD m_TD1_5, int m_JZ_DS1_5, int m_Mod_idx = (int)PCRFWKB_Hand.HotModule1);


            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrFWKB_Module_Stop_Calibration(AS203_SYS_.Work_TD m_TD1_5, int m_JZ_DS1_5, int m_Mod_idx = (int)PCRFWKB_Hand.HotModule1);


            /// <summary>
            /// Same eight positional int values as PcrFWkb_AUX_SZJZ.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrFWKB_Aux_Calibration(AS203_SYS_.Work_TD m_TD1_5, int m_JZ_DS1_5, int m_Td1_vol, int m_Td2_vol, int m_Td3_vol, int m_Td4_vol, int m_Td5_vol, int m_Td6_vol, int m_Td7_vol, int m_Td8_vol);


            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrFWKB_Aux_Stop_Calibration(AS203_SYS_.Work_TD m_TD1_5, int m_JZ_DS1_5);


            /// <summary>
            /// temp_up_ONOFF gives 0 and 1 for m_Close_or_Open; m_EveTimes is a plain int.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFWKB_Temp_DataUP(AS203_SYS_.Work_TD m_TD1_5, int m_Close_or_Open, int m_EveTimes);

            /// <summary>
            /// temp_CMD offers the same 0 and 1 codes for m_Close_or_Open.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFWKB_Run_Round_CMD(AS203_SYS_.Work_TD m_TD1_5, int m_Close_or_Open, double m_Target_Temp, int m_Constant_Time, int m_Power_Factor);



            /// <summary>
            /// m_Dissolving_Mode takes a Dissolving_Mode value (Step = 0, Continuous = 1), while
            /// the single m_Step_Temp_or_Speed double is sent unchanged whichever mode is chosen.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFWKB_Run_Dissolving_CMD(AS203_SYS_.Work_TD m_TD1_5, int m_Close_or_Open, int m_Dissolving_Mode, double m_Start_Temp, double m_Target_Temp, double m_Step_Temp_or_Speed, int m_Power_Factor, int m_Step_Constant_Times, int m_Step_Constant_Keep_Times);




            /// <summary>
            /// With no CharSet given, filename is marshalled as a null-terminated ANSI string, so
            /// path characters outside the current code page may not survive. m_Blocking is a plain
            /// int.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFWKB_UPDATA_FIREWARE(Work_TD m_TD1_5, string filename, int m_Blocking);


            public enum Dissolving_Mode
            {


                Step = 0,

                Continuous = 1


            }

            /// <summary>
            /// Holds one member, which is the default m_Mod_idx of the calls above.
            /// </summary>
            public enum PCRFWKB_Hand
            {

                HotModule1 = 0X01

              

            }

            /// <summary>
            /// Its one member, 5, is the default m_Temp_DS of PcrFWkb_CXJZ and PcrFWkb_SZJZ.
            /// </summary>
            public enum PCRFWKB_TEMPDS
            {

                HotModule_Temp_DS = 5,

                

            }

            public enum temp_up_ONOFF
            {

                Close = 0,

                Open = 1

            }


            public enum temp_CMD
            {

                Close = 0,

                Open = 1,


            }

    

            /// <summary>
            /// These codes (0 and 1) differ from PcrAioMac_RecoverMode (1 and 2), so the two enums
            /// are not interchangeable.
            /// </summary>
            public enum factory_
            {

                Recovery = 0,

                ReSave = 1,
            }

            public enum module_aux
            {

                Module = 0,

                Aux = 1

            }




            #endregion

        }



















        /// <summary>
        /// Groups the calls that drive two motor elements and read or write several device values.
        /// </summary>
        public static class PCRFZB_Funtion
        {

         
            /// <summary>
            /// Values cast to int for m_Run_Mode; Prestore is 0xA0, that is 160, not 2.
            /// </summary>
            public enum PCRFZB_ELE_Mode
            {

                Absolute = 0x00,

                Relative = 0x01,

                Prestore = 0xA0,

            }

            /// <summary>
            /// Values cast to int for the m_Drawer_X_ELE parameters: 1 selects the drawer element,
            /// 2 the X element.
            /// </summary>
            public enum PCRFZB_ELE_Type
            {

                Drawer_ELE = 0x01,

                X_ELE = 0x02,

            }





            /// <summary>
            /// m_level, m_speed and m_tspeed are passed as plain ints with no range checking on the
            /// managed side.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_SetSpeed_level(Work_TD m_TD1_5, int m_level, int m_speed, int m_tspeed);


            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_Format(Work_TD m_TD1_5);

            /// <summary>
            /// Returns a 16-bit value, matching the short that PCRFZB_WRITE_Instrument_VER takes.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern short PCRFZB_READ_Instrument_VER(Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_WRITE_Instrument_VER(Work_TD m_TD1_5, short m_Instrument_VER_CODE);


            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_Open_Fs(Work_TD m_TD1_5, int FS_Type, int FS_Stat);


            /// <summary>
            /// m_ZWD1_2 crosses as a single byte while Open_Close is an int.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_Open_zwd(Work_TD m_TD1_5, byte m_ZWD1_2, int Open_Close);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_Open_zmd(Work_TD m_TD1_5, int Open_Close);


            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_Get_Door_Stat(Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_Get_Tip_Ho_Stat(Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_Set_ZSD(Work_TD m_TD1_5, int Light_ON);

            /// <summary>
            /// filename uses the same default ANSI string marshalling as the other firmware calls.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_UPDATA_FIREWARE(Work_TD m_TD1_5, string filename, int Blocking);








            /// <summary>
            /// EntryPoint maps this C# name to the export PCRFZB_XFCS, so the managed name can
            /// change freely but the EntryPoint string must match the export. The byte array
            /// reaches native code as a pointer to its first element with no length, so the buffer
            /// must be at least as large as the native side touches.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "PCRFZB_XFCS", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_XF_CS(Work_TD m_TD1_5, UInt16 m_ADD, byte[] m_Mem);


            /// <summary>
            /// The export name is mixed-case PCRFZB_DQ_Cs and must match exactly. A byte array is
            /// blittable and pinned during the call, so anything the native code writes into m_Mem1
            /// is visible in the caller's array afterwards.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "PCRFZB_DQ_Cs", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_DQ_CS(Work_TD m_TD1_5, UInt16 m_ADD, byte[] m_Mem1);




            /// <summary>
            /// All three counts are single bytes, so each value must fit in 0 to 255.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_WMQ_CMD(Work_TD m_TD1_5, byte open_times, byte close_times, byte round_Nub);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_GET_Sos_Stop_Stat(Work_TD m_TD1_5);


            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_Heart_Out(Work_TD m_TD1_5);


           

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_Clj_Format(Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_Clj_Move(Work_TD m_TD1_5, int m_Opertion);






            /// <summary>
            /// m_ID is an unsigned 16-bit value, 0 to 65535.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_Set_ID(Work_TD m_TD1_5, UInt16 m_ID);

        





            /// <summary>
            /// Selects the element with m_Drawer_X_ELE and the mode with m_Run_Mode, taking both
            /// from the enums above.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_ELE_Format(Work_TD m_TD1_5, int m_Drawer_X_ELE, int m_Run_Mode, double m_Speeds,double m_TSpeeds);


            /// <summary>
            /// The element is fixed by the function, not by an argument; PCRFZB_ELE_X_Move below
            /// takes the same parameters for the X element.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_ELE_Drawer_Move(Work_TD m_TD1_5,int m_Run_Mode, double m_Target_Loc, double m_Speeds, double m_TSpeeds);

       
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_ELE_X_Move(Work_TD m_TD1_5, int m_Run_Mode, double m_Target_Loc, double m_Speeds, double m_TSpeeds);

         
            /// <summary>
            /// The remaining element calls pick the drawer or X element through m_Drawer_X_ELE.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_ELE_Stop_Move(Work_TD m_TD1_5, int m_Drawer_X_ELE);

   
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_Get_ELE_Zero(Work_TD m_TD1_5, int m_Drawer_X_ELE);

       
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_FKDJ(Work_TD m_TD1_5, int m_Drawer_X_ELE);

    
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_LWJZ(Work_TD m_TD1_5, int m_Drawer_X_ELE);

        
            /// <summary>
            /// m_Blc is a double while both moment values are ints.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_Set_ELE_Para(Work_TD m_TD1_5, int m_Drawer_X_ELE, double m_Blc, int m_Sport_Moment, int m_Hold_Moment);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PCRFZB_Get_ELE_Para(Work_TD m_TD1_5, int m_Drawer_X_ELE);



        }






        /// <summary>
        /// Groups the calls for a combined unit with a hot module and a movable heat cover, with
        /// enums for run states, cover positions and modes.
        /// </summary>
        public static class PcrAioMac_Funtion
        {

            public enum PcrAioMac_Close_Open_Mode
            {
                Close = 0X00,
                Open = 0X01,

            }

            /// <summary>
            /// Positive codes are states, Def is 0 and negatives are errors grouped by command: -1
            /// to -3 run, -4 and -5 stop, -6 and -7 sealing move.
            /// </summary>
            public enum PcrAioMac_RUN_STAT
            {
                Run_Ready = 0x01,
                Runing = 0x02,
                Stoping = 0x03,
                Stop_OK = 0x04,
                Run_OVER = 0x05,


                Move_Sealing = 0x06,
                Move_SealingOK= 0x07,

                Def = 0x00,
                Run_Cmd_Error = -1,
                Run_Error = -2,
                Run_Para_0 = -3,

                Stop_Cmd_Error = -4,
                Stop_Error = -5,

                Move_Sealing_Cmd_Error = -6,
                Move_Sealing_Error = -7,
            }

            public enum PcrAioMac_RecoverMode
            {

                Factory_Reset = 0x01,

                Save_the_Factory = 0x02

            }


            /// <summary>
            /// Codes 1 and 2 can be cast to int for the m_Module_or_HeatCover argument of
            /// PcrAioMac_Temp_Calibration_Start.
            /// </summary>
            public enum PcrAioMac_Hand
            {
                PcrAioMac_HotModule = 0X01,

                PcrAioMac_HeatCover = 0X02,
            }

            /// <summary>
            /// UP and FRONT are both 0, and DOWN and BACK are both 1. A switch cannot list both
            /// names of a pair as case labels, and ToString cannot be relied on to return a given
            /// name of the pair.
            /// </summary>
            public enum PcrAioMac_HeatCover_Move
            {
                UP = 0x00,
                DOWN = 0x01,


                //前后
                FRONT = 0x00,
                BACK = 0x01,
            }


            /// <summary>
            /// Codes 0 to 9. 0 and 7 to 9 are the Unkown variants; 1 to 3 name origin positions and
            /// 4 to 6 module positions.
            /// </summary>
            public enum PcrAioMac_HeatCover_CurrentLoc
            {
                Unkown = 0,
                On_the_origin = 0X01,
                Under_the_origin = 0X02,
                Sealing_the_origin = 0X03,
                On_the_module = 0X04,
                Under_the_module = 0X05,
                Sealing_the_module = 0X06,

                Unkown_the_On = 0X07,
                Unkown_the_Under = 0X08,
                Unkown_the_Sealing = 0X09,

             

            }

            /// <summary>
            /// Open = 0 and Close = 1 are the reverse of PcrAioMac_Close_Open_Mode, so casting a
            /// value from that enum here sends the opposite command.
            /// </summary>
            public enum PcrAioMac_HeatCover_Open_Close
            {
                Open = 0,
                Close = 1

            }

            #region AioMac 相关命令


            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_Format(Work_TD m_TD1_5);

            /// <summary>
            /// Neither this nor PcrAioMac_DQ_JZ passes a length, so the native side decides how
            /// many bytes of m_Mem1 to use and the array must be large enough.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_XF_JZ(Work_TD m_TD1_5, byte[] m_Mem1);


            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_DQ_JZ(Work_TD m_TD1_5, byte[] m_Mem1);


            /// <summary>
            /// Unlike PcrAioMac_DQ_CX, this takes m_Actual_len beside the buffer, giving the native
            /// side an explicit byte count.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_XF_CX(Work_TD m_TD1_5, byte[] m_Mem2, int m_Actual_len);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_DQ_CX(Work_TD m_TD1_5, byte[] m_Mem2);


            /// <summary>
            /// m_Restory_or_Save takes the PcrAioMac_RecoverMode codes 1 or 2.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_Restory_Factory_Or_Save(Work_TD m_TD1_5, int m_Restory_or_Save);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_Para_Work(Work_TD m_TD1_5, int m_Close_or_Open);




            /// <summary>
            /// m_Temp_SET is a double. PcrAioMac_Temp_Calibration_Stop takes no selector, so it
            /// does not name which of the two targets to stop.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_Temp_Calibration_Start(Work_TD m_TD1_5, int m_Module_or_HeatCover, double m_Temp_SET);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_Temp_Calibration_Stop(Work_TD m_TD1_5);


          


            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_Temp_Set_WDUP(Work_TD m_TD1_5, int m_Off_On, int m_upTime10s);




            /// <summary>
            /// Pass PcrAioMac_HeatCover_Open_Close codes here, where Open is 0.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_HeatCover_OpenClose(Work_TD m_TD1_5, int m_Open_Close);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_Get_HeatCover_Loc(Work_TD m_TD1_5);






            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_Move_Sealing(Work_TD m_TD1_5);


          



            /// <summary>
            /// Both positions cross as 64-bit doubles. PcrAioMac_Read_Para takes only the Work_TD
            /// and returns an int.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_Save_Para(
                Work_TD m_TD1_5,double m_Module_loc, double m_SealingFILM_loc);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_Read_Para(Work_TD m_TD1_5);







            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_Start_Run(Work_TD m_TD1_5);

     

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_Stop_Run(Work_TD m_TD1_5);




            /// <summary>
            /// filename is marshalled as ANSI in the same way as the other two firmware calls.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrAioMac_UPDATA_FIREWARE(Work_TD m_TD1_5, string filename, int Blocking);






            #endregion
        }








    }
}
