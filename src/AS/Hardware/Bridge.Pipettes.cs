/*
 * Wraps hardware commands for the YYQ1, YYQ2, YYQ2QY1 and YYQ3 devices in single-call methods.
 * Each method logs the call, prepares device state, then hands a lambda to Run together with a
 * HardwareType and a label. YYQ1 and YYQ2QY1 commands target Work_TD.TD1, YYQ2 targets TD2 and
 * YYQ3 targets TD3, through P_Funtion or P2Qy_Funtion. The paired, _DS pair and _MOVE methods
 * start one command on a new Thread, run the other on the caller's thread, and Join before reading
 * the captured result, so both devices are commanded at once. Setup calls such as UseMoment,
 * Init...Speed and MoveZ are made on the calling thread before the Run they prepare, and the
 * combined methods treat any negative Run code as failure.
 */
using System;
using System.Threading;
using AS;
using AS.Hardware.Model;

namespace AS.Hardware
{
    public partial class Bridge
    {
        /// <summary>
        /// Issues YYQ_QingKongBang for TD1 with false as its second argument and returns Run's code
        /// unchanged, so a negative value reaches the caller as is.
        /// </summary>
        public int YYQ1_Clear()
        {
            Debug.LogCommand("YYQ1_Clear()");
            return Run(() => MAgreement_AS203.P_Funtion.YYQ_QingKongBang(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, false), HardwareType.YYQ1, "移液枪1清空泵");
        }

        /// <summary>
        /// Same pattern as YYQ1_Clear but through P2Qy_Funtion and under HardwareType.YYQ2QY1,
        /// while still passing Work_TD.TD1 as the channel.
        /// </summary>
        public int YYQ2Qy_Clear()
        {
            Debug.LogCommand("YYQ2Qy_Clear()");
            return Run(() => MAgreement_AS203.P2Qy_Funtion.YYQ2Qy_QingKongBang(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, false), HardwareType.YYQ2QY1, "移液枪1清空泵");
        }

        /// <summary>
        /// Returns a value read back from the device record rather than Run's result: a negative id
        /// from GetHardwareId is returned directly, otherwise the code from YYQ1_Test_DS is
        /// discarded and Read_Result is returned.
        /// </summary>
        public int YYQ1_DS()
        {
            // The id both gates the call and indexes AS203_HandWare further down, so it must be
            // fetched first; a negative value is passed straight back without touching the device.
            int Result = AS.Hardware.Bridge.GetHardwareId(AS.Hardware.HardwareType.YYQ1);
            if (Result < 0) return Result;
            // InitYYQ1(0, 0) runs before the test on every call, so the test always starts after
            // that initialisation.
            AS.Hardware.Bridge.Instance.InitYYQ1(0, 0);
            // The test runs with 100, COMMON_SPEED and 200; its return code is not kept, so a
            // failing Run does not stop the read below.
            Run(() => MAgreement_AS203.P_Funtion.YYQ1_Test_DS(100, COMMON_SPEED, 200), HardwareType.YYQ1, "YYQ1堵塞测试");
            // A 50 ms pause separates the test from the read of Read_Result; changing it changes
            // when the stored value is sampled relative to the test.
            Thread.Sleep(50);
            // Indexed by the id fetched above, e.g. id 0 reads
            // AS203_HandWare[0].TD.m_New_QY_Cvser.Read_Result.
            return MAgreement_AS203.AS203_HandWare[Result].TD.m_New_QY_Cvser.Read_Result;
        }

        /// <summary>
        /// Mirrors YYQ1_DS for YYQ2QY1, using InitYYQ2Qy and YYQ2Qy1_Test_DS, and returns the
        /// Read_Result stored under that device's id.
        /// </summary>
        public int YYQ2Qy_DS()
        {
            int Result = AS.Hardware.Bridge.GetHardwareId(AS.Hardware.HardwareType.YYQ2QY1);
            if (Result < 0) return Result;
            AS.Hardware.Bridge.Instance.InitYYQ2Qy(0, 0);
            Run(() => MAgreement_AS203.P2Qy_Funtion.YYQ2Qy1_Test_DS(100, COMMON_SPEED, 200), HardwareType.YYQ2QY1, "YYQ2QY1堵塞测试");
            Thread.Sleep(50);
            return MAgreement_AS203.AS203_HandWare[Result].TD.m_New_QY_Cvser.Read_Result;
        }

        /// <summary>
        /// TD2 counterpart of YYQ1_Clear; returns Run's code for HardwareType.YYQ2.
        /// </summary>
        public int YYQ2_Clear()
        {
            Debug.LogCommand("YYQ2_Clear()");
            return Run(() => MAgreement_AS203.P_Funtion.YYQ_QingKongBang(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, false), HardwareType.YYQ2, "移液枪2清空泵");
        }

