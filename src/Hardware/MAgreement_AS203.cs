/*
 * Declares native entry points in MAgreement_232.dll and groups them into three nested static
 * classes: X_Funtion, P_Funtion and P2Qy_Funtion. Each class repeats much the same command set:
 * speed level, format, absolute and relative moves, moment settings, two-buffer parameter write
 * and read, ID, firmware update, the F0/F1/F2 commands and a cover query. Every import uses the
 * Cdecl convention and returns an int, and most take a Work_TD channel as their first argument.
 * The classes hold no fields. The only call order stated in managed code is in the _Test_DS
 * helpers, which chain several imports with fixed sleeps and treat -999 as failure.
 */
using System.Threading;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows;




namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {      
        //X系列
        public static class X_Funtion
        {
            /// <summary>
            /// Each import binds by exact name to an export of MAgreement_232.dll. P/Invoke
            /// resolves exports on first call, so a misspelled or absent export throws
            /// EntryPointNotFoundException only when that method is first used, not when the class
            /// loads.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_SetSpeed_level(AS203_SYS_.Work_TD m_TD1_5, int SuDu_Level, int SuDu, int JiaSuDu);//切换速度等级  
            /// <summary>
            /// 启动排气泡
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="SuDu"></param>
            /// <param name="JiaSuDu"></param>
            /// <param name="Yc"></param>
            /// <param name="nUsb_Machane_0_3"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_Format(//启动排气泡
            AS203_SYS_.Work_TD m_TD1_5,
            int SuDu,
            int JiaSuDu,
            bool Yc,
            int nUsb_Machane_0_3=0);


            /// <summary>
            /// 校准压横机
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_YDJC(
            AS203_SYS_.Work_TD m_TD1_5
            );


            /// <summary>
            /// Blocking defaults to 0 and Yc to false. C# fills these in at each call site at
            /// compile time, so changing the defaults here affects only callers that are
            /// recompiled.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_Yidong_JueDui(
             AS203_SYS_.Work_TD m_TD1_5,
             int Location,
             int Blocking = 0,
             bool Yc = false
                );

            /// <summary>
            /// Has exactly the same parameters and defaults as X_Yidong_JueDui, so a call site can
            /// switch between the two without changing its arguments.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_Yidong_XianDui(
             AS203_SYS_.Work_TD m_TD1_5,
             int  Location,
             int  Blocking = 0,
             bool Yc = false
                );

            /// <summary>
            /// Unlike X_Yidong_JueDui, this _PHSJ variant declares no defaults, so callers must
            /// pass Blocking and Yc explicitly.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_Yidong_JueDui_PHSJ(
             AS203_SYS_.Work_TD m_TD1_5,
             int Location,
             int Blocking,
             bool Yc
                );

            /// <summary>
            /// Matches X_Yidong_JueDui_PHSJ parameter for parameter; Blocking and Yc are required
            /// here as well.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_Yidong_XianDui_PHSJ(
             AS203_SYS_.Work_TD m_TD1_5,
             int Location,
             int Blocking,
             bool Yc
                );


            /// <summary>
            /// Takes the channel as a plain int rather than Work_TD, so a caller holding the enum
            /// must cast it, and the number goes through unchanged. Spleed and TSpleed are separate
            /// int arguments passed as given.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_Yidong_JueDui_Test_BMQ(//点动BMQ探针
                int m_TD1_5,
             int mType, 
             int Location,
             int Spleed,
             int TSpleed);

            /// <summary>
            /// Takes no channel argument, so from here it cannot be aimed at one channel.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_ZX_YC();//终止压差指令

            /// <summary>
            /// Sends only the channel. The int result is returned without any managed-side
            /// interpretation.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_JZ_FKDJ(AS203_SYS_.Work_TD m_TD1_5);//加载反抗盘静止姿态


            /// <summary>
            /// Same shape as X_JZ_FKDJ: a channel goes in and an int comes back.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_JZ_HGLW(AS203_SYS_.Work_TD m_TD1_5);//加载横拉模式


            /// <summary>
            /// Writes three int values under one Momentidx. X_Get_Moment and X_Use_Moment take the
            /// same index parameter.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_Set_Moment(
                   AS203_SYS_.Work_TD m_TD1_5,
                   int Momentidx,
                   int MomentFree,
                   int MomentKeep,
                   int MomentSport);

            /// <summary>
            /// Only the channel and index are sent and there is no out parameter, so anything read
            /// back must arrive through the int return.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_Get_Moment(
                  AS203_SYS_.Work_TD m_TD1_5,
                  int Momentidx);


            /// <summary>
            /// Takes the same Momentidx as X_Set_Moment and X_Get_Moment and returns only an int.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_Use_Moment(
                  AS203_SYS_.Work_TD m_TD1_5,
                  int Momentidx);


            /// <summary>
            /// Neither byte array comes with a length argument, so this call does not tell the
            /// native side how big the buffers are. Callers have to size them to what the device
            /// exchanges.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_XF_CS(//发送
                AS203_SYS_.Work_TD m_TD1_5,
                 byte[] m_Mem1,
                 byte[] m_Mem2
                 );


            /// <summary>
            /// Has the same two-buffer signature as X_XF_CS. Because the return is a single int,
            /// any parameter data read must come back through the arrays.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_DQ_CS(
                AS203_SYS_.Work_TD m_TD1_5,
                 byte[] m_Mem1,
                 byte[] m_Mem2
                 );//读取参数

            /// <summary>
            /// A channel-specific stop, unlike X_ZX_YC, which takes no channel.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_Stop_ForRun(
             AS203_SYS_.Work_TD m_TD1_5
                );


            /// <summary>
            /// m_ID is a ushort, so IDs are limited to 0 through 65535. A larger int needs an
            /// explicit cast, which truncates it; for example, 65536 becomes 0.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_Set_ID(
             AS203_SYS_.Work_TD m_TD1_5,
             ushort m_ID
                );

            /// <summary>
            /// 刷写程序
            /// </summary>
            /// <returns></returns>
            /// <param name="m_TD1_5"></param>
            /// <param name="filename"></param>
            /// <param name="Blocking"></param>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, string filename, int Blocking);


          


            /// <summary>
            /// F0信道反抗盘信道检测
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F0_CvON"></param>
            /// <param name="F0_ConfV"></param>
            /// <param name="F0_Loc1"></param>
            /// <param name="F0_Loc2"></param>
            /// <param name="F0_Bclj"></param>
            /// <param name="F0_Ydlj"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_TIP_TEST_F0(
                AS203_SYS_.Work_TD m_TD1_5,
                /*在线*/byte F0_CvON,    /*在线控厂商*/byte F0_ConfV,
                   /*极距*/double F0_Loc1,  /*液面与栅电极距离*/double F0_Loc2,
                   /*保存结果*/byte F0_Bclj,  /*移动结果*/byte F0_Ydlj);


            /// <summary>
            /// F1信道探针信道检测
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F1_coolconf0"></param>
            /// <param name="F1_coolconf1"></param>
            /// <param name="F1_coolconf2"></param>
            /// <param name="F1_coolconf3"></param>
            /// <param name="F1_bclj"></param>
            /// <param name="F1_ydlj"></param>
            /// <returns></returns>

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_TMC_COOLCONF(
                AS203_SYS_.Work_TD m_TD1_5,
                /*内容*/byte F1_coolconf0,  /*极距*/ byte F1_coolconf1,  /*电流*/byte F1_coolconf2,  /*压强*/byte F1_coolconf3,
                   /*保存结果*/byte F1_bclj,   /*移动结果*/byte F1_ydlj);



            /// <summary>
            /// F2信道移动探针信道
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F2_type"></param>
            /// <param name="F2_ydxc"></param>
            /// <param name="F2_ydsd"></param>
            /// <param name="F2_ydjjjsd"></param>
            /// <param name="Blocking"></param>
            /// <returns></returns>

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_TMC_COOLSDSZ(
                AS203_SYS_.Work_TD m_TD1_5,
                /*指令*/byte F2_type,   /*行程*/ int F2_ydxc,  /*速度*/int F2_ydsd,
                   /*加减速度*/int F2_ydjjjsd, int Blocking);

            /// <summary>
            /// Takes a channel and returns an int. It has no buffers or out parameters, so the
            /// return value is its only result.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int X_TMC_Get_Cover(AS203_SYS_.Work_TD m_TD1_5);


            #region 快捷指令
            /// <summary>
            /// Runs the given delegate on a newly created thread and returns at once. It is private
            /// and keeps no reference to the thread, so a caller can neither join it nor see
            /// whether it finished.
            /// </summary>
            static void start_th(ThreadStart anyl)
            {
                // A dedicated thread, not a thread-pool thread. IsBackground stays false, so the
                // process cannot exit while anyl is still running.
                Thread th2 = new Thread(anyl);
                // Start returns immediately. An exception that escapes anyl is unhandled on that
                // thread, and under the default .NET policy it ends the process.
                th2.Start();
            }
            #endregion
        }


        //P系列
        public static class P_Funtion
        {
            /// <summary>
            /// P_Funtion repeats the X command set under YYQ_ names and adds the _Test_DS helpers.
            /// Those helpers call this import with level 6 and their own speed and acceleration
            /// values.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_SetSpeed_level(AS203_SYS_.Work_TD m_TD1_5,
             int SuDu_Level,
             int SuDu,
             int JiaSuDu
             );//切换速度等级  

            /// <summary>
            /// Unlike X_Format, Blocking comes before Yc and neither has a default, so argument
            /// order differs between the two families.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_Format(//启动排气泡
               AS203_SYS_.Work_TD m_TD1_5,
             int SuDu,
               int JiaSuDu
               ,int Blocking
               ,bool Yc
               );

            /// <summary>
            /// Has no defaults, whereas YYQ_XiYie_XianDui below defaults Blocking to 0 and Yc to
            /// false.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_XiYie_JueDui(
             AS203_SYS_.Work_TD m_TD1_5,
             int Location,
             int Blocking,
             bool Yc
                );
             
            /// <summary>
            /// Every YYQ*_Test_DS helper calls this with Blocking 0 and Yc true, passing its
            /// location argument straight through.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_XiYie_XianDui(
             AS203_SYS_.Work_TD m_TD1_5,
             int Location,
             int Blocking = 0,
             bool Yc = false
                );

            /// <summary>
            /// First step of every YYQ*_Test_DS helper. A return of -999 here aborts the sequence
            /// before any speed change or move.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_New_QY_JC_DS(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// Has no channel argument, so YYQ1, YYQ2 and YYQ3_Test_DS all make this identical call
            /// whichever channel they drove.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_ZX_YC();//终止压差指令



            /// <summary>
            /// A channel-only query that the helpers do not use; they read YYQ_Get_QY_Result
            /// instead.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_Get_QY_DATA(
              AS203_SYS_.Work_TD m_TD1_5
             
              );

            /// <summary>
            /// The helpers return this int unchanged. If it is -999 itself, a caller cannot tell it
            /// apart from an earlier step failing.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_Get_QY_Result(
              AS203_SYS_.Work_TD m_TD1_5
              
              );

            /// <summary>
            /// Same parameters as YYQ_XiYie_JueDui, with no defaults.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_ZhuYie_JueDui(
            AS203_SYS_.Work_TD m_TD1_5,
            int Location,
            int Blocking,
            bool Yc
               );

            /// <summary>
            /// Defaults Blocking to 0 and Yc to false, like YYQ_XiYie_XianDui.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_ZhuYie_XianDui(
             AS203_SYS_.Work_TD m_TD1_5,
             int Location,
             int Blocking = 0,
             bool Yc = false
                );

            /// <summary>
            /// Takes only the channel and Yc, with no Blocking argument.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_QingKongBang(
               AS203_SYS_.Work_TD m_TD1_5,
             bool Yc
                );

            /// <summary>
            /// Sends only the channel. P2Qy_Funtion declares no YYQ2Qy_QiYa; it has YYQ2Qy_Dq_QiYa
            /// and YYQ2Qy_Dq_DianRon instead.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_QiYa(
             AS203_SYS_.Work_TD m_TD1_5
                );



            /// <summary>
            /// Sends m_LJ with its own speed and acceleration, whereas YYQ_FQ sends m_LJ alone.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_TZ(
             AS203_SYS_.Work_TD m_TD1_5,
             int m_LJ,
             int m_Sudu,
             int m_JiaSuDu
                );

            /// <summary>
            /// Only m_LJ is sent, so this call does not choose any speed.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_FQ(
          AS203_SYS_.Work_TD m_TD1_5,
          int m_LJ
             );
             

            /// <summary>
            /// The same Momentidx triple as X_Set_Moment, sent to this family's entry point.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_Set_Moment(
                   AS203_SYS_.Work_TD m_TD1_5,
                   int Momentidx,
                   int MomentFree,
                   int MomentKeep,
                   int MomentSport);

            /// <summary>
            /// As with X_Get_Moment, the int return is the only way a value comes back.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_Get_Moment(
                  AS203_SYS_.Work_TD m_TD1_5,
                  int Momentidx);


            /// <summary>
            /// Uses the index given to YYQ_Set_Moment and YYQ_Get_Moment.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_Use_Moment(
                  AS203_SYS_.Work_TD m_TD1_5,
                  int Momentidx);


            /// <summary>
            /// The same unsized two-buffer form as X_XF_CS.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_XF_CS(//发送
                AS203_SYS_.Work_TD m_TD1_5,
                 byte[] m_Mem1,
                 byte[] m_Mem2
                 );


            /// <summary>
            /// This family's counterpart of X_DQ_CS; any read data must come back through the
            /// arrays.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_DQ_CS(
                AS203_SYS_.Work_TD m_TD1_5,
                 byte[] m_Mem1,
                 byte[] m_Mem2
                 );//读取参数


            /// <summary>
            /// The ushort type again limits IDs to 0 through 65535.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_Set_ID(
             AS203_SYS_.Work_TD m_TD1_5,
             ushort m_ID
                );


            /// <summary>
            /// No CharSet is set, so filename is marshalled with the DllImport default. On Windows
            /// that means the ANSI code page, and characters outside it may not survive in the
            /// path.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_UPDATA_FIREWARE(
                    AS203_SYS_.Work_TD m_TD1_5,
                    string filename,
                        int Blocking
                    );


          


            /// <summary>
            /// F0信道反抗盘信道检测
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F0_CvON"></param>
            /// <param name="F0_ConfV"></param>
            /// <param name="F0_Loc1"></param>
            /// <param name="F0_Loc2"></param>
            /// <param name="F0_Bclj"></param>
            /// <param name="F0_Ydlj"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_TIP_TEST_F0(
                AS203_SYS_.Work_TD m_TD1_5,
                /*在线*/byte F0_CvON,    /*在线控厂商*/byte F0_ConfV,
                   /*极距*/double F0_Loc1,  /*液面与栅电极距离*/double F0_Loc2,
                   /*保存结果*/byte F0_Bclj,  /*移动结果*/byte F0_Ydlj);


            /// <summary>
            /// F1信道探针信道检测
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F1_coolconf0"></param>
            /// <param name="F1_coolconf1"></param>
            /// <param name="F1_coolconf2"></param>
            /// <param name="F1_coolconf3"></param>
            /// <param name="F1_bclj"></param>
            /// <param name="F1_ydlj"></param>
            /// <returns></returns>

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_TMC_COOLCONF(
                AS203_SYS_.Work_TD m_TD1_5,
                /*内容*/byte F1_coolconf0,  /*极距*/ byte F1_coolconf1,  /*电流*/byte F1_coolconf2,  /*压强*/byte F1_coolconf3,
                   /*保存结果*/byte F1_bclj,   /*移动结果*/byte F1_ydlj);



            /// <summary>
            /// F2信道移动探针信道
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F2_type"></param>
            /// <param name="F2_ydxc"></param>
            /// <param name="F2_ydsd"></param>
            /// <param name="F2_ydjjjsd"></param>
            /// <param name="Blocking"></param>
            /// <returns></returns>

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_TMC_COOLSDSZ(
                AS203_SYS_.Work_TD m_TD1_5,
                /*指令*/byte F2_type,   /*行程*/ int F2_ydxc,  /*速度*/int F2_ydsd,
                   /*加减速度*/int F2_ydjjjsd,int Blocking);

            /// <summary>
            /// Last import in P_Funtion. The helpers below use only YYQ_New_QY_JC_DS,
            /// YYQ_SetSpeed_level, YYQ_XiYie_XianDui, YYQ_ZX_YC and YYQ_Get_QY_Result.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ_TMC_Get_Cover(AS203_SYS_.Work_TD m_TD1_5);


            #region 快捷指令
            /// <summary>
            /// Runs a fixed five-call sequence on TD1 and returns YYQ_Get_QY_Result. It returns
            /// -999 as soon as a checked step yields -999. YYQ2 and YYQ3_Test_DS are identical
            /// apart from the channel.
            /// </summary>
            public static int YYQ1_Test_DS(int m_Ds_Loc, int m_Ds_Sd,int m_Ds_Jsd)
            {//200中途延时，800测试延时
              // Only the exact value -999 counts as failure. Any other return, such as -1 or 0,
              // lets the sequence continue.
              if(YYQ_New_QY_JC_DS(AS203_SYS_.Work_TD.TD1)!=-999)//终止压差检测
               {
                
                // Thread.Sleep blocks the caller. With the 200, 200 and 800 ms pauses, a full run
                // takes at least 1200 ms plus the native call times, and a UI thread would freeze
                // for that long.
                Thread.Sleep(200);
                // Level 6 is fixed, and m_Ds_Sd and m_Ds_Jsd supply its speed and acceleration.
                // The return is not checked, so the move below runs even if this call yields -999.
                YYQ_SetSpeed_level(AS203_SYS_.Work_TD.TD1,6,m_Ds_Sd,m_Ds_Jsd);
                // Blocking 0 and Yc true are passed explicitly; Yc would otherwise default to
                // false. m_Ds_Loc reaches the device unchanged.
                if(YYQ_XiYie_XianDui(AS203_SYS_.Work_TD.TD1, m_Ds_Loc, 0, true) != -999)//限定位移动
                 {
                    // Pauses between the move returning and the channel-less YYQ_ZX_YC call.
                    Thread.Sleep(200);

                    // This call carries no channel, so nothing in it ties it to TD1.
                    if (YYQ_ZX_YC() != -999)
                      {
                      
                        // The longest wait in the sequence, placed between YYQ_ZX_YC and reading
                        // the result.
                        Thread.Sleep(800);
                       // The value passes through as is. A result of 3 reaches the caller as 3,
                       // and a -999 here looks exactly like an earlier failure.
                       return YYQ_Get_QY_Result(AS203_SYS_.Work_TD.TD1);//获取一对一检测结果


                     }
                       else
                     { return -999; }
                


                   
                 }
                 else 
                   { return -999; }

                }
                 else
                   { return -999; }
            }

            /// <summary>
            /// TD2 copy of YYQ1_Test_DS, with the same steps, pauses and -999 handling.
            /// </summary>
            public static int YYQ2_Test_DS(int m_Ds_Loc, int m_Ds_Sd, int m_Ds_Jsd)
            {
                // A -999 from the TD2 call returns immediately, and nothing moves.
                if (YYQ_New_QY_JC_DS(AS203_SYS_.Work_TD.TD2) != -999)//终止压差检测
                {

                    Thread.Sleep(200);
                    // Level 6 is set on TD2. As in the TD1 version, this return value is not
                    // checked.
                    YYQ_SetSpeed_level(AS203_SYS_.Work_TD.TD2, 6, m_Ds_Sd, m_Ds_Jsd);
                    // Blocking 0 and Yc true on TD2, with m_Ds_Loc passed through.
                    if (YYQ_XiYie_XianDui(AS203_SYS_.Work_TD.TD2, m_Ds_Loc, 0, true) != -999)//限定位移动
                    {
                        Thread.Sleep(200);

                        // The same channel-less call that the TD1 and TD3 helpers make.
                        if (YYQ_ZX_YC() != -999)
                        {

                            Thread.Sleep(800);
                            // Returns the TD2 result unchanged after the 800 ms wait.
                            return YYQ_Get_QY_Result(AS203_SYS_.Work_TD.TD2);//获取一对一检测结果



                        }
                        else
                        { return -999; }



                    }
                    else
                    { return -999; }

                }
                else
                { return -999; }
          
            }

            /// <summary>
            /// TD3 copy of YYQ1_Test_DS; only the channel argument differs.
            /// </summary>
            public static int YYQ3_Test_DS(int m_Ds_Loc, int m_Ds_Sd, int m_Ds_Jsd)
            {
                // Stops on -999 before any TD3 speed change or move.
                if (YYQ_New_QY_JC_DS(AS203_SYS_.Work_TD.TD3) != -999)//终止压差检测
                {

                    Thread.Sleep(200);
                    // Level 6 is set on TD3; the result is ignored, as in the other copies.
                    YYQ_SetSpeed_level(AS203_SYS_.Work_TD.TD3, 6, m_Ds_Sd, m_Ds_Jsd);
                    // Moves TD3 with Blocking 0 and Yc true.
                    if (YYQ_XiYie_XianDui(AS203_SYS_.Work_TD.TD3, m_Ds_Loc, 0, true) != -999)//限定位移动
                    {
                        Thread.Sleep(200);

                        // Again the channel-less stop call, shared with the TD1 and TD2 helpers.
                        if (YYQ_ZX_YC() != -999)
                        {

                            Thread.Sleep(800);
                            // Returns the TD3 result unchanged.
                            return YYQ_Get_QY_Result(AS203_SYS_.Work_TD.TD3);//获取一对一检测结果



                        }
                        else
                        { return -999; }



                    }
                    else
                    { return -999; }

                }
                else
                { return -999; }

            }

            #endregion





        }



        //P2型压脏系列
        public static partial class P2Qy_Funtion
        {
            /// <summary>
            /// P2Qy_Funtion repeats the YYQ_ set under YYQ2Qy_ names, with double positions and a
            /// few extra imports. YYQ2Qy1_Test_DS calls this import with level 6.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_SetSpeed_level(AS203_SYS_.Work_TD m_TD1_5,
             int SuDu_Level,
             int SuDu,
             int JiaSuDu
             );//切换速度等级  

            /// <summary>
            /// Blocking comes before Yc and both are required, which matches YYQ_Format rather than
            /// X_Format.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_Format(//启动排气泡
               AS203_SYS_.Work_TD m_TD1_5,
             int SuDu,
               int JiaSuDu
               ,int Blocking
               ,bool Yc
               );
             
            /// <summary>
            /// The only import in this class with a defaulted parameter: m_Gob_Check is 0 unless
            /// the caller sets it. All four values are plain ints.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_240Set_TC_Mode(
              AS203_SYS_.Work_TD m_TD1_5,
           int m_Cap_Air//是否需要排气泡
            , int m_1_8_Channel//通道号
           , int m_Bubble_Check//是否需要排气泡检测
           , int m_Gob_Check = 0);//杂质检测


            /// <summary>
            /// Location is a double here, while the P family uses int, so fractional positions can
            /// be passed; int arguments widen implicitly.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_XiYie_JueDui(
             AS203_SYS_.Work_TD m_TD1_5,
             double Location,
             int Blocking,
             bool Yc
                );
             
            /// <summary>
            /// Has no defaults, so YYQ2Qy1_Test_DS passes Blocking 0 and Yc true itself. Its int
            /// m_Ds_Loc widens to double; for example, 150 becomes 150.0.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_XiYie_XianDui(
             AS203_SYS_.Work_TD m_TD1_5,
             double Location,
             int Blocking,
             bool Yc
                );

            /// <summary>
            /// First step of YYQ2Qy1_Test_DS. A -999 here returns before anything moves.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_New_QY_JC_DS(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// Has no channel argument, like X_ZX_YC and YYQ_ZX_YC.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_ZX_YC();//终止压差指令



            /// <summary>
            /// A channel-only query that the helper does not use; it reads YYQ2Qy_Get_QY_Result
            /// instead.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_Get_QY_DATA(
              AS203_SYS_.Work_TD m_TD1_5
             
              );
            /// <summary>
            /// 测试结果
            /// 0 : 漏片
            /// 1 : 气泡
            /// 2 : 杂质
            /// 3 :正常
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_Get_QY_Result(
              AS203_SYS_.Work_TD m_TD1_5
              
              );

            /// <summary>
            /// Double location, with Blocking and Yc both required.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_ZhuYie_JueDui(
            AS203_SYS_.Work_TD m_TD1_5,
             double Location,
            int Blocking,
            bool Yc
               );

            /// <summary>
            /// Same parameters as YYQ2Qy_ZhuYie_JueDui, with no defaults.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_ZhuYie_XianDui(
             AS203_SYS_.Work_TD m_TD1_5,
              double Location,
             int Blocking,
             bool Yc
                );

            /// <summary>
            /// Takes the channel and Yc only.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_QingKongBang(
               AS203_SYS_.Work_TD m_TD1_5,
             bool Yc
                );


            /// <summary>
            /// A channel-only read; its value comes back as the int return.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_Dq_DianRon(
                AS203_SYS_.Work_TD m_TD1_5
                   );

            /// <summary>
            /// Also channel-only, with an int return and no buffers.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_Dq_QiYa(
             AS203_SYS_.Work_TD m_TD1_5
                );



            /// <summary>
            /// m_LJ stays an int here even though this class's move imports take double positions.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_TZ(
             AS203_SYS_.Work_TD m_TD1_5,
             int m_LJ,
             int m_Sudu,
             int m_JiaSuDu
                );

            /// <summary>
            /// Sends m_LJ alone, without speed or acceleration.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_FQ(
          AS203_SYS_.Work_TD m_TD1_5,
          int m_LJ
             );
             

            /// <summary>
            /// The same Momentidx triple as the X and P families.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_Set_Moment(
                   AS203_SYS_.Work_TD m_TD1_5,
                   int Momentidx,
                   int MomentFree,
                   int MomentKeep,
                   int MomentSport);

            /// <summary>
            /// Returns a value only through the int.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_Get_Moment(
                  AS203_SYS_.Work_TD m_TD1_5,
                  int Momentidx);


            /// <summary>
            /// Uses the same index as YYQ2Qy_Set_Moment.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_Use_Moment(
                  AS203_SYS_.Work_TD m_TD1_5,
                  int Momentidx);


            /// <summary>
            /// The same unsized two-buffer form as X_XF_CS.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_XF_CS(//发送
                AS203_SYS_.Work_TD m_TD1_5,
                 byte[] m_Mem1,
                 byte[] m_Mem2
                 );


            /// <summary>
            /// Any read data must come back through the two arrays.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_DQ_CS(
                AS203_SYS_.Work_TD m_TD1_5,
                 byte[] m_Mem1,
                 byte[] m_Mem2
                 );//读取参数


            /// <summary>
            /// The ushort type limits IDs to 0 through 65535.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_Set_ID(
             AS203_SYS_.Work_TD m_TD1_5,
             ushort m_ID
                );


            /// <summary>
            /// Takes one more int, m_Sub_idx1_255, after Blocking than the X and P firmware
            /// imports. A call written for YYQ_UPDATA_FIREWARE's argument list will not compile
            /// against this one.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_UPDATA_FIREWARE(
                    AS203_SYS_.Work_TD m_TD1_5,
                    string filename,
                        int Blocking,
                        int m_Sub_idx1_255
                    );


          


            /// <summary>
            /// F0信道反抗盘信道检测
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F0_CvON"></param>
            /// <param name="F0_ConfV"></param>
            /// <param name="F0_Loc1"></param>
            /// <param name="F0_Loc2"></param>
            /// <param name="F0_Bclj"></param>
            /// <param name="F0_Ydlj"></param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_TIP_TEST_F0(
                AS203_SYS_.Work_TD m_TD1_5,
                /*在线*/byte F0_CvON,    /*在线控厂商*/byte F0_ConfV,
                   /*极距*/double F0_Loc1,  /*液面与栅电极距离*/double F0_Loc2,
                   /*保存结果*/byte F0_Bclj,  /*移动结果*/byte F0_Ydlj);


            /// <summary>
            /// F1信道探针信道检测
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F1_coolconf0"></param>
            /// <param name="F1_coolconf1"></param>
            /// <param name="F1_coolconf2"></param>
            /// <param name="F1_coolconf3"></param>
            /// <param name="F1_bclj"></param>
            /// <param name="F1_ydlj"></param>
            /// <returns></returns>

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_TMC_COOLCONF(
                AS203_SYS_.Work_TD m_TD1_5,
                /*内容*/byte F1_coolconf0,  /*极距*/ byte F1_coolconf1,  /*电流*/byte F1_coolconf2,  /*压强*/byte F1_coolconf3,
                   /*保存结果*/byte F1_bclj,   /*移动结果*/byte F1_ydlj);



            /// <summary>
            /// F2信道移动探针信道
            /// </summary>
            /// <param name="m_TD1_5"></param>
            /// <param name="F2_type"></param>
            /// <param name="F2_ydxc"></param>
            /// <param name="F2_ydsd"></param>
            /// <param name="F2_ydjjjsd"></param>
            /// <param name="Blocking"></param>
            /// <returns></returns>

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_TMC_COOLSDSZ(
                AS203_SYS_.Work_TD m_TD1_5,
                /*指令*/byte F2_type,   /*行程*/ int F2_ydxc,  /*速度*/int F2_ydsd,
                   /*加减速度*/int F2_ydjjjsd,int Blocking);

            /// <summary>
            /// Closes the import list; only the helper below adds managed logic to this class.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQ2Qy_TMC_Get_Cover(AS203_SYS_.Work_TD m_TD1_5);

            #region 快捷指令
            /// <summary>
            /// Runs the same sequence and timing as YYQ1_Test_DS on TD1, written as early returns
            /// rather than nested branches. Each step matches the P version except that the
            /// location widens to double.
            /// </summary>
            public static int YYQ2Qy1_Test_DS(int m_Ds_Loc, int m_Ds_Sd, int m_Ds_Jsd)
            {//200中途延时，800测试延时
                // Returns -999 at once if the first call yields exactly -999; any other value
                // proceeds.
                if (YYQ2Qy_New_QY_JC_DS(AS203_SYS_.Work_TD.TD1) == -999) return -999;//终止压差检测
                // This and the later sleeps add at least 1200 ms in total and block the calling
                // thread.
                Thread.Sleep(200);
                // Level 6 with the caller's speed and acceleration; the return value is ignored.
                YYQ2Qy_SetSpeed_level(AS203_SYS_.Work_TD.TD1, 6, m_Ds_Sd, m_Ds_Jsd);
                // m_Ds_Loc widens to double, and Blocking 0 and Yc true are passed explicitly
                // because this import has no defaults.
                if (YYQ2Qy_XiYie_XianDui(AS203_SYS_.Work_TD.TD1, m_Ds_Loc, 0, true) == -999) return -999;//限定位移动
                // Pauses before the channel-less YYQ2Qy_ZX_YC call.
                Thread.Sleep(200);
                // A -999 from this channel-less call ends the sequence before the final wait.
                if (YYQ2Qy_ZX_YC() == -999) return -999;
                // Waits 800 ms before reading the result.
                Thread.Sleep(800);
                // Passes the code through unchanged, so a -999 from this call matches an earlier
                // failure.
                return YYQ2Qy_Get_QY_Result(AS203_SYS_.Work_TD.TD1);//获取一对一检测结果
            }
            #endregion
        }









    }
}
