/*
 * Partial Bridge members that drive a two-channel instrument through static MAgreement_AS203
 * functions; TD1 addresses the first channel and TD2 the second. Each command is logged with
 * Debug.LogCommand and then passed to Run with a HardwareType and a label. The integer Run returns
 * is checked for a negative value, which the methods here treat as failure and turn into an error
 * ExecResult or pass back raw. Several methods do not use the command's return value for their
 * result. Instead they read a per-device record found in AS203_HandWare at the index from
 * GetHardwareId. The two paired Z/syringe methods spread their moves over worker threads and
 * collect the results only after every thread is joined.
 */
using AS.Hardware.Model;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows;

namespace AS.Hardware
{
    public partial class Bridge
    {

        /// <summary>
        /// Positions both Z axes, then moves Z and draws with both syringes at once, so each Z
        /// travels its distance during the time its syringe needs for its volume. A zero or
        /// negative z location skips that pre-positioning, a non-positive distance skips that Z
        /// move, and a zero volume skips that draw.
        /// </summary>
        public ExecResult YYQ1_YYQ2_XIYE_MOVE(int z1Location, int z2Location, int volumeYYQ1, int volumeYYQ2, int xiyeSpeed, float distanceYYQ1, float distanceYYQ2, int accelerateSpeed = 600, int xiyeAccelerateSpeed = 1000)
        {
            Debug.LogCommand($"YYQ1_YYQ2_XIYE_MOVE({z1Location}, {z2Location}, {volumeYYQ1}, {volumeYYQ2}, {xiyeSpeed}, {distanceYYQ1}, {distanceYYQ2})");
            // Z1 goes to its start location on a worker thread while Z2 moves on the calling
            // thread, so both travel together; the Join makes sure both have arrived before
            // targets are computed.
            var tz1 = new Thread(() =>
            {
                if (z1Location > 0) Instance.MoveZ1(z1Location);
            });

            tz1.Start();
            if (z2Location > 0) Instance.MoveZ2(z2Location);
            tz1.Join();
            Thread.Sleep(100);
            // Targets are in tenths of the unit GetZ1Location reports, relative to where the axis
            // stopped. For example, location 12.3 plus distance 1.5 gives round(123 + 15) = 138.
            var z1TargetLocation = (int)Math.Round(Instance.GetZ1Location() * 10 + distanceYYQ1 * 10);
            var z2TargetLocation = (int)Math.Round(Instance.GetZ2Location() * 10 + distanceYYQ2 * 10);

            // The time the syringe needs: volume times 0.1 divided by the syringe speed. For
            // example, volume 200 at speed 50 gives 0.4 seconds. Z2 uses the same speed with its
            // own volume.
            var z1RunSeconds = volumeYYQ1 * 0.1 / xiyeSpeed;
            var z2RunSeconds = volumeYYQ2 * 0.1 / xiyeSpeed;

            // Z speed is distance over that time, in tenths, scaled by zMoveSpeedRate. For
            // example, 1.5 / 0.4 × 10 = 37.5 × rate. The clamp only raises a slow result to
            // minMoveSpeed and never caps a fast one.
            var z1Speed = (distanceYYQ1 / z1RunSeconds) * 10 * zMoveSpeedRate;
            if (z1Speed < minMoveSpeed) z1Speed = minMoveSpeed;
            if (distanceYYQ1 > 0) Instance.InitZ1Speed((int)z1Speed, accelerateSpeed);

            var z2Speed = (distanceYYQ2 / z2RunSeconds) * 10 * zMoveSpeedRate;
            if (z2Speed < minMoveSpeed) z2Speed = minMoveSpeed;
            if (distanceYYQ2 > 0) Instance.InitZ2Speed((int)z2Speed, accelerateSpeed);

            // Both syringe speeds are set even when a volume is zero. Only the later draw commands
            // are skipped by the volume checks.
            Instance.InitYYQ1Speed(xiyeSpeed, xiyeAccelerateSpeed);
            Instance.InitYYQ2Speed(xiyeSpeed, xiyeAccelerateSpeed);
            // The results start at 0, so a skipped step counts as success in the final negative
            // check. The threads write them, and they are read only after all three Joins.
            int r1 = 0, r2 = 0, r3 = 0, r4 = 0;

            var tz1z = new Thread(() =>
            {
                if (distanceYYQ1 > 0) r1 = Run((() => { return MAgreement_AS203.Z_Funtion.Z_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, z1TargetLocation, 0, false); }), HardwareType.Z1, $"Z1移动绝对 {z1TargetLocation}", true, true);

            });
            tz1z.Start();