        /// <summary>
        /// Mirrors YYQ1_DS for YYQ2, using InitYYQ2 and YYQ2_Test_DS, with the same discarded Run
        /// code and 50 ms pause before the read.
        /// </summary>
        public int YYQ2_DS()
        {
            int Result = AS.Hardware.Bridge.GetHardwareId(AS.Hardware.HardwareType.YYQ2);
            if (Result < 0) return Result;
            AS.Hardware.Bridge.Instance.InitYYQ2(0, 0);
            Run(() => MAgreement_AS203.P_Funtion.YYQ2_Test_DS(100, COMMON_SPEED, 200), HardwareType.YYQ2, "YYQ2堵塞测试");
            Thread.Sleep(50);
            return MAgreement_AS203.AS203_HandWare[Result].TD.m_New_QY_Cvser.Read_Result;
        }

        /// <summary>
        /// Runs YYQ1_DS and YYQ2_DS concurrently and returns both values in a CommandResult,
        /// Result1 for YYQ1 and Result2 for YYQ2, without judging them; a negative id from either
        /// side comes through unchanged.
        /// </summary>
        public CommandResult YYQ12_DS()
        {
            int result1 = 0;
            // result1 is captured by the lambda and written on t1; it is read only after the Join
            // below, which makes that write visible to this thread.
            Thread t1 = new Thread(() =>
            {
                result1 = AS.Hardware.Bridge.Instance.YYQ1_DS();
            });
            t1.Start();
            // YYQ2_DS runs on the caller's thread while YYQ1_DS runs on t1, so the two tests, each
            // with its 50 ms pause, overlap in time.
            int result2 = AS.Hardware.Bridge.Instance.YYQ2_DS();
            // Join must come before result1 is read; without it Result1 could still hold its
            // initial 0.
            t1.Join();
            AS.Hardware.Model.CommandResult commandResult = new AS.Hardware.Model.CommandResult();
            commandResult.Result1 = result1;
            commandResult.Result2 = result2;
            return commandResult;

        }

        /// <summary>
        /// TD3 counterpart of YYQ1_Clear; returns Run's code for HardwareType.YYQ3.
        /// </summary>
        public int YYQ3_Clear()
        {
            Debug.LogCommand("YYQ3_Clear()");
            return Run(() => MAgreement_AS203.P_Funtion.YYQ_QingKongBang(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, false), HardwareType.YYQ3, "移液枪3清空泵");
        }

        /// <summary>
        /// Mirrors YYQ1_DS for YYQ3, using InitYYQ3 and YYQ3_Test_DS, and returns the Read_Result
        /// stored under the YYQ3 id.
        /// </summary>
        public int YYQ3_DS()
        {
            int Result = AS.Hardware.Bridge.GetHardwareId(AS.Hardware.HardwareType.YYQ3);
            if (Result < 0) return Result;
            AS.Hardware.Bridge.Instance.InitYYQ3(0, 0);
            Run(() => MAgreement_AS203.P_Funtion.YYQ3_Test_DS(100, COMMON_SPEED, 200), HardwareType.YYQ3, "YYQ3堵塞测试");
            Thread.Sleep(50);
            return MAgreement_AS203.AS203_HandWare[Result].TD.m_New_QY_Cvser.Read_Result;
        }

