/*
 * Wraps calls into the MAgreement_AS203 library as public Bridge methods, mostly one per device
 * command: each logs the command, runs the library call through Run with a HardwareType and a
 * label, and returns Run's integer result, which the code here treats as a failure when it is
 * negative. Most commands use Work_TD.TD1, while the second, third and fourth X, Y, Z and YYQ
 * variants use TD2, TD3 or TD4. Three fields carry state between calls: jzSegment links
 * WKB_StartJZ to WKB_StopJZ, wkbReportTemperature starts and stops the background temperature
 * loop, and isYYQ1INIT records a successful YYQ1 init. The X, Y and YYQ init methods call the
 * matching UseMoment(0) before the format command, and the *Speed methods replace non-positive
 * inputs with defaults.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using AS.Hardware.Model;

namespace AS.Hardware
{
    public partial class Bridge
    {
        #region FZB

        /// <summary>
        /// Unlike the other commands in this file, this heartbeat writes no Debug.LogCommand entry
        /// and passes two extra flags (true, false) to Run; JJB_HeartBeat does the same.
        /// </summary>
        public int FZB_HeartBeat()
        {
            return Run(() =>
            {
                // Sent to FZB_Heart_Out as a fixed zero value together with the TD1 channel.
                UInt16 Out = 0x0000;
                int o = MAgreement_AS203.FZB_Funtion.FZB_Heart_Out(
                    MAgreement_AS203.AS203_SYS_.Work_TD.TD1, Out);
                return o;
            }, HardwareType.FZB, "辅助板心跳", true, false);
        }

        #endregion

        #region JJB

        public int JJB_HeartBeat()
        {
            return Run(() =>
            {
                int o = MAgreement_AS203.JJB_Funtion.JJB_Heart_Out(MAgreement_AS203.AS203_SYS_.Work_TD.TD1);
                return o;
            }, HardwareType.JJB, "洁净板心跳", true, false);
        }

        #endregion

        #region HSB

        /// <summary>
        /// The HSB commands below are direct one-call wrappers; each returns the library result
        /// from Run unchanged.
        /// </summary>
        public int HSB1_FKDJ()
        {
            Debug.LogCommand("HSB1_FKDJ()");
            return Run(() => { return MAgreement_AS203.HSB_Funtion.HSB_Sfdj(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }, HardwareType.HSB, "核酸板放开电机");
        }

        public int HSB_HGLW()
        {
            Debug.LogCommand("HSB_HGLW()");
            return Run(() => { return MAgreement_AS203.HSB_Funtion.HSB_Hglw(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }, HardwareType.HSB, "核酸板回归零位");
        }

        /// <summary>
        /// Initialization here is only the HSB_Check call, with no UseMoment step or state flag,
        /// unlike the X, Y and YYQ init methods.
        /// </summary>
        public int InitHSB()
        {
            Debug.LogCommand("InitHSB()");
            return Run(() =>
            {
                int o = MAgreement_AS203.HSB_Funtion.HSB_Check(MAgreement_AS203.AS203_SYS_.Work_TD.TD1);
                return o;
            }, HardwareType.HSB, "核酸板初始化");
        }

        #endregion

        #region WKB

        /// <summary>
        /// The fan on and off commands share WKB_FS_ON_OFF and differ only in the last argument: 1
        /// in WKB_OpenFan, 0 in WKB_CloseFan.
        /// </summary>
        public int WKB_OpenFan()
        {
            Debug.LogCommand("WKB_OpenFan()");
            return Run(() => { return MAgreement_AS203.WKB_Funtion.WKB_FS_ON_OFF(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 1); }, HardwareType.WKB, "温控板打开风扇");
        }

        public int WKB_CloseFan()
        {
            Debug.LogCommand("WKB_CloseFan()");
            return Run(() => { return MAgreement_AS203.WKB_Funtion.WKB_FS_ON_OFF(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 0); }, HardwareType.WKB, "温控板关闭风扇");
        }
        
        /// <summary>
        /// Stores segment in jzSegment before sending the command, so WKB_StopJZ later stops the
        /// same segment; the library call receives the segment and a fixed 1.
        /// </summary>
        public int WKB_StartJZ(UInt16 channels, byte segment, UInt16 settingValue, UInt16 correctValue)
        {
            Debug.LogCommand($"WKB_StartJZ({channels}, {segment}, {settingValue}, {correctValue}");
            // Set even if Run then fails, so a later WKB_StopJZ still uses this segment.
            jzSegment = segment;
            return Run(()
                    => { return MAgreement_AS203.WKB_Funtion.WKB_Wendu_JZ(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, segment, 1); },
                HardwareType.WKB, "温控板开始校准");

        }

        /// <summary>
        /// Depends on WKB_StartJZ having run first: jzSegment picks the third argument, 4000 when
        /// the segment is 1 and 10000 for any other value.
        /// </summary>
        public int WKB_StopJZ()
        {
            Debug.LogCommand("WKB_StopJZ()");

            return Run(() =>
            {
                if (jzSegment == 1)
                {
                    return MAgreement_AS203.WKB_Funtion.WKB_Wendu_JZ_Stop(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, jzSegment, 4000);
                }
                else
                {
                    return MAgreement_AS203.WKB_Funtion.WKB_Wendu_JZ_Stop(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, jzSegment, 10000);
                }
            }, HardwareType.WKB, "温控板关闭校准");
        }


        /// <summary>
        /// Sends WKB_Wendu_HY_Mode with mode 1 and the given channels and temperature; WKB_StopHeat
        /// sends the same call with mode 0 and temperature 0.
        /// </summary>
        public int WKB_StartHeat(UInt16 channels, UInt16 temperature, UInt32 durationSeconds = 65535/*秒*/)
        {
            Debug.LogCommand($"WKB_StartHeat({channels}, {temperature})");
            return Run(() =>
            {
                return MAgreement_AS203.WKB_Funtion.WKB_Wendu_HY_Mode(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 1, channels,
                    temperature);
            }, HardwareType.WKB, "温控板开始加热");

        }

        /// <summary>
        /// Also called once per second by the temperature report loop, so every loop pass adds a
        /// log entry for it.
        /// </summary>
        public int WKB_HeartBeat()
        {
            Debug.LogCommand("WKB_HeartBeat()");
            return Run(() => { return MAgreement_AS203.WKB_Funtion.WKB_Heart_Out(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }, HardwareType.WKB, "温控板心跳");
        }

        public int WKB_StopHeat(UInt16 channels, UInt32 durationSeconds = 0)
        {
            Debug.LogCommand($"WKB_StopHeat({channels})");
            return Run(() => { return MAgreement_AS203.WKB_Funtion.WKB_Wendu_HY_Mode(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 0, channels, 0); }, HardwareType.WKB, "温控板停止加热");
        }

        /// <summary>
        /// Builds a 52-byte packet of twelve per-channel pairs, with a 4-byte checksum at the
        /// front, and sends it through WKB_XF_JZ.
        /// </summary>
        public int WKB_JZ(int[] temperatures40, int[] temperatures100)
        {
            // Both arrays must have exactly 12 entries, one per channel; any other length throws
            // before anything is logged or sent.
            if (temperatures40.Length != 12 || temperatures100.Length != 12)
            {
                throw new ArgumentException("校准温度必须为12个通道的数据");
            }

            Debug.LogCommand("WKB_JZ(new int[] {" + string.Join(",", temperatures40) + "}, new int[] {" + string.Join(",", temperatures100) + "})");

            // Layout: bytes 0 to 3 hold the checksum, then channel i (1 to 12) takes bytes i*4 to
            // i*4+3.
            byte[] data = new byte[4 + 12 * 4];
            for (int i = 1; i <= 12; i++)
            {
                // For channel 1 index is 4 and for channel 12 it is 48, so the last write lands on
                // byte 51, the end of the array.
                int index = i * 4;
                // Each value is cut to its low 16 bits and stored low byte first; for example 4000
                // (0x0FA0) becomes 0xA0 then 0x0F, and anything above 65535 loses its upper bits.
                data[index] = (byte)(temperatures40[i - 1] & 0xff);
                data[index + 1] = (byte)((temperatures40[i - 1] & 0xff00) >> 8);
                data[index + 2] = (byte)(temperatures100[i - 1] & 0xff);
                data[index + 3] = (byte)((temperatures100[i - 1] & 0xff00) >> 8);
            }

            // Checksum over bytes 4 to 51: each byte adds its own value plus 2 when its lowest bit
            // is set. For 4000 this gives 160 for 0xA0 and 15 + 2 = 17 for 0x0F.
            uint sum = 0;
            for (int i = 4; i < data.Length; i++)
            {
                sum += data[i];
                sum += (uint)((data[i] & 1) << 1);
            }

            // The sum is at most 48 * (255 + 2) = 12336 (0x3030), so it fits easily in a uint and
            // its upper two bytes stay zero; BitConverter uses the host's byte order, low byte
            // first on little-endian machines.
            byte[] sb = BitConverter.GetBytes(sum);
            data[0] = sb[0];
            data[1] = sb[1];
            data[2] = sb[2];
            data[3] = sb[3];

            return Run(() => { return MAgreement_AS203.WKB_Funtion.WKB_XF_JZ(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, data); }, HardwareType.WKB, "温控板下发校准");
        }

        /// <summary>
        /// Asks the board to report every timeMilliSeconds, and starts the local polling loop only
        /// when Run returns a non-negative result.
        /// </summary>
        public int WKB_StartReportTemperature(UInt16 timeMilliSeconds)
        {
            int o = Run(() =>
            {
                return MAgreement_AS203.WKB_Funtion.WKB_Wendu_Ret_Mode(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 1, timeMilliSeconds);
            }, HardwareType.WKB, "温控板打开温度定时上传");
            if (o >= 0)
            {
                startWKBTemperatureReportThread();
            }
            return o;
        }

        /// <summary>
        /// Starts at most one polling task: the wkbReportTemperature flag makes further calls
        /// return at once while a loop is running.
        /// </summary>
        private void startWKBTemperatureReportThread()
        {
            if (wkbReportTemperature)
            {
                return;
            }

            // The flag is set before the task starts, so two calls in quick succession cannot both
            // get past the check above on the same thread.
            wkbReportTemperature = true;
            Task.Run(() =>
            {
                // The hardware id is looked up once, when the task starts, and reused on every
                // pass.
                int wkbId = GetHardwareId(HardwareType.WKB);
                while (true)
                {
                    // The flag is read only here, once per pass, so after
                    // WKB_StopReportTemperature clears it the loop can run up to one more sleep
                    // and heartbeat before it resets WKBTemperature and exits.
                    if (!wkbReportTemperature)
                    {
                        WKBTemperature.Reset();
                        break;
                    }
                    // Reads the shared status entry that the library fills in; this loop only
                    // copies values from it and sends nothing except the heartbeat below.
                    var status = MAgreement_AS203.AS203_HandWare.ElementAt(wkbId);
                    var data = status.TD.m_WKB_Data;

                    // Raw readings are divided by 100, so a raw value of 3725 becomes 37.25.
                    WKBTemperature.Temperatures[0] = Convert.ToDouble(data.TD_Ret_Wendu[0]) / 100.0;
                    WKBTemperature.Temperatures[1] = Convert.ToDouble(data.TD_Ret_Wendu[1]) / 100.0;
                    WKBTemperature.Temperatures[2] = Convert.ToDouble(data.TD_Ret_Wendu[2]) / 100.0;
                    WKBTemperature.Temperatures[3] = Convert.ToDouble(data.TD_Ret_Wendu[3]) / 100.0;
                    WKBTemperature.Temperatures[4] = Convert.ToDouble(data.TD_Ret_Wendu[4]) / 100.0;
                    WKBTemperature.Temperatures[5] = Convert.ToDouble(data.TD_Ret_Wendu[5]) / 100.0;
                    WKBTemperature.Temperatures[6] = Convert.ToDouble(data.TD_Ret_Wendu[6]) / 100.0;
                    WKBTemperature.Temperatures[7] = Convert.ToDouble(data.TD_Ret_Wendu[7]) / 100.0;
                    WKBTemperature.Temperatures[8] = Convert.ToDouble(data.TD_Ret_Wendu[8]) / 100.0;
                    WKBTemperature.Temperatures[9] = Convert.ToDouble(data.TD_Ret_Wendu[9]) / 100.0;
                    WKBTemperature.Temperatures[10] = Convert.ToDouble(data.TD_Ret_Wendu[10]) / 100.0;
                    WKBTemperature.Temperatures[11] = Convert.ToDouble(data.TD_Ret_Wendu[11]) / 100.0;

                    // A channel counts as having reached its target only when the raw flag is
                    // exactly 1; any other value gives false.
                    WKBTemperature.ReachTargets[0] = data.TD_FY_Wendu_OK[0] == 1;
                    WKBTemperature.ReachTargets[1] = data.TD_FY_Wendu_OK[1] == 1;
                    WKBTemperature.ReachTargets[2] = data.TD_FY_Wendu_OK[2] == 1;
                    WKBTemperature.ReachTargets[3] = data.TD_FY_Wendu_OK[3] == 1;
                    WKBTemperature.ReachTargets[4] = data.TD_FY_Wendu_OK[4] == 1;
                    WKBTemperature.ReachTargets[5] = data.TD_FY_Wendu_OK[5] == 1;
                    WKBTemperature.ReachTargets[6] = data.TD_FY_Wendu_OK[6] == 1;
                    WKBTemperature.ReachTargets[7] = data.TD_FY_Wendu_OK[7] == 1;
                    WKBTemperature.ReachTargets[8] = data.TD_FY_Wendu_OK[8] == 1;
                    WKBTemperature.ReachTargets[9] = data.TD_FY_Wendu_OK[9] == 1;
                    WKBTemperature.ReachTargets[10] = data.TD_FY_Wendu_OK[10] == 1;
                    WKBTemperature.ReachTargets[11] = data.TD_FY_Wendu_OK[11] == 1;

                    // Listeners get Notify.CODE_WKB_REPORT_TEMPERATURE after all twelve
                    // temperatures and flags have been updated.
                    TriggerNotify(Notify.CODE_WKB_REPORT_TEMPERATURE, "温度上报", null);

                    // One pass per second plus the time of the heartbeat call, whatever interval
                    // was passed to WKB_StartReportTemperature.
                    Thread.Sleep(1000);
                    Instance.WKB_HeartBeat();
                }
            });
        }

        /// <summary>
        /// Sends WKB_Wendu_Ret_Mode with mode 0 and clears the flag only when Run succeeds; if it
        /// fails, the polling loop keeps running.
        /// </summary>
        public int WKB_StopReportTemperature(UInt16 timeMilliSeconds = 500)
        {
            int o = Run(() =>
            {
                return MAgreement_AS203.WKB_Funtion.WKB_Wendu_Ret_Mode(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 0, timeMilliSeconds);
            }, HardwareType.WKB, "温控板关闭温度定时上传");
            if (o >= 0)
            {
                wkbReportTemperature = false;
            }

            return o;
        }

        #endregion

        #region TB

        /// <summary>
        /// The position getters return the library's values directly, without going through Run or
        /// logging, and differ only in axis and TD channel.
        /// </summary>
        public double GetX1Location()
        {
            return MAgreement_AS203.AS203_SYS_.GetData.Get_X_WeiZhi(MAgreement_AS203.AS203_SYS_.Work_TD.TD1);
        }

        public double GetX2Location()
        {
            return MAgreement_AS203.AS203_SYS_.GetData.Get_X_WeiZhi(MAgreement_AS203.AS203_SYS_.Work_TD.TD2);
        }

        public double GetY1Location()
        {
            return MAgreement_AS203.AS203_SYS_.GetData.Get_Y_WeiZhi(MAgreement_AS203.AS203_SYS_.Work_TD.TD1);
        }

        public double GetY2Location()
        {
            return MAgreement_AS203.AS203_SYS_.GetData.Get_Y_WeiZhi(MAgreement_AS203.AS203_SYS_.Work_TD.TD2);
        }

        public double GetZ1Location()
        {
            return MAgreement_AS203.AS203_SYS_.GetData.Get_Z_WeiZhi(MAgreement_AS203.AS203_SYS_.Work_TD.TD1);
        }

        /// <summary>
        /// Unlike the other getters, this one reads m_now_D_loc from the AS203_HandWare entry found
        /// by hardware id, not from GetData.
        /// </summary>
        public double GetZ2QyLocation()
        {
            var id = GetHardwareId(HardwareType.Z2Qy);
            return MAgreement_AS203.AS203_HandWare[id].TD.m_now_D_loc;
        }

        public double GetZ2Location()
        {
            return MAgreement_AS203.AS203_SYS_.GetData.Get_Z_WeiZhi(MAgreement_AS203.AS203_SYS_.Work_TD.TD2);
        }

        public double GetZ3Location()
        {
            return MAgreement_AS203.AS203_SYS_.GetData.Get_Z_WeiZhi(MAgreement_AS203.AS203_SYS_.Work_TD.TD3);
        }

        public double GetZ4Location()
        {
            return MAgreement_AS203.AS203_SYS_.GetData.Get_Z_WeiZhi(MAgreement_AS203.AS203_SYS_.Work_TD.TD4);
        }

        public double GetYYQ1Location()
        {
            return MAgreement_AS203.AS203_SYS_.GetData.Get_YYQ_WeiZhi(MAgreement_AS203.AS203_SYS_.Work_TD.TD1);
        }

        public double GetYYQ2Location()
        {
            return MAgreement_AS203.AS203_SYS_.GetData.Get_YYQ_WeiZhi(MAgreement_AS203.AS203_SYS_.Work_TD.TD2);
        }

        public double GetYYQ3Location()
        {
            return MAgreement_AS203.AS203_SYS_.GetData.Get_YYQ_WeiZhi(MAgreement_AS203.AS203_SYS_.Work_TD.TD3);
        }

        #endregion

        #region Tips

        /// <summary>
        /// Calls X1UseMoment(0) first; if X1_YDJC returns 1 the caller's speed is replaced by 200,
        /// and X_Format always gets 200 as its third argument.
        /// </summary>
        public int InitX1(int speed = COMMON_SPEED)
        {
            Debug.LogCommand("InitX1()");

            Instance.X1UseMoment(0);
            if (Instance.X1_YDJC() == 1)
            {
                speed = 200;
            }
            return Run(() => { return MAgreement_AS203.X_Funtion.X_Format(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, speed, 200, false, 0); }, HardwareType.X, "初始化X");
        }

        public int InitX2(int speed = COMMON_SPEED)
        {
            Debug.LogCommand("InitX2()");

            Instance.X2UseMoment(0);
            if (Instance.X2_YDJC() == 1)
            {
                speed = 200;
            }
            return Run(() => { return MAgreement_AS203.X_Funtion.X_Format(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, speed, 200, false, 0); }, HardwareType.X2, "初始化X2");
        }

        /// <summary>
        /// Non-positive speed becomes COMMON_SPEED and non-positive acceleration becomes 200. Speed
        /// is then multiplied by 10, so 50 is sent as 500, and the log label shows the multiplied
        /// value.
        /// </summary>
        public int InitX1Speed(int speed, int acceleratedSpeed)
        {
            if (speed <= 0)
            {
                speed = COMMON_SPEED;
            }

            if (acceleratedSpeed <= 0)
            {
                acceleratedSpeed = 200;
            }

            // Only the X and Y speed setters multiply by 10; the YYQ speed setters send speed as
            // given.
            speed *= 10; //底层速度是需要乘以10的
            return Run(() => { return MAgreement_AS203.X_Funtion.X_SetSpeed_level(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 6, speed, acceleratedSpeed); }, HardwareType.X, $"X1速度初始化 params: speed:{speed} accelerated_speed:{acceleratedSpeed}");
        }

        public int InitX2Speed(int speed, int acceleratedSpeed)
        {
            if (speed <= 0)
            {
                speed = COMMON_SPEED;
            }

            if (acceleratedSpeed <= 0)
            {
                acceleratedSpeed = 200;
            }

            speed *= 10; //底层速度是需要乘以10的
            return Run(() => { return MAgreement_AS203.X_Funtion.X_SetSpeed_level(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, 6, speed, acceleratedSpeed); },HardwareType.X2, $"X2速度初始化 params: speed:{speed} accelerated_speed:{acceleratedSpeed}");
        }

        /// <summary>
        /// Same steps as InitX1, but calls Y_Format, which takes no final argument.
        /// </summary>
        public int InitY1(int speed = COMMON_SPEED)
        {
            Debug.LogCommand("InitY1()");

            Instance.Y1UseMoment(0);
            if (Instance.Y1_YDJC() == 1)
            {
                speed = 200;
            }
            return Run(() => { return MAgreement_AS203.Y_Funtion.Y_Format(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, speed, 200, false); }, HardwareType.Y1, "初始化Y1");
        }

        public int InitY1Speed(int speed, int acceleratedSpeed)
        {
            if (speed <= 0)
            {
                speed = COMMON_SPEED;
            }

            if (acceleratedSpeed <= 0)
            {
                acceleratedSpeed = 200;
            }

            // Same scaling as the X setters: a speed of 30 is sent to Y_SetSpeed_level as 300.
            speed *= 10;
            return Run(() => { return MAgreement_AS203.Y_Funtion.Y_SetSpeed_level(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 6, speed, acceleratedSpeed); }, HardwareType.Y1, $"Y1速度初始化 params: speed:{speed} accelerated_speed:{acceleratedSpeed}");
        }

        public int InitY2(int speed = COMMON_SPEED)
        {
            Debug.LogCommand("InitY2()");

            Instance.Y2UseMoment(0);
            if (Instance.Y2_YDJC() == 1)
            {
                speed = 200;
            }
            return Run(() => { return MAgreement_AS203.Y_Funtion.Y_Format(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, speed, 200, false); }, HardwareType.Y2, "初始化Y2");
        }

        public int InitY2Speed(int speed, int acceleratedSpeed)
        {
            if (speed <= 0)

            {
                speed = COMMON_SPEED;
            }

            if (acceleratedSpeed <= 0)
            {
                acceleratedSpeed = 200;
            }

            speed *= 10;
            return Run(() => { return MAgreement_AS203.Y_Funtion.Y_SetSpeed_level(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, 6, speed, acceleratedSpeed); },HardwareType.Y2, $"Y2速度初始化 params: speed:{speed} accelerated_speed:{acceleratedSpeed}");
        }

        /// <summary>
        /// Runs InitYYQ1 on a new thread while InitYYQ2 runs on the calling thread. Join waits for
        /// both, so both always finish before the result is built, even when one of them fails.
        /// </summary>
        public ExecResult InitYYQ12()
        {
            int r1 = 0;
            Thread thread = new Thread(() =>
            {
                r1 = Instance.InitYYQ1();
            });
            thread.Start();

            int r2 = Instance.InitYYQ2();

            // r1 is read only after Join returns, so the value the thread wrote is visible here.
            thread.Join();

            // Fails if either result is negative, and the error text gives both raw results;
            // otherwise returns success with no data.
            if (r1 < 0 || r2 < 0) return error($"InitYYQ12执行失败, YYQ1返回:{r1} YYQ2返回:{r2}");
               return success(null, "success");
        }
        
        /// <summary>
        /// Same pattern with three inits: YYQ1 and YYQ2 run on two new threads and YYQ3 runs on the
        /// calling thread, all three are joined, and any negative result makes the whole call an
        /// error.
        /// </summary>
        public ExecResult InitYYQ123()
        {
            int r1 = 0, r2 = 0;
            Thread thread = new Thread(() =>
            {
                r1 = Instance.InitYYQ1();
            });
            thread.Start();
            Thread thread2 = new Thread(() =>
            {
                r2 = Instance.InitYYQ2();
            });
            thread2.Start();
            int r3 = Instance.InitYYQ3();
            thread.Join();
            thread2.Join();
            if (r1 < 0 || r2 < 0 || r3 < 0) return error($"InitYYQ123执行失败, YYQ1返回:{r1} YYQ2返回:{r2} YYQ3返回:{r3}");

               return success(null, "success");
        }

        /// <summary>
        /// speed and acceleratedSpeed default to 0 and go to YYQ_Format as given, with no
        /// replacement of non-positive values as in the *Speed methods.
        /// </summary>
        public int InitYYQ1(int speed = 0, int acceleratedSpeed = 0)
        {
            Debug.LogCommand($"InitYYQ1({speed}, {acceleratedSpeed})");

            Instance.YYQ1UseMoment(0);
            int o = Run(() => { return MAgreement_AS203.P_Funtion.YYQ_Format(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, speed, acceleratedSpeed, 0, false); }, HardwareType.YYQ1,
                "初始化YYQ1");

            // isYYQ1INIT is set only on success and is never cleared in this file.
            if (o >= 0)
            {
                isYYQ1INIT = true;
            }
            return o;
        }
        /// <summary>
        /// Same steps as InitYYQ1 but through P2Qy_Funtion and HardwareType.YYQ2QY1; success also
        /// sets isYYQ1INIT.
        /// </summary>
        public int InitYYQ2Qy(int speed = 0, int acceleratedSpeed = 0)
        {
            Debug.LogCommand($"InitYYQ2Qy({speed}, {acceleratedSpeed})");
    
            Instance.YYQ2QyUseMoment(0);
            int o = Run(() => { return MAgreement_AS203.P2Qy_Funtion.YYQ2Qy_Format(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, speed, acceleratedSpeed, 0, false); }, HardwareType.YYQ2QY1,
                "初始化YYQ1");

            if (o >= 0)
            {
                isYYQ1INIT = true;
            }
            return o;
        }

        /// <summary>
        /// Uses the same defaults as the X and Y setters (COMMON_SPEED and 200), but does not
        /// multiply speed by 10.
        /// </summary>
        public int InitYYQ1Speed(int speed, int acceleratedSpeed)
        {
            Debug.LogCommand($"InitYYQ1Speed({speed}, {acceleratedSpeed})");

            if (speed <= 0)
            {
                speed = COMMON_SPEED;
            }

            if (acceleratedSpeed <= 0)
            {
                acceleratedSpeed = 200;
            }

            return Run(() => { return MAgreement_AS203.P_Funtion.YYQ_SetSpeed_level(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 6, speed, acceleratedSpeed); }, HardwareType.YYQ1,
                $"YYQ1速度初始化 params: speed:{speed} accelerated_speed:{acceleratedSpeed}");
        }
        public int InitYYQ2QySpeed(int speed, int acceleratedSpeed)
        {
            Debug.LogCommand($"InitYYQ2QySpeed({speed}, {acceleratedSpeed})");

            if (speed <= 0)
            {
                speed = COMMON_SPEED;
            }

            if (acceleratedSpeed <= 0)
            {
                acceleratedSpeed = 200;
            }

            return Run(() => { return MAgreement_AS203.P2Qy_Funtion.YYQ2Qy_SetSpeed_level(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 6, speed, acceleratedSpeed); }, HardwareType.YYQ2QY1,
                $"YYQ2QY1速度初始化 params: speed:{speed} accelerated_speed:{acceleratedSpeed}");
        }

        /// <summary>
        /// Unlike InitYYQ1, a successful run sets no flag; InitYYQ3 behaves the same way.
        /// </summary>
        public int InitYYQ2(int speed = 0, int acceleratedSpeed = 0)
        {
            Debug.LogCommand($"InitYYQ2({speed}, {acceleratedSpeed})");

            Instance.YYQ2UseMoment(0);
            return Run(() => { return MAgreement_AS203.P_Funtion.YYQ_Format(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, speed, acceleratedSpeed, 0, false); }, HardwareType.YYQ2,
                "初始化YYQ2");
        }

        public int InitYYQ2Speed(int speed, int acceleratedSpeed)
        {
            Debug.LogCommand($"InitYYQ2Speed({speed}, {acceleratedSpeed})");

            if (speed <= 0)
            {
                speed = COMMON_SPEED;
            }

            if (acceleratedSpeed <= 0)
            {
                acceleratedSpeed = 200;
            }

            return Run(() => { return MAgreement_AS203.P_Funtion.YYQ_SetSpeed_level(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, 6, speed, acceleratedSpeed); }, HardwareType.YYQ2,
                $"YYQ2速度初始化 params: speed:{speed} accelerated_speed:{acceleratedSpeed}");
        }

        public int InitYYQ3(int speed = 0, int acceleratedSpeed = 0)
        {
            Debug.LogCommand($"InitYYQ3({speed}, {acceleratedSpeed})");

            Instance.YYQ3UseMoment(0);
            return Run(() => { return MAgreement_AS203.P_Funtion.YYQ_Format(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, speed, acceleratedSpeed, 0, false); }, HardwareType.YYQ3,
                "初始化YYQ3");
        }

        public int Y1_JZ_FKDJ()
        {
            Debug.LogCommand("Y1_JZ_FKDJ()");
            return Run(() => { return MAgreement_AS203.Y_Funtion.Y_JZ_FKDJ(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }, HardwareType.Y1, "Y1校准放开电机");
        }

        /// <summary>
        /// The return value has two meanings: a negative Run result is passed back as an error;
        /// otherwise the method returns the stored m_HGLW_loc rounded to one decimal and multiplied
        /// by 10, for example 25.04 becomes 25.0 and then 250.
        /// </summary>
        public int Y1_JZ_HGLW()
        {
            Debug.LogCommand("Y1_JZ_HGLW()");
            int o = Run(() => { return MAgreement_AS203.Y_Funtion.Y_JZ_HGLW(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }, HardwareType.Y1, "Y1校准回归零位");
            if (o < 0)
            {
                return o;
            }

            // The location is read after a 50 ms pause, not immediately after Run returns.
            Thread.Sleep(50);
            var hardwareId = GetHardwareId(HardwareType.Y1);
            var i = MAgreement_AS203.AS203_HandWare[hardwareId];
            var q = i.TD.m_HGLW_loc;
            // Looks the hardware id up again, so the locals just above play no part in the result;
            // the cast to int cuts off any fraction that remains after the multiplication.
            return (int)(Math.Round(MAgreement_AS203.AS203_HandWare[GetHardwareId(HardwareType.Y1)].TD.m_HGLW_loc, 1) * 10);
        }

        public int Y2_JZ_FKDJ()
        {
            Debug.LogCommand("Y2_JZ_FKDJ()");
            return Run(() => { return MAgreement_AS203.Y_Funtion.Y_JZ_FKDJ(MAgreement_AS203.AS203_SYS_.Work_TD.TD2); }, HardwareType.Y2, "Y2校准放开电机");
        }

        /// <summary>
        /// Same as Y1_JZ_HGLW for TD2 and HardwareType.Y2: a negative result is an error, otherwise
        /// the location in tenths.
        /// </summary>
        public int Y2_JZ_HGLW()
        {
            Debug.LogCommand("Y2_JZ_HGLW()");
            int o = Run(() => { return MAgreement_AS203.Y_Funtion.Y_JZ_HGLW(MAgreement_AS203.AS203_SYS_.Work_TD.TD2); }, HardwareType.Y2, "Y2校准回归零位");
            if (o < 0)
            {
                return o;
            }

            Thread.Sleep(50);
            return (int)(Math.Round(MAgreement_AS203.AS203_HandWare[GetHardwareId(HardwareType.Y2)].TD.m_HGLW_loc, 1) * 10);
        }

        public int Z1_JZ_FKDJ()
        {
            Debug.LogCommand("Z1_JZ_FKDJ()");
            return Run(() => { return MAgreement_AS203.Z_Funtion.Z_JZ_FKDJ(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }, HardwareType.Z1, "Z1校准放开电机");
        }
        public int Z2Qy_JZ_FKDJI()
        {
            Debug.LogCommand("Z2Qy_JZ_FKDJI()");
            return Run(() => { return MAgreement_AS203.Z2Qy_Funtion.Z2Qy_JZ_FKDJ (MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }, HardwareType.Z2Qy, "Z2Qy校准放开电机");
        }
        /// <summary>
        /// Same pattern for the Z axes: a negative Run result is returned, otherwise, after 50 ms,
        /// the m_HGLW_loc of that hardware type in tenths. Z2Qy, Z2 and Z3 below repeat it with
        /// their own channel and type.
        /// </summary>
        public int Z1_JZ_HGLW()
        {
            Debug.LogCommand("Z1_JZ_HGLW()");
            int o = Run(() => { return MAgreement_AS203.Z_Funtion.Z_JZ_HGLW(MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }, HardwareType.Z1, "Z1校准回归零位");
            if (o < 0)
            {
                return o;
            }

            Thread.Sleep(50);
            return (int)(Math.Round(MAgreement_AS203.AS203_HandWare[GetHardwareId(HardwareType.Z1)].TD.m_HGLW_loc, 1) * 10);
        }
        /// <summary>
        /// Although its label says Z2Qy, it uses channel TD1 and looks up HardwareType.Z2Qy to read
        /// the stored location.
        /// </summary>
        public int Z2Qy_JZ_HGLWEI()
        {
            Debug.LogCommand("Z2Qy_JZ_HGLWEI()");
            int o = Run(() => { return MAgreement_AS203.Z2Qy_Funtion.Z2Qy_JZ_HGLW (MAgreement_AS203.AS203_SYS_.Work_TD.TD1); }, HardwareType.Z2Qy, "Z2Qy校准回归零位");
            
            if (o < 0)
            {
                return o;
            }

            Thread.Sleep(50);
            return (int)(Math.Round(MAgreement_AS203.AS203_HandWare[GetHardwareId(HardwareType.Z2Qy)].TD.m_HGLW_loc, 1) * 10);
        }

        public int Z2_JZ_FKDJ()
        {
            Debug.LogCommand("Z2_JZ_FKDJ()");
            return Run(() => { return MAgreement_AS203.Z_Funtion.Z_JZ_FKDJ(MAgreement_AS203.AS203_SYS_.Work_TD.TD2); }, HardwareType.Z2, "Z2校准放开电机");
        }

        public int Z2_JZ_HGLW()
        {
            Debug.LogCommand("Z2_JZ_HGLW()");
            int o = Run(() => { return MAgreement_AS203.Z_Funtion.Z_JZ_HGLW(MAgreement_AS203.AS203_SYS_.Work_TD.TD2); }, HardwareType.Z2, "Z2校准回归零位");
            if (o < 0)
            {
                return o;
            }

            Thread.Sleep(50);
            return (int)(Math.Round(MAgreement_AS203.AS203_HandWare[GetHardwareId(HardwareType.Z2)].TD.m_HGLW_loc, 1) * 10);
        }

        public int Z3_JZ_FKDJ()
        {
            Debug.LogCommand("Z3_JZ_FKDJ()");
            return Run(() => { return MAgreement_AS203.Z_Funtion.Z_JZ_FKDJ(MAgreement_AS203.AS203_SYS_.Work_TD.TD3); }, HardwareType.Z3, "Z3校准放开电机");
        }

        /// <summary>
        /// The last of the JZ position methods, using TD3 and HardwareType.Z3; on success it
        /// returns the location in tenths, like the others.
        /// </summary>
        public int Z3_JZ_HGLW()
        {
            Debug.LogCommand("Z3_JZ_HGLW()");
            int o = Run(() => { return MAgreement_AS203.Z_Funtion.Z_JZ_HGLW(MAgreement_AS203.AS203_SYS_.Work_TD.TD3); }, HardwareType.Z3, "Z3校准回归零位");
            if (o < 0)
            {
                return o;
            }

            Thread.Sleep(50);
            return (int)(Math.Round(MAgreement_AS203.AS203_HandWare[GetHardwareId(HardwareType.Z3)].TD.m_HGLW_loc, 1) * 10);
        }

        #endregion
    }
}