            var tz2z = new Thread(() =>
            {
                if (distanceYYQ2 > 0) r2 = Run((() => { return MAgreement_AS203.Z_Funtion.Z_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, z2TargetLocation, 0, false); }), HardwareType.Z2, $"Z2移动绝对 {z2TargetLocation}", true, true);
            });
            tz2z.Start();

            // Gives the two Z threads a 100 ms head start before the syringes begin drawing.
            Thread.Sleep(100);
            var tys1 = new Thread(() =>
            {
                if (volumeYYQ1 > 0) r3 = Run((() => { return MAgreement_AS203.P_Funtion.YYQ_XiYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, volumeYYQ1, 0, false); }), HardwareType.YYQ1, $"YYQ1吸液相对 {volumeYYQ1}", true, true);
            });
            tys1.Start();
            // The YYQ2 draw runs on the calling thread, which blocks here until it returns and
            // then joins the other three.
            if (volumeYYQ2 > 0) r4 = Run((() => { return MAgreement_AS203.P_Funtion.YYQ_XiYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, volumeYYQ2, 0, false); }), HardwareType.YYQ2, $"YYQ2吸液相对 {volumeYYQ2}", true, true);

            tz1z.Join();
            tz2z.Join();
            tys1.Join();
            // Any negative code fails the whole operation, and all four codes go into the message.
            // Steps that succeeded are not undone.
            if (r1 < 0 || r2 < 0 || r3 < 0 || r4 < 0) return error($"YYQ1_YYQ2_XIYE_MOVE失败: {r1}, {r2}, {r3}, {r4}");

            return success(null);

        }
        /// <summary>
        /// The dispense counterpart of the draw move. It does no pre-positioning and no settling
        /// delay, it subtracts each distance from the current Z location so the axis moves the
        /// other way, and it dispenses with both syringes regardless of volume.
        /// </summary>
        public ExecResult YYQ1_YYQ2_ZHUYE_MOVE(int volumeYYQ1, int volumeYYQ2, int yyqSpeed, float distanceYYQ1, float distanceYYQ2, int accelerateSpeed = 600, int xiyeAccelerateSpeed = 1000)
        {
            Debug.LogCommand($"YYQ1_YYQ2_ZHUYE_MOVE({volumeYYQ1},{volumeYYQ2}, {yyqSpeed}, {distanceYYQ1}, {distanceYYQ2})");
            // For example, location 12.3 and distance 1.5 give round(123 − 15) = 108 tenths.
            var z1TargetLocation = (int)Math.Round(Instance.GetZ1Location() * 10 - distanceYYQ1 * 10);
            var z2TargetLocation = (int)Math.Round(Instance.GetZ2Location() * 10 - distanceYYQ2 * 10);

            var z1RunSeconds = volumeYYQ1 * 0.1 / yyqSpeed;
            var z2RunSeconds = volumeYYQ2 * 0.1 / yyqSpeed;

            var z1Speed = (distanceYYQ1 / z1RunSeconds) * 10 * zMoveSpeedRate;
            if (z1Speed < minMoveSpeed) z1Speed = minMoveSpeed;

            var z2Speed = (distanceYYQ2 / z2RunSeconds) * 10 * zMoveSpeedRate;
            if (z2Speed < minMoveSpeed) z2Speed = minMoveSpeed;

            // Z speeds are applied only for a positive distance, the same guard the Z move threads
            // use below.
            if (distanceYYQ1 > 0) Instance.InitZ1Speed((int)z1Speed, accelerateSpeed);
            if (distanceYYQ2 > 0) Instance.InitZ2Speed((int)z2Speed, accelerateSpeed);

            Instance.InitYYQ1Speed(yyqSpeed, xiyeAccelerateSpeed);
            Instance.InitYYQ2Speed(yyqSpeed, xiyeAccelerateSpeed);
            int r1 = 0, r2 = 0, r3 = 0, r4 = 0;

            var tz1z = new Thread(() =>
            {
                if (distanceYYQ1 > 0) r1 = Run((() => { return MAgreement_AS203.Z_Funtion.Z_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, z1TargetLocation, 0, false); }), HardwareType.Z1, $"Z1移动绝对 {z1TargetLocation}", true, true);

            });
            tz1z.Start();

            var tz2z = new Thread(() =>
            {
                if (distanceYYQ2 > 0) r2 = Run((() => { return MAgreement_AS203.Z_Funtion.Z_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, z2TargetLocation, 0, false); }), HardwareType.Z2, $"Z2移动绝对 {z2TargetLocation}", true, true);
                
            });
            tz2z.Start();

            // Unlike the draw method, neither dispense is guarded by volume, so both syringe
            // commands are always sent.
            var tys1 = new Thread(() =>
            {
                r3 = Run((() => { return MAgreement_AS203.P_Funtion.YYQ_ZhuYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, volumeYYQ1, 0, false); }), HardwareType.YYQ1, $"YYQ1注液相对 {volumeYYQ1}", true, true);
                
            });
            tys1.Start();

            // The YYQ2 dispense runs on the calling thread, in parallel with the three worker
            // threads started above.
            r4 = Run((() => { return MAgreement_AS203.P_Funtion.YYQ_ZhuYie_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, volumeYYQ2, 0, false); }), HardwareType.YYQ2, $"YYQ2注液相对 {volumeYYQ2}", true, true);

            tz1z.Join();
            tz2z.Join();
            tys1.Join();
            if (r1 < 0 || r2 < 0 || r3 < 0 || r4 < 0) return error($"YYQ1_YYQ2_ZHUYE_MOVE失败: {r1}, {r2}, {r3}, {r4}");

            return success(null);
        }
        /// <summary>
        /// A nudge of the HSB horizontal motor on TD1. The second protocol byte selects direction
        /// (0x01 for moveRight, 0x00 otherwise). Convert.ToByte throws OverflowException for a
        /// value outside 0–255.
        /// </summary>
        public int HSB_SPDJ_MOVE(int value, bool moveRight)
        {
            Debug.LogCommand($"HSB_SPDJ_MOVE({value}, {moveRight})");
            var parameters = $"params: value:{value} move_right:{moveRight}";
            if (moveRight)
            {
                return Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Lw_weitiao(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 0x00, 0x01, Convert.ToByte(value)); }), HardwareType.HSB, "核酸板-水平电机-右移 " + parameters, true, true);
            }
            else
            {
                return Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Lw_weitiao(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 0x00, 0x00, Convert.ToByte(value)); }), HardwareType.HSB, "核酸板-水平电机-左移 " + parameters, true, true);
            }
        }
        /// <summary>
        /// Same nudge command as HSB_SPDJ_MOVE with motor selector 0x01; moveUp chooses direction
        /// byte 0x01 or 0x00. Values outside 0–255 throw in Convert.ToByte.
        /// </summary>
        public int HSB_CBT_MOVE(int value, bool moveUp)
        {
            Debug.LogCommand($"HSB_CBT_MOVE({value}, {moveUp})");
            var parameters = $"params: value:{value} move_up:{moveUp}";
            if (moveUp)
            {
                return Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Lw_weitiao(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 0x01, 0x01, Convert.ToByte(value)); }), HardwareType.HSB, "核酸板-磁套棒电机-右移 " + parameters, true, true);
            }
            else
            {
                return Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Lw_weitiao(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 0x01, 0x00, Convert.ToByte(value)); }), HardwareType.HSB, "核酸板-磁套棒电机-左移 " + parameters, true, true);
            }
        }
        /// <summary>
        /// Same nudge command with motor selector 0x02, the third motor of the three the selector
        /// bytes here address.
        /// </summary>
        public int HSB_CB_MOVE(int value, bool moveUp)
        {
            Debug.LogCommand($"HSB_CB_MOVE({value}, {moveUp})");
            var parameters = $"params: value:{value} move_up:{moveUp}";
            if (moveUp)
            {
                return Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Lw_weitiao(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 0x02, 0x01, Convert.ToByte(value)); }), HardwareType.HSB, "核酸板-磁棒电机-右移 " + parameters, true, true);
            }
            else
            {
                return Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Lw_weitiao(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 0x02, 0x00, Convert.ToByte(value)); }), HardwareType.HSB, "核酸板-磁棒电机-左移 " + parameters, true, true);
            }
        }
        /// <summary>
        /// 核酸板行程校准
        /// </summary>
        /// <param name="theoreticalValue">理论值</param>
        /// <param name="calibrationValue">校准值</param>
        /// <returns></returns>
        public int HSB_XCJZ(UInt16 theoreticalValue, UInt16 calibrationValue)
        {
            Debug.LogCommand("HSB_XCJZ()");
            // Both values go to the device unchanged, and the raw Run code is returned.
            return Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_SET_xcjz(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, theoreticalValue, calibrationValue); }), HardwareType.HSB, "核酸板行程校准", true, true);
        }
        /// <summary>
        /// Queries motor speeds and builds the result from the device's m_HSB_Data2 record rather
        /// than from the return code. A return of −999 throws; any other negative code is not
        /// checked before the fields are read.
        /// </summary>
        public HSBSpeed HSBGetSpeed()
        {
            Debug.LogCommand($"HSBGetSpeed()");
            var ret = Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_FIND_djsd(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }), HardwareType.HSB, "核酸板电机移速查询", true, true);
            if (ret == -999) throw new Exception("不在线");
            // The index picks the HSB entry in AS203_HandWare, which holds the values read back by
            // the query above.
            var idx = GetHardwareId(HardwareType.HSB);
            return new HSBSpeed()
            {
                SPDJ = MAgreement_AS203.AS203_HandWare.ElementAt(idx).TD.m_HSB_Data2.Hsb_ydsd_SPDJ,
                CBTDJ = MAgreement_AS203.AS203_HandWare.ElementAt(idx).TD.m_HSB_Data2.Hsb_ydsd_CBTDJ,
                HHPL = MAgreement_AS203.AS203_HandWare.ElementAt(idx).TD.m_HSB_Data2.Hsb_ydsd_HHPL,
                CBDJ = MAgreement_AS203.AS203_HandWare.ElementAt(idx).TD.m_HSB_Data2.Hsb_ydsd_CBDJ,
                XCSD = MAgreement_AS203.AS203_HandWare.ElementAt(idx).TD.m_HSB_Data2.Hsb_ydsd_XCSD
            };
        }
        /// <summary>
        /// 核酸板设置参数
        /// </summary>
        /// <param name="hsbSpeed"></param>
        /// <returns></returns>
        public int HSBSetSpeed(HSBSpeed hsbSpeed)
        {
            // Doubled braces in the interpolated string produce literal braces, so the log line
            // looks like an object initializer with each value wrapped in braces.
            Debug.LogCommand($"HSBSetSpeed(new HSBSpeed(){{SPDJ={{{hsbSpeed.SPDJ}}},HHPL={{{hsbSpeed.HHPL}}},XCSD={{{hsbSpeed.XCSD}}},CBTDJ={{{hsbSpeed.CBTDJ}}},CBDJ={{{hsbSpeed.CBDJ}}}}})");
            // HHPL is the only field converted, to UInt16. Convert.ToUInt16 throws
            // OverflowException if it is out of range.
            return Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_SET_djsd(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, hsbSpeed.SPDJ, hsbSpeed.CBTDJ, Convert.ToUInt16(hsbSpeed.HHPL), hsbSpeed.CBDJ, hsbSpeed.XCSD); }), HardwareType.HSB, "核酸板电机移动速度设置", true, true);
        }
        /// <summary>
        /// 核酸板恢复出产设置
        /// </summary>
        /// <returns></returns>
        public int HSBRestoreFactory()
        {
            Debug.LogCommand($"HSBRestoreFactory()");
            // Sends the factory-reset command with a fixed 0x00 argument and returns the raw code.
            return Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_SET_Factroy(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 0x00); }), HardwareType.HSB, "核酸板恢复出产设置", true, true);
        }
        /// <summary>
        /// 核酸板运行
        /// </summary>
        /// <returns></returns>
        public ExecResult HSBRun()
        {
            // Starts a run only after HSBSendParams has finished. Step_SetOK must equal 1 in the
            // device's m_HSB_Data2 record, otherwise an error is returned and nothing is sent.
            Debug.LogCommand($"HSBRun()");
            var idx = GetHardwareId(HardwareType.HSB);
            if (idx == -1)
            {
                return error("核酸板未连接");
            }
            else if (MAgreement_AS203.AS203_HandWare.ElementAt(idx).TD.m_HSB_Data2.Step_SetOK != 1)
            {
                return error("核酸板运行之前需要先进行参数设置!");
            }
            int exec_result = 0;
            // The run command goes out on a background thread and the method returns at once.
            // Success here means only that the thread started. Completion can be polled through
            // HSBGetState or HsbRunCompleted.
            var t = new Thread(() =>
            {
                exec_result = Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Run(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 0x00); }), HardwareType.HSB, "核酸板运行", true, true);
            });
            t.Start();
            return success(null);
        }
        /// <summary>
        /// 核酸板移动到校准孔
        /// </summary>
        /// <returns></returns>
        public ExecResult HSBMoveJZK()
        {
            Debug.LogCommand($"HSBMoveJZK()");
            var idx = GetHardwareId(HardwareType.HSB);
            if (idx == -1)
            {
                return error("核酸板未连接");
            }
            // Success needs both a non-negative code and the YDDJZKW_OK flag set to 1 in
            // m_HSB_Data. A good code with the flag unset falls through to the final error.
            var exec_result = Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Yddjzkw(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }), HardwareType.HSB, "核酸板移动到校准孔", true, true);
            if (exec_result < 0)
            {
                return error("核酸板移动到校准孔失败，返回:" + exec_result);
            }
            else if (MAgreement_AS203.AS203_HandWare.ElementAt(idx).TD.m_HSB_Data.YDDJZKW_OK == 1)
            {
                return success(null);
            }
            return error("核酸板移动到校准孔位失败!");
        }
        /// <summary>
        /// 核酸板暂停
        /// </summary>
        /// <returns></returns>
        public ExecResult HSBPause()
        {
            Debug.LogCommand($"HSBPause()");
            // An HSB that is not found in AS203_HandWare returns an error without sending the
            // pause.
            var idx = GetHardwareId(HardwareType.HSB);
            if (idx == -1)
            {
                return error("核酸板未连接");
            }
            var exec_result = Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Pause(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }), HardwareType.HSB, "核酸板暂停", true, true);
            if (exec_result < 0)
            {
                return error("核酸板暂停失败，返回:" + exec_result);
            }
            return success(null);
        }
        /// <summary>
        /// 核酸板继续运行  
        /// </summary>
        /// <returns></returns>
        public ExecResult HSBRecall()
        {
            Debug.LogCommand($"HSBRecall()");
            // Resumes a paused run. It fails early if the HSB is not registered and turns a
            // negative code into an error.
            var idx = GetHardwareId(HardwareType.HSB);
            if (idx == -1)
            {
                return error("核酸板未连接");
            }
            var exec_result = Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Recall(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }), HardwareType.HSB, "核酸板继续运行", true, true);
            if (exec_result < 0)
            {
                return error("核酸板继续运行失败，返回:" + exec_result);
            }
            return success(null);
        }
        /// <summary>
        /// Stops the HSB. The flag byte is passed to the device as given and defaults to 0.
        /// </summary>
        public ExecResult HSBStop(byte flag = 0)
        {
            Debug.LogCommand($"HSBStop({flag})");
            // The hsbRun field is cleared before the connection check, so it is cleared even when
            // the board is offline and the stop is never sent.
            hsbRun = false;
            var idx = GetHardwareId(HardwareType.HSB);
            if (idx == -1)
            {
                return error("核酸板未连接");
            }
            var exec_result = Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Stop(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, flag); }), HardwareType.HSB, $"核酸板停止运行 params: flag:{flag}", true, true);
            if (exec_result < 0)
            {
                return error("核酸板停止运行失败，返回:" + exec_result);
            }
            return success(null);
        }
        /// <summary>
        /// 核酸板参数设置
        /// </summary>
        /// <param name="holePosition">孔位行号, 1-12, byte字符型(C#的类型是byte),二进制0x01-0x0C</param>
        /// <param name="volumeHeight">配液高度, uint16_t字符型 (C#的类型是UInt16), 0-60000uL</param>
        /// <param name="mixTime">混合时间, uint16 字符型,0-60000S</param>
        /// <param name="mixSpeed">混合转速0-5档,255为系统自定义转速, byte字符型</param>
        /// <param name="mixRange">混合摇晃幅度0-100%, byte字符型</param>
        /// <param name="mixPosition">混合摇晃偏移位置, 0-20位偏移，每一位偏移0.1mm, 字符型(C#的类型是byte)</param>
        /// <param name="xcSgementNumber">行程循环段数,字符型(C#的类型是byte)</param>
        /// <param name="xcSegmentTime">行程段所需时间,uint16,0-60000S</param>
        /// <param name="xcLiquidTime">行程段静置时间,uint16,0-60000S</param>
        /// <param name="xcSpeed">吸磁转速, 0-5，、跟配液转速有区分</param>
        /// <param name="xcPosition">吸磁偏移位置, 0-24位偏移，每一位偏移0.1mm, 字符型(C#的类型是byte),</param>
        /// <param name="airingTime">晾片形成下沉时间,时间0-60000S,uint16字符型</param>
        /// <returns></returns>
        public ExecResult HSBSendParams(byte holePosition, UInt16 volumeHeight, UInt16 mixTime, byte mixSpeed, byte mixRange, byte mixPosition, byte xcSgementNumber, UInt16 xcSegmentTime, UInt16 xcLiquidTime, byte cycleNumber, byte xcSpeed, byte xcPosition, byte airingPosition, UInt16 airingTime)
        {
            Debug.LogCommand($"HSBSendParams({holePosition}, {volumeHeight}, {mixTime}, {mixSpeed}, {mixRange}, {mixPosition}, " +
                            $"{xcSgementNumber}, {xcSegmentTime}, {xcLiquidTime}, {cycleNumber}, {xcSpeed}, {xcPosition}, {airingPosition}, {airingTime})");
            // Parameters go out in four ordered steps: hole, mix, segment, magnetic. The first
            // failing step returns its own error, and later steps and the completion command are
            // not sent.
            var idx = GetHardwareId(HardwareType.HSB);
            if (idx == -1)
            {
                return error("核酸板未连接");
            }
            var exec_result = 0;
            exec_result = Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Cs_Step1(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, holePosition, volumeHeight, 0x00); }), HardwareType.HSB, $"下发孔位信息 params: hole_position: {holePosition} volume_height:{volumeHeight}", true, true);
            if (exec_result < 0)
            {
                return error("下发孔位信息失败");
            }
            exec_result = Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Cs_Step2(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, mixTime, mixSpeed, mixRange, mixPosition); }), HardwareType.HSB, $"下发混合信息 params: mix_time:{mixTime} mix_speed:{mixSpeed} mix_range:{mixRange} mix_position:{mixPosition}", true, true);
            if (exec_result < 0)
            {
                return error("下发混合信息失败");
            }
            exec_result = Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Cs_Step3(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, xcSgementNumber, xcSegmentTime, xcLiquidTime, cycleNumber); }), HardwareType.HSB, $"下发段信息 params: xc_segment_number:{xcSgementNumber} xc_segment_time:{xcSegmentTime} xc_liquid_time:{xcLiquidTime} cycle_number:{cycleNumber}", true, true);
            if (exec_result < 0)
            {
                return error("下发段信息失败");
            }
            exec_result = Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Cs_Step4(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, xcSpeed, xcPosition, airingPosition, airingTime); }), HardwareType.HSB, $"下发吸磁信息 params: xc_speed:{xcSpeed} xc_position:{xcPosition} airing_position:{airingPosition} airing_time:{airingTime}", true, true);
            if (exec_result < 0)
            {
                return error("下发吸磁信息失败");
            }
            // The completion command is tried up to three times with an 800 ms pause after each
            // failure, including the last. For example, a failure followed by a success costs one
            // pause, and three failures cost 2.4 seconds before the error.
            for (var i = 0; i < 3; i++)
            {
                exec_result = Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Cs_OVER(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }), HardwareType.HSB, "参数设置完成指令", true, true);
                if (exec_result >= 0)
                {
                    break;
                }
                Thread.Sleep(800);
            }
            // exec_result holds the last attempt's code, so this is reached only when all three
            // attempts were negative.
            if (exec_result < 0)
            {
                return error("参数设置完成指令发送失败:" + exec_result);
            }
            return success(null);
        }
        /// <summary>
        /// 核酸板零位校准
        /// </summary>
        /// <returns></returns>
        public int HSB_LWJZ()
        {
            Debug.LogCommand("HSB_LWJZ()");
            // Zero-point calibration. It returns the raw code without checking connection.
            return Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_Lwjz(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }), HardwareType.HSB, "核酸板零位校准", true, true);
        }
        /// <summary>
        /// Copies four status flags from the device's two HSB data records into the hsbState field
        /// and returns it. When the board is not found, the field is returned with whatever values
        /// it last held.
        /// </summary>
        public HSBState HSBGetState()
        {
            var idx = GetHardwareId(HardwareType.HSB);
            if (idx == -1) return hsbState;
            hsbState.StepSetOK = MAgreement_AS203.AS203_HandWare.ElementAt(idx).TD.m_HSB_Data2.Step_SetOK;
            hsbState.StopOk = MAgreement_AS203.AS203_HandWare.ElementAt(idx).TD.m_HSB_Data.Stop_OK;
            hsbState.RunStat = MAgreement_AS203.AS203_HandWare.ElementAt(idx).TD.m_HSB_Data.Run_Stat;
            hsbState.RunLgStat = MAgreement_AS203.AS203_HandWare.ElementAt(idx).TD.m_HSB_Data2.RunTime_Stat;
            return hsbState;
        }
        public bool HsbRunCompleted()
        {
            // A run counts as complete once RunLgStat, copied from RunTime_Stat, is greater than
            // zero.
            return Instance.HSBGetState().RunLgStat > 0;
        }
        /// <summary>
        /// 获取核酸板电机位置
        /// </summary>
        /// <param name="readFromHardware"></param>
        /// <returns></returns>
        public HSBDJ HSB_GET_DJ(bool readFromHardware = false)
        {
            Debug.LogCommand($"HSB_GET_DJ({readFromHardware})");
            // When the board is missing, a HardwareDisConnect notification is raised and all three
            // positions come back as 0 instead of an error.
            var idx = GetHardwareId(HardwareType.HSB);
            if (idx == -1)
            {
                TriggerNotify((int)NotifyType.HardwareDisConnect, "核酸板不在线", new List<string>() { "HSB" });
                return new HSBDJ(0, 0, 0);
            }

            // With readFromHardware false, no command is sent and the positions are whatever
            // m_HSB_Data currently holds.
            if (readFromHardware)
            {
                var ret = Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_FIND_ydwz(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }), HardwareType.HSB, "读取核酸板硬件中的电机位置", true, true);
            }
            // Raw positions are in hundredths. For example, 1234 becomes 12.34.
            var sPDJ = Convert.ToDouble(MAgreement_AS203.AS203_HandWare.ElementAt(idx).TD.m_HSB_Data.Hsb_yd_SPDJ / 100.0);
            var cBTDJ = Convert.ToDouble(MAgreement_AS203.AS203_HandWare.ElementAt(idx).TD.m_HSB_Data.Hsb_yd_CBTDJ / 100.0);
            var cBDJ = Convert.ToDouble(MAgreement_AS203.AS203_HandWare.ElementAt(idx).TD.m_HSB_Data.Hsb_yd_CBDJ / 100.0);
            return new HSBDJ(sPDJ, cBTDJ, cBDJ);
        }
        /// <summary>
        /// 核酸板设置参数
        /// </summary>
        /// <param name="hsbDj"></param>
        /// <returns></returns>
        public int HSB_SET_DJ(HSBDJ hsbDj)
        {
            Debug.LogCommand($"HSB_SET_DJ(null)");
            // The reverse of HSB_GET_DJ: 12.34 × 100 rounds to 1234. Convert.ToUInt16 rounds to
            // nearest and throws OverflowException for negative values or results above 65535.
            var spdj = Convert.ToUInt16(hsbDj.SPDJ * 100);
            var cbtdj = Convert.ToUInt16(hsbDj.CBTDJ * 100);
            var cbdj = Convert.ToUInt16(hsbDj.CBDJ * 100);
            return Run((() => { return MAgreement_AS203.HSB_Funtion.HSB_SET_ydwz(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, spdj, cbtdj, cbdj, 0x00); }), HardwareType.HSB, "核酸板设置参数", true, true);
        }
        /// <summary>
        /// 混匀板运行
        /// </summary>
        /// <param name="speed"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public int HYB_Run(byte speed, double time)
        {
            Debug.LogCommand($"HYB_Run({speed}, {time})");
            // byte is unsigned, so this accepts speeds 0–5 and 255 only; everything from 6 to 254
            // throws.
            if (speed < 0 || speed > 5 && speed != 255)
            {
                throw new ArgumentException("速度只能在0-5之间");
            }
            // Before any speed other than 255, the error state is reset with argument 1 and then
            // 0, and the error code is read. The code read is not used to decide whether to
            // continue.
            if (speed != 255)
            {
                Instance.HYB_RESET_ERROR(1);
                Instance.HYB_RESET_ERROR(0);
                Instance.getError(HardwareType.HYB);
            }
            // Speed and time are sent together in one command, and the raw code is returned. The
            // label passed to Run is HardwareType.HSB.
            return Run((() => { return MAgreement_AS203.HYB_Funtion.HYB_Set_zs_sj(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, speed, time); }), HardwareType.HSB, $"混匀板运行 params: speed:{speed} time:{time}", true, true);
        }

        public long getError(HardwareType hardwareType)
        {
            Debug.LogCommand($"getError({hardwareType})");
            // The device index is passed to the error query as found. It is not checked for −1
            // here.
            var idx = GetHardwareId(hardwareType);
            return Run((() => { return MAgreement_AS203.AS203_Main_Module_Funtion.Get_Error_Nub1(idx); }), HardwareType.FZB, $"获取错误代码 {hardwareType}", true, true);
        }
        /// <summary>
        /// 混匀板重置
        /// </summary>
        /// <param name="speed"></param>
        /// <returns></returns>
        public int HYB_RESET_ERROR(byte speed)
        {
            Debug.LogCommand($"HYB_RESET_ERROR({speed})");
            // Sends the error-reset command with the given byte. HYB_Run calls this with 1 and
            // then 0.
            return Run((() => { return MAgreement_AS203.HYB_Funtion.HYB_Error_Reset(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, speed); }), HardwareType.HSB, $"混匀板重置 speed:{speed}", true, true);
        }
        /// <summary>
        /// 刷新框架
        /// </summary>
        /// <returns></returns>
        public bool Refresh_Dll_agreement()
        {
            Debug.LogCommand($"Refresh_Dll_agreement()");
            // Calls the AS203_SYS_ refresh directly, without Run, and returns its boolean.
            return MAgreement_AS203.AS203_SYS_.Refresh_Dll_agreement();
        }

        /// <summary>
        /// Calibration command that releases the X motor on channel TD1, reported under
        /// HardwareType.X.
        /// </summary>
        public int X1_JZ_FKDJ()
        {
            Debug.LogCommand("X_JZ_FKDJ()");
            return Run((() => { return MAgreement_AS203.X_Funtion.X_JZ_FKDJ(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }), HardwareType.X, "X1校准放开电机", true, true);
        }
        /// <summary>
        /// The same release command on channel TD2, reported under HardwareType.X2.
        /// </summary>
        public int X2_JZ_FKDJ()
        {
            Debug.LogCommand("X2_JZ_FKDJ()");
            return Run((() => { return MAgreement_AS203.X_Funtion.X_JZ_FKDJ(MAgreement_AS203.AS203_SYS_.Work_TD.TD2); }), HardwareType.X2, "X2校准放开电机", true, true);
        }
        /// <summary>
        /// Homes X1 and returns its zero position in tenths, or the negative failure code as is.
        /// </summary>
        public int X1_JZ_HGLW()
        {
            Debug.LogCommand("X1_JZ_HGLW()");
            var exec_result = Run((() => { return MAgreement_AS203.X_Funtion.X_JZ_HGLW(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }), HardwareType.X, "X1校准回归零位", true, true);
            if(exec_result < 0)return exec_result;
            // Waits 50 ms after the command before reading m_HGLW_loc from the X device record.
            Thread.Sleep(50);
            // The position is rounded to one decimal and scaled to tenths. For example, 12.34
            // becomes 12.3 and then 123.
            return (int)(Math.Round(MAgreement_AS203.AS203_HandWare[GetHardwareId(HardwareType.X)].TD.m_HGLW_loc, 1) * 10);

        }
        /// <summary>
        /// The TD2 version of X1_JZ_HGLW. It reads m_HGLW_loc from the X2 record and returns a
        /// negative failure code unchanged.
        /// </summary>
        public int X2_JZ_HGLW()
        {
            Debug.LogCommand("X2_JZ_HGLW()");
            var exec_result = Run((() => { return MAgreement_AS203.X_Funtion.X_JZ_HGLW(MAgreement_AS203.AS203_SYS_.Work_TD.TD2); }), HardwareType.X2, "X2校准回归零位", true, true);
            if(exec_result < 0)return exec_result;
            Thread.Sleep(50);
            // Same scaling as for X1: 5.67 rounds to 5.7 and is returned as 57.
            return (int)( Math.Round(MAgreement_AS203.AS203_HandWare[GetHardwareId(HardwareType.X2)].TD.m_HGLW_loc, 1)*10);
        }
    }
}