        /// <summary>
        /// Runs XIYE on TD1 for YYQ1 and returns Run's code; absolute selects YYQ_XiYie_JueDui,
        /// otherwise YYQ_XiYie_XianDui, with value and yc passed through and 0 between them.
        /// </summary>
        public int YYQ1_XIYE(int value, int speed = COMMON_SPEED, int acceleratedSpeed = 200, bool absolute = false, bool async = false, bool yc = false)
        {
            // async is overwritten before it is logged, so the log line and paramsString always
            // show async:False whatever the caller passed.
            async = false;
            Debug.LogCommand($"YYQ1_XIYE({value}, {speed}, {acceleratedSpeed}, {absolute}, {async}, {yc})");
            string paramsString = $"params: value:{value} speed:{speed} accelerate_speed:{acceleratedSpeed} absolute:{absolute} async:{async} yc:{yc}";
            // YYQ1UseMoment is called with 2 before XIYE and with 1 before ZHUYE, always on this
            // thread and ahead of Run.
            AS.Hardware.Bridge.Instance.YYQ1UseMoment(2);
            // Speed is re-sent only when it differs from the defaults; a call with COMMON_SPEED
            // and 200 sends no speed command at all for this move.
            if (speed != COMMON_SPEED || acceleratedSpeed != 200)
            { AS.Hardware.Bridge.Instance.InitYYQ1Speed(speed, acceleratedSpeed); }
            // The label passed to Run carries paramsString, so the logged parameters match the
            // ones actually used.
            if (absolute)
                return Run(() => MAgreement_AS203.P_Funtion.YYQ_XiYie_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, value, 0, yc), HardwareType.YYQ1, "YYQ1吸液绝对 " + paramsString);
            else
                return Run(() => MAgreement_AS203.P_Funtion.YYQ_XiYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, value, 0, yc), HardwareType.YYQ1, "YYQ1吸液相对 " + paramsString);
        }

        /// <summary>
        /// YYQ2QY1 counterpart of YYQ1_XIYE through P2Qy_Funtion on TD1, with async forced to
        /// false, YYQ2QyUseMoment(2) and the same default-speed skip test.
        /// </summary>
        public int YYQ2Qy_XIYE(int value, int speed = COMMON_SPEED, int acceleratedSpeed = 200, bool absolute = false, bool async = false, bool yc = false)
        {
            async = false;
            Debug.LogCommand($"YYQ2Qy_XIYE({value}, {speed}, {acceleratedSpeed}, {absolute}, {async}, {yc})");
            string paramsString = $"params: value:{value} speed:{speed} accelerate_speed:{acceleratedSpeed} absolute:{absolute} async:{async} yc:{yc}";
            AS.Hardware.Bridge.Instance.YYQ2QyUseMoment(2);
            if (speed != COMMON_SPEED || acceleratedSpeed != 200)
            { AS.Hardware.Bridge.Instance.InitYYQ2QySpeed(speed, acceleratedSpeed); }
            if (absolute)
                return Run(() => MAgreement_AS203.P2Qy_Funtion.YYQ2Qy_XiYie_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, value, 0, yc), HardwareType.YYQ2QY1, "YYQ2QY1吸液绝对 " + paramsString);
            else
                return Run(() => MAgreement_AS203.P2Qy_Funtion.YYQ2Qy_XiYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, value, 0, yc), HardwareType.YYQ2QY1, "YYQ2QY1吸液相对 " + paramsString);
        }

        /// <summary>
        /// Runs ZHUYE on TD1 for YYQ1; the last argument is fixed at false rather than taken from
        /// the caller, and there is no async parameter.
        /// </summary>
        public int YYQ1_ZHUYE(int value, int speed = COMMON_SPEED, int acceleratedSpeed = 200, bool absolute = false)
        {
            Debug.LogCommand($"YYQ1_ZHUYE({value}, {speed}, {acceleratedSpeed}, {absolute})");
            string paramsString = $"params: value:{value} speed:{speed} accelerate_speed:{acceleratedSpeed} absolute:{absolute}";
            // 1 here, against 2 in YYQ1_XIYE; both are sent before any speed change.
            AS.Hardware.Bridge.Instance.YYQ1UseMoment(1);
            if (speed != COMMON_SPEED || acceleratedSpeed != 200)
            { AS.Hardware.Bridge.Instance.InitYYQ1Speed(speed, acceleratedSpeed); }
            if (absolute)
                return Run(() => MAgreement_AS203.P_Funtion.YYQ_ZhuYie_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, value, 0, false), HardwareType.YYQ1, "YYQ1注液绝对 " + paramsString);
            else
                return Run(() => MAgreement_AS203.P_Funtion.YYQ_ZhuYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, value, 0, false), HardwareType.YYQ1, "YYQ1注液相对 " + paramsString);
        }

        /// <summary>
        /// YYQ2QY1 counterpart of YYQ1_ZHUYE through P2Qy_Funtion on TD1, preceded by
        /// YYQ2QyUseMoment(1).
        /// </summary>
        public int YYQ2Qy_ZHUYE(int value, int speed = COMMON_SPEED, int acceleratedSpeed = 200, bool absolute = false)
        {
            Debug.LogCommand($"YYQ2Qy_ZHUYE({value}, {speed}, {acceleratedSpeed}, {absolute})");
            string paramsString = $"params: value:{value} speed:{speed} accelerate_speed:{acceleratedSpeed} absolute:{absolute}";
            AS.Hardware.Bridge.Instance.YYQ2QyUseMoment(1);
            if (speed != COMMON_SPEED || acceleratedSpeed != 200)
            { AS.Hardware.Bridge.Instance.InitYYQ2QySpeed(speed, acceleratedSpeed); }
            if (absolute)
                return Run(() => MAgreement_AS203.P2Qy_Funtion.YYQ2Qy_ZhuYie_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, value, 0, false), HardwareType.YYQ2QY1, "YYQ2QY1注液绝对 " + paramsString);
            else
                return Run(() => MAgreement_AS203.P2Qy_Funtion.YYQ2Qy_ZhuYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, value, 0, false), HardwareType.YYQ2QY1, "YYQ2QY1注液相对 " + paramsString);
        }

        /// <summary>
        /// TD2 counterpart of YYQ1_XIYE, with YYQ2UseMoment(2) and the same COMMON_SPEED skip test.
        /// </summary>
        public int YYQ2_XIYE(int value, int speed = COMMON_SPEED, int acceleratedSpeed = 200, bool absolute = false, bool async = false, bool yc = false)
        {
            async = false;
            Debug.LogCommand($"YYQ2_XIYE({value}, {speed}, {acceleratedSpeed}, {absolute}, {async}, {yc})");
            string paramsString = $"params: value:{value} speed:{speed} accelerate_speed:{acceleratedSpeed} absolute:{absolute} async:{async} yc:{yc}";
            AS.Hardware.Bridge.Instance.YYQ2UseMoment(2);
            if (speed != COMMON_SPEED || acceleratedSpeed != 200) 
                AS.Hardware.Bridge.Instance.InitYYQ2Speed(speed, acceleratedSpeed);
            if (absolute)
                return Run(() => MAgreement_AS203.P_Funtion.YYQ_XiYie_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, value, 0, yc), HardwareType.YYQ2, "YYQ2吸液绝对 " + paramsString);
            else
                return Run(() => MAgreement_AS203.P_Funtion.YYQ_XiYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, value, 0, yc), HardwareType.YYQ2, "YYQ2吸液相对 " + paramsString);
        }

        /// <summary>
        /// Unlike YYQ2_XIYE, speed defaults to 0 and the skip test compares against 0, so omitting
        /// speed sends no speed command, while passing COMMON_SPEED sends InitYYQ2Speed unless
        /// COMMON_SPEED equals 0.
        /// </summary>
        public int YYQ2_ZHUYE(int value, int speed = 0, int acceleratedSpeed = 200, bool absolute = false)
        {
            Debug.LogCommand($"YYQ2_ZHUYE({value}, {speed}, {acceleratedSpeed}, {absolute})");
            string paramsString = $"params: value:{value} speed:{speed} accelerate_speed:{acceleratedSpeed} absolute:{absolute}";
            AS.Hardware.Bridge.Instance.YYQ2UseMoment(1);
            if (speed != 0 || acceleratedSpeed != 200) 
                AS.Hardware.Bridge.Instance.InitYYQ2Speed(speed, acceleratedSpeed);
            if (absolute)
                return Run(() => MAgreement_AS203.P_Funtion.YYQ_ZhuYie_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, value, 0, false), HardwareType.YYQ2, "YYQ2注液绝对 " + paramsString);
            else
                return Run(() => MAgreement_AS203.P_Funtion.YYQ_ZhuYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, value, 0, false), HardwareType.YYQ2, "YYQ2注液相对 " + paramsString);
        }

        /// <summary>
        /// Runs XIYE on YYQ1 and YYQ2 at once, always relative and with the last argument false;
        /// returns error(...) when either Run code is negative, otherwise success(null).
        /// </summary>
        public ExecResult YYQ1_YYQ2_XIYE(int yyq1Value, int yyq2Value, int speed = 0, int acceleratedSpeed = 200)
        {
            Debug.LogCommand($"YYQ1_YYQ2_XIYE({yyq1Value}, {yyq2Value}, {speed}, {acceleratedSpeed})");
            string paramsString = $"params: yyq1Value:{yyq1Value} yyq2Value:{yyq2Value} speed:{speed} accelerate_speed:{acceleratedSpeed}";
            AS.Hardware.Bridge.Instance.YYQ1UseMoment(2);
            AS.Hardware.Bridge.Instance.YYQ2UseMoment(2);
            // Both speeds are sent on every call, even with the defaults 0 and 200, whereas the
            // single-device methods skip this for default values.
            AS.Hardware.Bridge.Instance.InitYYQ1Speed(speed, acceleratedSpeed);
            AS.Hardware.Bridge.Instance.InitYYQ2Speed(speed, acceleratedSpeed);
            int result1 = 0;
            // YYQ1 runs on t1 while YYQ2 runs on the caller; result1 is read only after Join.
            Thread t1 = new Thread(() =>
            {
                result1 = Run(() => MAgreement_AS203.P_Funtion.YYQ_XiYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, yyq1Value, 0, false), HardwareType.YYQ1, "YYQ1吸液相对 " + paramsString);
            });
            t1.Start();
            int result2 = Run(() => MAgreement_AS203.P_Funtion.YYQ_XiYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, yyq2Value, 0, false), HardwareType.YYQ2, "YYQ2吸液相对 " + paramsString);
            t1.Join();
            
            // Either negative code fails the whole call and both codes go into the message, e.g.
            // result1 0 and result2 -1 still returns error.
            if(result1 < 0 || result2 < 0)
            {
                return error($"执行取吸头指令失败, Z1返回:{result1}, Z2返回:{result2}");
            }

            return success(null);
        }

        /// <summary>
        /// ZHUYE counterpart of YYQ1_YYQ2_XIYE: UseMoment(1) on both devices, speeds always sent,
        /// and relative moves run in parallel, with the same error rule.
        /// </summary>
        public ExecResult YYQ1_YYQ2_ZHUYE(int yyq1Value, int yyq2Value, int speed = 0, int acceleratedSpeed = 200)
        {
            Debug.LogCommand($"YYQ1_YYQ2_ZHUYE({yyq1Value}, {yyq2Value}, {speed}, {acceleratedSpeed})");
            string paramsString = $"params: yyq1Value:{yyq1Value} yyq2Value:{yyq2Value} speed:{speed} accelerate_speed:{acceleratedSpeed}";
            AS.Hardware.Bridge.Instance.YYQ1UseMoment(1);
            AS.Hardware.Bridge.Instance.YYQ2UseMoment(1);
            AS.Hardware.Bridge.Instance.InitYYQ1Speed(speed, acceleratedSpeed);
            AS.Hardware.Bridge.Instance.InitYYQ2Speed(speed, acceleratedSpeed);
            int result1 = 0;
            Thread t1 = new Thread(() =>
            {
                result1 = Run(() => MAgreement_AS203.P_Funtion.YYQ_ZhuYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, yyq1Value, 0, false), HardwareType.YYQ1, "YYQ1注液相对 " + paramsString);
            });
            t1.Start();
            int result2 = Run(() => MAgreement_AS203.P_Funtion.YYQ_ZhuYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, yyq2Value, 0, false), HardwareType.YYQ2, "YYQ2注液相对 " + paramsString);
            t1.Join();

            if (result1 < 0 || result2 < 0)
            {
                return error($"执行取吸头指令失败, Z1返回:{result1}, Z2返回:{result2}");
            }

            return success(null);
        }

        /// <summary>
        /// TD3 XIYE with speed defaulting to 0 and a matching skip test against 0; the last
        /// argument passed to either command is false.
        /// </summary>
        public int YYQ3_XIYE(int value, int speed = 0, int acceleratedSpeed = 200, bool absolute = false, bool async = false, bool yc = false)
        {
            async = false;
            Debug.LogCommand($"YYQ3_XIYE({value}, {speed}, {acceleratedSpeed}, {absolute}, {async}, {yc})");
            string paramsString = $"params: value:{value} speed:{speed} accelerate_speed:{acceleratedSpeed} absolute:{absolute} async:{async} yc:{yc}";
            AS.Hardware.Bridge.Instance.YYQ3UseMoment(2);
            if (speed != 0 || acceleratedSpeed != 200)
                AS.Hardware.Bridge.Instance.InitYYQ3Speed(speed, acceleratedSpeed);
            if (absolute)
                return Run(() => MAgreement_AS203.P_Funtion.YYQ_XiYie_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, value, 0, false), HardwareType.YYQ3, "YYQ3吸液绝对 " + paramsString);
            else
                return Run(() => MAgreement_AS203.P_Funtion.YYQ_XiYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, value, 0, false), HardwareType.YYQ3, "YYQ3吸液相对 " + paramsString);
        }

        /// <summary>
        /// TD3 ZHUYE, defaulting to COMMON_SPEED with the same skip test as YYQ1_ZHUYE.
        /// </summary>
        public int YYQ3_ZHUYE(int value, int speed = COMMON_SPEED, int acceleratedSpeed = 200, bool absolute = false)
        {
            Debug.LogCommand($"YYQ3_ZHUYE({value}, {speed}, {acceleratedSpeed}, {absolute})");
            string paramsString = $"params: value:{value} speed:{speed} accelerate_speed:{acceleratedSpeed} absolute:{absolute}";
            AS.Hardware.Bridge.Instance.YYQ3UseMoment(1);
            if (speed != COMMON_SPEED || acceleratedSpeed != 200)
            { AS.Hardware.Bridge.Instance.InitYYQ3Speed(speed, acceleratedSpeed); }
            if (absolute)
                return Run(() => MAgreement_AS203.P_Funtion.YYQ_ZhuYie_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, value, 0, false), HardwareType.YYQ3, "YYQ3注液绝对 " + paramsString);
            else
                return Run(() => MAgreement_AS203.P_Funtion.YYQ_ZhuYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, value, 0, false), HardwareType.YYQ3, "YYQ3注液相对 " + paramsString);
        }

        /// <summary>
        /// Optionally pre-moves Z1, then runs a relative XIYE on YYQ1 while Z1 travels distance
        /// toward a higher coordinate, with Z1's speed derived so both motions take about the same
        /// time; either negative code returns error.
        /// </summary>
        public ExecResult YYQ1_XIYE_MOVE(int zLocation, int volume, int yyqSpeed, float distance, int accelerateSpeed = 600, int xiyeAccelerateSpeed = 1000)
        {
            Debug.LogCommand($"YYQ1_XIYE_MOVE({zLocation}, {volume}, {yyqSpeed}, {distance})");
            // Only a positive zLocation triggers the pre-move at 600/800; 0 or a negative value
            // leaves Z1 where it is, and the next line reads the position after any move.
            if (zLocation > 0) AS.Hardware.Bridge.Instance.MoveZ1(zLocation, 600, 800);
            // Position and distance are scaled by 10 and rounded to an integer target, e.g.
            // position 12.34 and distance 2.0 give round(123.4 + 20) = 143.
            int targetLocation = (int)Math.Round(Instance.GetZ1Location() * 10 + distance * 10);
            // Stroke time as volume*0.1/yyqSpeed, e.g. volume 500 at yyqSpeed 50 gives 1.0;
            // volume*0.1 is a double, so a yyqSpeed of 0 does not throw.
            double yyqTime = (volume * 0.1) / yyqSpeed;
            // Z speed covers distance in that time, scaled by 10 and zMoveSpeedRate: distance 2.0
            // over 1.0 gives 20 times zMoveSpeedRate.
            double zSpeed = (distance / yyqTime) * 10 * zMoveSpeedRate;
            // Raises any result below minMoveSpeed to minMoveSpeed, which covers a small distance
            // over a long stroke.
            if (zSpeed < minMoveSpeed) zSpeed = minMoveSpeed;
            // With distance 0 or negative neither the Z speed nor the Z move is sent and zResult
            // stays 0, so only the YYQ1 result decides success.
            if (distance > 0)
                AS.Hardware.Bridge.Instance.InitZ1Speed((int)zSpeed, accelerateSpeed);

            // The YYQ1 speed is always sent here, with xiyeAccelerateSpeed, and no YYQ1UseMoment
            // call is made before the command.
            AS.Hardware.Bridge.Instance.InitYYQ1Speed(yyqSpeed, xiyeAccelerateSpeed);
            int zResult = 0;
            // t1 performs the absolute Z1 move; zResult is read only after Join.
            Thread t1 = new Thread(() =>
            {
                if (distance > 0)
                    zResult = Run(() => MAgreement_AS203.Z_Funtion.Z_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, targetLocation), HardwareType.Z1, $"Z1移动绝对 {targetLocation}");
            });
            t1.Start();
            // A 100 ms head start lets the Z1 move be issued before the XIYE command; the
            // ZHUYE_MOVE methods start both without this pause.
            Thread.Sleep(100);
            int result = Run(() => MAgreement_AS203.P_Funtion.YYQ_XiYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, volume), HardwareType.YYQ1, $"YYQ1吸液相对 {volume}");
            // Join before checking zResult so the Z1 result is final.
            t1.Join();

            if (zResult < 0 || result < 0)
            {
                return error($"YYQ1吸液移动失败, Z1返回:{zResult}, YYQ1返回:{result}");
            }

            return success(null);
        }

        /// <summary>
        /// ZHUYE counterpart of YYQ1_XIYE_MOVE: no pre-move, target is current minus distance, the
        /// same speed calculation, and the YYQ1 command starts right after t1 without a pause.
        /// </summary>
        public ExecResult YYQ1_ZHUYE_MOVE(int volume, int yyqSpeed, float distance, int accelerateSpeed = 600, int xiyeAccelerateSpeed = 1000)
        {
            Debug.LogCommand($"YYQ1_ZHUYE_MOVE({volume}, {yyqSpeed}, {distance})");
            // e.g. position 12.34 and distance 2.0 give round(123.4 - 20) = 103.
            int targetLocation = (int)Math.Round(Instance.GetZ1Location() * 10 - distance * 10);
            double yyqTime = (volume * 0.1) / yyqSpeed;
            double zSpeed = (distance / yyqTime) * 10 * zMoveSpeedRate;
            if (zSpeed < minMoveSpeed) zSpeed = minMoveSpeed;
            if (distance > 0)
                AS.Hardware.Bridge.Instance.InitZ1Speed((int)zSpeed, accelerateSpeed);
            AS.Hardware.Bridge.Instance.InitYYQ1Speed(yyqSpeed, xiyeAccelerateSpeed);
            int zResult = 0;
            Thread t1 = new Thread(() =>
            {
                if (distance > 0)
                    zResult = Run(() => MAgreement_AS203.Z_Funtion.Z_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, targetLocation), HardwareType.Z1, $"Z1移动绝对 {targetLocation}");
            });
            t1.Start();
            int result = Run(() => MAgreement_AS203.P_Funtion.YYQ_ZhuYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, volume), HardwareType.YYQ1, $"YYQ1注液相对 {volume}");
            t1.Join();

            if (zResult < 0 || result < 0)
            {
                return error($"YYQ1注液移动失败, Z1返回:{zResult}, YYQ1返回:{result}");
            }

            return success(null);
        }

        /// <summary>
        /// TD2 copy of YYQ1_XIYE_MOVE using MoveZ2, GetZ2Location, InitZ2Speed and InitYYQ2Speed,
        /// with the same 100 ms head start.
        /// </summary>
        public ExecResult YYQ2_XIYE_MOVE(int zLocation, int volume, int yyqSpeed, float distance, int accelerateSpeed = 600, int xiyeAccelerateSpeed = 1000)
        {
            Debug.LogCommand($"YYQ2_XIYE_MOVE({zLocation}, {volume}, {yyqSpeed}, {distance})");
            if (zLocation > 0) AS.Hardware.Bridge.Instance.MoveZ2(zLocation, 600, 800);
            int targetLocation = (int)Math.Round(Instance.GetZ2Location() * 10 + distance * 10);
            double yyqTime = (volume * 0.1) / yyqSpeed;
            double zSpeed = (distance / yyqTime) * 10 * zMoveSpeedRate;
            if (zSpeed < minMoveSpeed) zSpeed = minMoveSpeed;
            if (distance > 0)
                AS.Hardware.Bridge.Instance.InitZ2Speed((int)zSpeed, accelerateSpeed);
            AS.Hardware.Bridge.Instance.InitYYQ2Speed(yyqSpeed, xiyeAccelerateSpeed);
            int zResult = 0;
            Thread t1 = new Thread(() =>
            {
                if (distance > 0)
                    zResult = Run(() => MAgreement_AS203.Z_Funtion.Z_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, targetLocation), HardwareType.Z2, $"Z2移动绝对 {targetLocation}");
            });
            t1.Start();
            Thread.Sleep(100);
            int result = Run(() => MAgreement_AS203.P_Funtion.YYQ_XiYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, volume), HardwareType.YYQ2, $"YYQ2吸液相对 {volume}");
            t1.Join();

            if (zResult < 0 || result < 0)
            {
                return error($"YYQ2吸液移动失败, Z2返回:{zResult}, YYQ2返回:{result}");
            }

            return success(null);
        }

        /// <summary>
        /// TD2 copy of YYQ1_ZHUYE_MOVE; the Z2 target is current minus distance and both commands
        /// start without a pause.
        /// </summary>
        public ExecResult YYQ2_ZHUYE_MOVE(int volume, int yyqSpeed, float distance, int accelerateSpeed = 600, int xiyeAccelerateSpeed = 1000)
        {
            Debug.LogCommand($"YYQ2_ZHUYE_MOVE({volume}, {yyqSpeed}, {distance})");
            int targetLocation = (int)Math.Round(Instance.GetZ2Location() * 10 - distance * 10);
            double yyqTime = (volume * 0.1) / yyqSpeed;
            double zSpeed = (distance / yyqTime) * 10 * zMoveSpeedRate;
            if (zSpeed < minMoveSpeed) zSpeed = minMoveSpeed;
            if (distance > 0) Instance.InitZ2Speed((int)zSpeed, accelerateSpeed);
            AS.Hardware.Bridge.Instance.InitYYQ2Speed(yyqSpeed, xiyeAccelerateSpeed);
            int zResult = 0;
            Thread t1 = new Thread(() =>
            {
                if (distance > 0)
                    zResult = Run(() => MAgreement_AS203.Z_Funtion.Z_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, targetLocation), HardwareType.Z2, $"Z2移动绝对 {targetLocation}");
            });
            t1.Start();
            int result = Run(() => MAgreement_AS203.P_Funtion.YYQ_ZhuYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, volume), HardwareType.YYQ2, $"YYQ2吸液相对 {volume}");
            long t2 = Debug.GetCurTimestamps();
            t1.Join();
            if (zResult < 0 || result < 0)
            {
                return error($"YYQ2注液移动失败, Z2返回:{zResult}, YYQ2返回:{result}");
            }
            return success(null);
        }

        /// <summary>
        /// TD3 copy of YYQ1_XIYE_MOVE using MoveZ3, GetZ3Location, InitZ3Speed and InitYYQ3Speed,
        /// with the same 100 ms head start.
        /// </summary>
        public ExecResult YYQ3_XIYE_MOVE(int zLocation, int volume, int yyqSpeed, float distance, int accelerateSpeed = 600, int xiyeAccelerateSpeed = 1000)
        {
            Debug.LogCommand($"YYQ3_XIYE_MOVE({zLocation}, {volume}, {yyqSpeed}, {distance})");
            if (zLocation > 0) AS.Hardware.Bridge.Instance.MoveZ3(zLocation, 600, 800);
            int targetLocation = (int)Math.Round(Instance.GetZ3Location() * 10 + distance * 10);
            double yyqTime = (volume * 0.1) / yyqSpeed;
            double zSpeed = (distance / yyqTime) * 10 * zMoveSpeedRate;
            if (zSpeed < minMoveSpeed) zSpeed = minMoveSpeed;
            if (distance > 0) AS.Hardware.Bridge.Instance.InitZ3Speed((int)zSpeed, accelerateSpeed);

            AS.Hardware.Bridge.Instance.InitYYQ3Speed(yyqSpeed, xiyeAccelerateSpeed);
            int zResult = 0;
            Thread t1 = new Thread(() =>
            {
                if (distance > 0)
                    zResult = Run(() => MAgreement_AS203.Z_Funtion.Z_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, targetLocation), HardwareType.Z3, $"Z3移动绝对 {targetLocation}");
            });
            t1.Start();
            Thread.Sleep(100);
            int result = Run(() => MAgreement_AS203.P_Funtion.YYQ_XiYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, volume, 0), HardwareType.YYQ3, $"YYQ3吸液相对 {volume}");
            t1.Join();

            if (zResult < 0 || result < 0)
            {
                return error($"YYQ3吸液移动失败, Z3返回:{zResult}, YYQ3返回:{result}");
            }

            return success(null);
        }

        /// <summary>
        /// TD3 copy of YYQ1_ZHUYE_MOVE; the Z3 target is current minus distance and both commands
        /// start without a pause.
        /// </summary>
        public ExecResult YYQ3_ZHUYE_MOVE(int volume, int yyqSpeed, float distance, int accelerateSpeed = 600, int xiyeAccelerateSpeed = 1000)
        {
            Debug.LogCommand($"YYQ3_ZHUYE_MOVE({volume}, {yyqSpeed}, {distance})");
            int targetLocation = (int)Math.Round(Instance.GetZ3Location() * 10 - distance * 10);
            double yyqTime = (volume * 0.1) / yyqSpeed;
            double zSpeed = (distance / yyqTime) * 10 * zMoveSpeedRate;
            if (zSpeed < minMoveSpeed) zSpeed = minMoveSpeed;
            if (distance > 0) Instance.InitZ3Speed((int)zSpeed, accelerateSpeed);
            AS.Hardware.Bridge.Instance.InitYYQ3Speed(yyqSpeed, xiyeAccelerateSpeed);
            int zResult = 0;
            Thread t1 = new Thread(() =>
            {
                if (distance > 0)
                    zResult = Run(() => MAgreement_AS203.Z_Funtion.Z_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, targetLocation), HardwareType.Z3, $"Z3移动绝对 {targetLocation}");
            });
            t1.Start();
            int result = Run(() => MAgreement_AS203.P_Funtion.YYQ_ZhuYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, volume, 0), HardwareType.YYQ3, $"YYQ3注液相对 {volume}");
            t1.Join();

            if (zResult < 0 || result < 0)
            {
                return error($"YYQ3注液移动失败, Z3返回:{zResult}, YYQ3返回:{result}");
            }

            return success(null);
        }

        /// <summary>
        /// Runs YYQ1_Clear on t1 and YYQ2_Clear on the caller, then Joins; each of those methods
        /// logs its own command.
        /// </summary>
        public ExecResult YYQ12_Clear()
        {
            int result1 = 0;
            Thread t1 = new Thread(() =>
            {
                result1 = AS.Hardware.Bridge.Instance.YYQ1_Clear();
            });
            t1.Start();
            int result2 = AS.Hardware.Bridge.Instance.YYQ2_Clear();
            t1.Join();
            // A negative code from either device fails the call, with both codes in the message.
            if (result1 < 0 || result2 < 0)
            {
                return error($"清空泵失败, YYQ1返回:{result1}, YYQ2返回:{result2}");
            }
            return success(null);
        }
    }
}
