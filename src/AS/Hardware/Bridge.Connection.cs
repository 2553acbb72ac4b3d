/*
 * Connects to the instrument's control library and drives its motors and devices through one
 * shared Bridge instance. Init resets the session flags, waits 3 s if the previous Init was under
 * 5 s ago (using a persisted "last_boot_time_at" setting), loads the device library and starts the
 * heartbeat thread; Disconnect tears this down, and Reconnect does the same teardown before
 * calling Init again. BootHardware homes the Z, then X, then Y axes on parallel threads and, only
 * on full success, starts a background loop that polls device error codes, door and box states and
 * cooler temperatures and reports changes through TriggerNotify. Flags such as doReport,
 * isBooting, IsUpgrading and forceStopWatchErrorCode are shared between these calls and the
 * background threads.
 */
using AS.Hardware.Model;
using static AS.Hardware.MAgreement_AS203;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace AS.Hardware
{
    public partial class Bridge
    {
        /// <summary>
        /// Receiver for TriggerNotify events. RegisterNotify replaces it, while Init only replaces
        /// it when given a non-null value, so a registered receiver survives Init(…, null) and
        /// Reconnect.
        /// </summary>
        private IExecNotify notify;
        /// <summary>
        /// Stored by Init after clamping to at least 500 and passed back into Init by Reconnect, so
        /// a reconnect keeps the caller's interval.
        /// </summary>
        private int heartBeatInterval;
        /// <summary>
        /// Init sets this 15000 past the current Debug.GetCurTimestamps value.
        /// </summary>
        private long heartbeatAt;
        /// <summary>
        /// Created at most once per non-null value: Init starts a new thread only while this field
        /// is null, so a second Init or a Reconnect does not start another one while it still holds
        /// the first.
        /// </summary>
        private Thread heartbeatThread;
        /// <summary>
        /// Default speed for every Move method and for the X and Y homing calls in BootHardware and
        /// BootXYZ.
        /// </summary>
        public const int COMMON_SPEED = 300;
        public const int COMMON_ACCELERATED_SPEED = 200;
        public const int COMMON_INIT_SPEED = 200;

        /// <summary>
        /// Selects which devices startWatchErrorCode checks as online, whether Disconnect and
        /// Reconnect stop WKB temperature reporting (AS208), and whether the watch loop runs fan
        /// control (AS230) or door and box tracking (AS208).
        /// </summary>
        private ProjectType projectType;

        /// <summary>
        /// Every call in this file goes through this single instance, so its fields act as
        /// process-wide state shared by all callers and the background threads.
        /// </summary>
        public static Bridge Instance {
            get { return Nested.instance; }
        }

        public void RegisterNotify(IExecNotify notify)
        {
            this.notify = notify;
        }

        /// <summary>
        /// Must run before BootHardware or any move: it resets the flags the other methods test,
        /// rebuilds the watch list and loads the device library. Because it may sleep for 3 s and
        /// calls the setting service three times, it should not be called on a thread that has to
        /// stay responsive.
        /// </summary>
        public ExecResult Init(int heartBeatInterval = 2000, 
            IExecNotify notify = null, bool debug = true, ProjectType projectType = ProjectType.AS208)
        {
            Debug.LogCommand($"Init({heartBeatInterval}, null, {debug}, {projectType})");
            // A fresh map means error codes already reported in an earlier session are reported
            // again once the watch loop sees them.
            lastHardwareNameToErrorCode = new Dictionary<string, ulong>();
            heartbeatAt = Debug.GetCurTimestamps() + 15000;
            doReport = true;
            hardwareBooted = false;
            isBooting = false;
            forceStopHeartbeat = false;
            isYYQ1INIT = false;
            Debug.IsDebug = debug;
            this.debug = debug;
            IsUpgrading = false;
            // Intervals under 500 are raised to 500; for example 200 becomes 500 while the default
            // 2000 is kept.
            this.heartBeatInterval = heartBeatInterval < 500 ? 500 : heartBeatInterval;
            this.projectType = projectType;
            this.notify = notify != null ? notify : this.notify;

            // Rebuilds the name list the watch loop uses to decide which devices' error codes to
            // report.
            InitWatchHardware();

            my_Ecan_UseCan0_1 my_Ecan_ = new my_Ecan_UseCan0_1();
            AS203_SYS_.Round_Get_HandWare_stat_OFF = false;

            // The setting service comes from App.ServiceProvider, so the application's service
            // container must be built before Init is called.
            var bootTime = App.ServiceProvider.GetService<AS.Service.ISettingService>().GetSettingByKey("last_boot_time_at");
            // On the first run the setting is created with the current time, so the difference
            // tested below is 0 and this Init also takes the 3 s wait.
            if (bootTime == null) {
                bootTime = new AS.Model.Setting()
                {
                    Key = "last_boot_time_at",
                    Value = Utils.TimeUtil.GetUnixTime()
                };
                App.ServiceProvider.GetService<AS.Service.ISettingService>().CreateSetting(bootTime);
            }
            // Values are Unix seconds: a last boot at 1000 and a current time of 1003 gives 3,
            // under 5, so Init sleeps 3000 ms; at 1006 the difference is 6 and there is no wait.
            // Reconnect usually falls inside this window.
            if (Utils.TimeUtil.GetUnixTime() - bootTime.Value < 5)
            {
                Thread.Sleep(3000);
            }
            // Saved before the library load, so the next Init measures from the start of this one
            // even if the load fails.
            bootTime.Value = Utils.TimeUtil.GetUnixTime();
            App.ServiceProvider.GetService<AS.Service.ISettingService>().SaveSetting(new List<AS.Model.Setting> { bootTime });

            Debug.LogCommand("LoadDLL_Class start");
            // The library is given the my_Ecan_UseCan0_1 instance created above together with the
            // debug flag.
            AS203_SYS_.LoadDLL_Class(my_Ecan_, this.debug);

            if (heartbeatThread == null)
            {
                heartbeatThread = new Thread(new ThreadStart(heartBeatThread));
                heartbeatThread.Start();
            }
            Debug.LogCommand("LoadDLL_Class ok");

            return success();
        }

        /// <summary>
        /// Stops the error watch loop and the heartbeat and raises CODE_DISCONNECT_NOTIFY. It
        /// leaves heartbeatThread set, so a later Init does not create a new heartbeat thread.
        /// </summary>
        public void Disconnect()
        {
            Debug.LogCommand($"Disconnect()");
            Instance.stopWatchErrorCode();
            Instance.stopHeartbeat();
            // Swapping in a new object means later code that locks on Bridge.Lock does not contend
            // with threads still holding the previous object.
            Bridge.Lock = new object();

            if (projectType == ProjectType.AS208)
            {
                Instance.WKB_StopReportTemperature();
            }

            // Init clears Round_Get_HandWare_stat_OFF again, but nothing in this file sets
            // SM1_ReadData_OFF back to false.
            AS203_SYS_.Round_Get_HandWare_stat_OFF = true;
            AS203_SYS_.SM1_ReadData_OFF = true;
            TriggerNotify(Notify.CODE_DISCONNECT_NOTIFY, "disconnected", null);
            // Clearing both flags lets BootHardware run again after a later Init.
            hardwareBooted = false;
            isBooting = false;
        }

        /// <summary>
        /// Names are stored in upper case because the watch loop compares them with
        /// Info.GetName(stat).ToUpper(). Only listed names get past its filter, so its renames for
        /// SM1, HYB1, WKB1 and HSB1 apply only if those names are added here.
        /// </summary>
        private void InitWatchHardware()
        {
            watchHardwareList.Clear();
            watchHardwareList.Add("X1");
            watchHardwareList.Add("X2");
            watchHardwareList.Add("YYQ2QY1");
            watchHardwareList.Add("Z2QY1"); 
            watchHardwareList.Add("Y1");
            watchHardwareList.Add("Y2");
            watchHardwareList.Add("Z2");
            watchHardwareList.Add("Z3");
            watchHardwareList.Add("Z4");
            watchHardwareList.Add("ZSB1");
            watchHardwareList.Add("FZB1");
            watchHardwareList.Add("JJB1");
            watchHardwareList.Add("FLUO1000_1");
            watchHardwareList.Add("AUCOOLER_1");
            watchHardwareList.Add("SHAKER2030L_1"); //搅拌摇床2000-L
        }

        /// <summary>
        /// Only sets a flag; the watch loop sees it within about 500 ms, exits, and its finally
        /// block clears the flag again.
        /// </summary>
        private void stopWatchErrorCode()
        {
            forceStopWatchErrorCode = true;
        }

        /// <summary>
        /// Checks which devices are online and reports the missing ones on every call, then starts
        /// the polling loop on a thread-pool task unless one is already running.
        /// </summary>
        private void startWatchErrorCode()
        {
            // GetHardwareId returns a negative value for a device that was not found; each missing
            // one is added by a short name that the notification carries as its payload.
            notOnlineDevices.Clear();
            if (GetHardwareId(HardwareType.FZB) < 0) notOnlineDevices.Add("FZB");
            if (GetHardwareId(HardwareType.X) < 0) notOnlineDevices.Add("X");
            if (GetHardwareId(HardwareType.Y1) < 0) notOnlineDevices.Add("Y1");
            if (GetHardwareId(HardwareType.Z1) < 0) notOnlineDevices.Add("Z1");
            if (GetHardwareId(HardwareType.YYQ1) < 0) notOnlineDevices.Add("YYQ1");

            // AS232 adds no project-specific checks, so only the five common devices are tested
            // for it.
            if (projectType == ProjectType.AS208)
            {
                if (GetHardwareId(HardwareType.SMB) < 0) notOnlineDevices.Add("SMB");
                if (GetHardwareId(HardwareType.HSB) < 0) notOnlineDevices.Add("HSB");
                if (GetHardwareId(HardwareType.WKB) < 0) notOnlineDevices.Add("WKB");
                if (GetHardwareId(HardwareType.Y2) < 0) notOnlineDevices.Add("Y2");
                if (GetHardwareId(HardwareType.Z2) < 0) notOnlineDevices.Add("Z2");
                if (GetHardwareId(HardwareType.Z3) < 0) notOnlineDevices.Add("Z3");
                if (GetHardwareId(HardwareType.YYQ2) < 0) notOnlineDevices.Add("YYQ2");
                if (GetHardwareId(HardwareType.YYQ3) < 0) notOnlineDevices.Add("YYQ3");
                if (GetHardwareId(HardwareType.HYB) < 0) notOnlineDevices.Add("HYB");
            } else if (projectType == ProjectType.AS230)
            {
                if (GetHardwareId(HardwareType.JJB) < 0) notOnlineDevices.Add("JJB1");
                if (GetHardwareId(HardwareType.AUCOOLER) < 0) notOnlineDevices.Add("AUCOOLER_1");
                if (GetHardwareId(HardwareType.PCR) < 0) notOnlineDevices.Add("JYKZB1");
            } else if (projectType == ProjectType.AS232)
            {
                
            }
            if (notOnlineDevices.Count > 0) {
                Instance.TriggerNotify(Notify.CODE_HARDWARE_NOT_ONLINE, "部分硬件不在线", notOnlineDevices);
            }

            // isWatchErrorCode keeps a single loop running; a second call still repeats the online
            // check above but starts no second loop.
            if (isWatchErrorCode) return;
            isWatchErrorCode = true;
            // Cleared before the task starts, so a stop request left over from an earlier
            // stopWatchErrorCode does not end the new loop at once.
            forceStopWatchErrorCode = false;
            Task.Run(() => {
                // Each getError call is made once before polling starts.
                getError(HardwareType.X);
                getError(HardwareType.Y1);
                getError(HardwareType.Z1);
                getError(HardwareType.X2);
                getError(HardwareType.Y2);
                getError(HardwareType.Z2);
                getError(HardwareType.Z3);
                getError(HardwareType.Z4);
                getError(HardwareType.YYQ1);
                getError(HardwareType.FZB);
                try
                {
                    // The counter climbs from 2 and wraps to 1 after 1000. With 500 ms per pass, i
                    // % 5 == 0 first holds at i = 5 (the fourth pass, about 2 s in) and then every
                    // fifth pass, about every 2.5 s.
                    int i = 1;
                    while (true) {
                        System.Threading.Thread.Sleep(500);
                        i++;
                        if (i > 1000) i = 1;
                        if (isUSBBroke())
                        {
                            break;
                        }

                        // IsUpgrading is set by GetData, so heartbeats pause while an FZB read is
                        // in progress.
                        if (i % 5 == 0 && !IsUpgrading)
                        {
                            Instance.FZB_HeartBeat();
                            Instance.JJB_HeartBeat();
                        }

                        var index = GetHardwareId(HardwareType.FZB);

                        // When FZB is present and its m_FZB_SOS_Stop_Stat reads 0, the loop ends
                        // and stays stopped until startWatchErrorCode is called again.
                        if (index >= 0 && AS203_HandWare[index].TD.m_FZB_Data.m_FZB_SOS_Stop_Stat == 0)
                        {
                            break;
                        }

                        if (forceStopWatchErrorCode)
                        {
                            forceStopWatchErrorCode = false;
                            break;
                        }

                        // Scans every device slot, but only devices in watchHardwareList get past
                        // the filter below.
                        foreach (HandWare_Stat stat in AS203_HandWare)
                        {
                            ulong err_code = stat.TD.m_ERROR_Nub;
                            string hardware_id = Info.GetId(stat);
                            string hardware_name = Info.GetName(stat).ToUpper();

                            if (!watchHardwareList.Contains(hardware_name))
                            {
                                continue;
                            }

                            // The key normalises numbered names to the short form used elsewhere;
                            // for example "FZB1" and "JJB1" are stored as "FZB" and "JJB".
                            string k = hardware_name;
                            if ("SM1".Equals(hardware_name))
                            {
                                k = "SMB";
                            }
                            else if ("HYB1".Equals(hardware_name))
                            {
                                k = "HYB";
                            }
                            else if ("FZB1".Equals(hardware_name))
                            {
                                k = "FZB";
                            }
                            else if ("WKB1".Equals(hardware_name))
                            {
                                k = "WKB";
                            }
                            else if ("HSB1".Equals(hardware_name))
                            {
                                k = "HSB";
                            }
                            else if ("JJB1".Equals(hardware_name))
                            {
                                k = "JJB";
                            }

                            // A zero code resets the stored value, so the next non-zero code is
                            // reported even if it matches the one before the reset.
                            if (err_code == 0)
                            {
                                lastHardwareNameToErrorCode[k] = 0;
                                continue;
                            }

                            // Codes are reported only when they change. A sequence 5, 5, 0, 5
                            // gives two reports: at the first 5 and again after the 0.
                            if (lastHardwareNameToErrorCode.ContainsKey(k)
                                && lastHardwareNameToErrorCode[k] == err_code)
                            {
                                continue;
                            };
                            lastHardwareNameToErrorCode[k] = err_code;

                            // ErrorCode 0 with the raw HardErrorCode is passed to
                            // ErrorcodeParser.ParseError before the ErrorInfo is sent.
                            ErrorInfo ei = new ErrorInfo();
                            ei.Hardware = hardware_name;
                            ei.ErrorCode = 0;
                            ei.HardErrorCode = err_code;
                            ErrorcodeParser.ParseError(ei);

                            // The HYB key gets an extra ERR_HYB event besides the generic
                            // ON_ACTION_ERROR below, and both depend on shouldReport.
                            if ("HYB" == k && Instance.shouldReport())
                            {
                                TriggerNotify((int)TriggerEvent.ERR_HYB, "混匀板运行异常:" + err_code, null);
                            }
                            if (Instance.shouldReport()) TriggerNotify((int)TriggerEvent.ON_ACTION_ERROR, "", ei);
                        }

                        // 辅助模块搅文风扇控制
                        if (projectType == ProjectType.AS230)
                        {
                            // While the fan is on, it is closed when any running cooler is more
                            // than 0.5 below its target, or when both coolers are off. For
                            // example, target 4.0 and reading 3.4 gives 0.6, which is over 0.5, so
                            // the fan closes.
                            if (isFZBJiangWenFanOpen)
                            {
                                if (aucooler1On && aucooler1Temperature > 0 && (aucooler1TargetTemperature - aucooler1Temperature) > 0.5)
                                {
                                    // 关搅文风扇
                                    Instance.CloseFZBJiangWenFan();
                                }
                                else if (aucooler2On && aucooler2Temperature > 0 && (aucooler2TargetTemperature - aucooler2Temperature) > 0.5)
                                {
                                    // 关搅文风扇
                                    Instance.CloseFZBJiangWenFan();
                                }
                                else if (!aucooler1On && !aucooler2On)
                                {
                                    Instance.CloseFZBJiangWenFan();
                                }
                            }
                            else
                            {
                                // A cooler counts as lagging when its reading is positive and more
                                // than 0.6 below target. The fan opens only when no running cooler
                                // is lagging: with target 4.0 and reading 3.5 the gap is 0.5, so
                                // it opens. The gap between the 0.5 and 0.6 thresholds stops the
                                // fan toggling every pass. A reading of 0, which this loop sets
                                // when upload is off, never counts as lagging.
                                bool aucooler1Performance = aucooler1Temperature > 0 && (aucooler1TargetTemperature - aucooler1Temperature) > .6f;
                                bool aucooler2Performance = aucooler2Temperature > 0 && (aucooler2TargetTemperature - aucooler2Temperature) > .6f;
                                if ((aucooler1On && aucooler2On
                                    && !aucooler1Performance && !aucooler2Performance)
                                    || (aucooler1On && !aucooler2On
                                    && !aucooler1Performance)
                                    || (aucooler2On && !aucooler1On
                                    && !aucooler2Performance)
                                    )
                                {
                                    // 开搅文风扇
                                    Instance.OpenFZBJiangWenFan();
                                }
                            }
                        }

                        // FZB must be looked up again because the earlier index is not reused
                        // after the device scan.
                        index = GetHardwareId(HardwareType.FZB);
                        if (index > 0 && projectType == ProjectType.AS208)
                        {
                            // feihestate and doorstate are kept from the previous pass, so events
                            // fire only on a change. Values other than 0 or 1 update the stored
                            // state without raising an event.
                            int newState = AS203_HandWare.ElementAt(index).TD.m_FZB_Data.m_FZB_He_Ready;
                            // 门状态: 0 未开, 1 开
                            int doorState = AS203_HandWare.ElementAt(index).TD.m_FZB_Data.m_FZB_Door_OPEN;
                            int feiyestate = AS203_HandWare.ElementAt(index).TD.m_FZB_Data.m_FZB_TIP_FULL;

                            if (newState != feihestate)
                            {
                                if (newState == 1)
                                {
                                    TriggerNotify((int)TriggerEvent.ON_CUPS_CLOSED, "废盒关闭", null);
                                }
                                else if (newState == 0)
                                {
                                    TriggerNotify((int)TriggerEvent.ON_CUPS_OPEN, "废盒打开", null);
                                }
                            }

                            if (doorState != doorstate)
                            {
                                if (doorState == 1)
                                {
                                    TriggerNotify((int)TriggerEvent.ON_DOOR_OPEN, "门打开", null);
                                }
                                else if (doorState == 0)
                                {
                                    TriggerNotify((int)TriggerEvent.ON_DOOR_CLOSED, "门关闭", null);
                                }
                            }
                            // Stored after both comparisons, so the next pass compares against
                            // this pass's readings.
                            feihestate = newState;
                            doorstate = doorState;
                        }

                        // The reading comes from m_Au_Data[1] and is rounded to one decimal place,
                        // for example 4.26 becomes 4.3. It is sent only above 3, while fan control
                        // above still uses every value.
                        if (isStartAuCoolerTemperatureUploadTd1)
                        {
                            int idx = GetHardwareId(HardwareType.AUCOOLER);
                            if (idx > 0)
                            {
                                aucooler1Temperature = AS203_HandWare[idx].TD.m_Au_Data[1].AuCoolerWD_Value;
                                aucooler1Temperature = Math.Round(aucooler1Temperature, 1);
                                if (aucooler1Temperature > 3)
                                {
                                    TriggerNotify((int)TriggerEvent.ON_AUCOOLER_UPLOAD_TEMPERATURE, "制冷模块温度上传:" + aucooler1Temperature, aucooler1Temperature);
                                }
                            }
                        } else
                        {
                            // Zeroing the reading when upload is off makes fan control treat
                            // cooler 1 as not lagging.
                            aucooler1Temperature = 0;
                        }
                    }
                } catch (Exception)
                {

                }
                finally { 
                    // Any exception also ends the loop without a report. Resetting both flags here
                    // lets the next startWatchErrorCode start a new loop.
                    isWatchErrorCode = false;
                    forceStopWatchErrorCode = false;
                }
            });
        }

        /// <summary>
        /// Does the same teardown as Disconnect but raises no disconnect notification. It also
        /// turns off cooler temperature upload, reloads the library agreement, and calls Init with
        /// the stored interval, receiver, debug flag and project type.
        /// </summary>
        public void Reconnect()
        {
            Debug.LogCommand($"Reconnect()");
            isStartAuCoolerTemperatureUploadTd1 = false;
            Instance.stopWatchErrorCode();
            Instance.stopHeartbeat();
            Bridge.Lock = new object();
            if (projectType == ProjectType.AS208)
            {
                Instance.WKB_StopReportTemperature();
            }

            AS203_SYS_.Round_Get_HandWare_stat_OFF = true;
            AS203_SYS_.SM1_ReadData_OFF = true;

            // Round_Get_HandWare_stat_OFF is cleared only after the refresh; Init clears it again
            // later.
            Refresh_Dll_agreement();
            AS203_SYS_.Round_Get_HandWare_stat_OFF = false;
            Instance.Init(heartBeatInterval, notify, debug, projectType);
        }

        /// <summary>
        /// Reads one fixed-size record at the given slot from FZB and returns it as trimmed ASCII
        /// text.
        /// </summary>
        public ExecResult GetData( ushort offset)
        {
            Debug.LogCommand($"GetData({offset})");

            // offset is a ushort, so only values above 19 are rejected here; for example 20 gives
            // an error.
            if(offset < 0 || offset > 19)
            {
                return error("读取偏移地址只能在0-19之间");
            }
            if (AS203_Main_Module_Funtion.FindHandWare_m_idx("FZB1") == -1)
            {
               return error("辅助板未连接，请连接辅助版!");
            }

            // Pauses the watch loop's heartbeats for the duration of the read.
            IsUpgrading = true;
            byte[] data = new byte[AS203_SYS_.E2P_MEM_FZB_SIZE];
            int result = Run(() => {
                return FZB_Funtion.FZB_DQ_CS(AS203_SYS_.Work_TD.TD1, offset, data, 0);
            }, HardwareType.FZB, "辅助板读取数据");
            IsUpgrading = false;

            // The Run result is treated as a failure when it is zero or negative.
            if (result <= 0)
            {
                return error("read error, result: " + result);
            }

            // Trim removes the space padding that SaveData adds.
            string str = Encoding.ASCII.GetString(data).Trim();
            return success(str);
        }

        /// <summary>
        /// Writes one record at slot 0–19, padded with spaces to E2P_MEM_FZB_SIZE. If the size were
        /// 8, "AB" would be written as "AB" followed by six spaces.
        /// </summary>
        public ExecResult SaveData(ushort offset, string content)
        {
            Debug.LogCommand($"SaveData({offset}, {content})");

            if (offset < 0 || offset > 19)
            {
                return error("保存偏移地址只能在0-19之间");
            }
            // Content longer than the record size is rejected rather than cut short.
            int maxLength = AS203_SYS_.E2P_MEM_FZB_SIZE;
            if (content.Length > maxLength)
            {
                return error($"数据长度不能超过{maxLength}字节");
            }
            while (content.Length < maxLength) content += " ";

            if (AS203_Main_Module_Funtion.FindHandWare_m_idx("FZB1") == -1)
            {
                return error("辅助版未连接!");
            }
            // The length is checked before padding, so after padding content.Length equals
            // maxLength and the copy fills the whole array.
            byte[] data = new byte[maxLength];
            var temp = content.ToArray();
            for (int i = 0; i < content.Length; i++)
            {
                // Each char is cast to a byte, which keeps only its low 8 bits, so characters
                // above 255 are not stored as written.
                data[i] = (byte)temp[i];
            }

            int result = Run(() => {
                return FZB_Funtion.FZB_XF_CS(AS203_SYS_.Work_TD.TD1, offset, data, 0);
            }, HardwareType.FZB, "辅助板保存数据");

            if (result <= 0)
            {
                return error("save error, result: " + result);
            }

            // Returns the content without its padding.
            return success(content.Trim(), "save successfully");
        }

        /// <summary>
        /// Homes the axes in three stages and only then starts the watch loop. Z3 and Z4 keep
        /// running through the X and Y stages. The method ends with a modal message box, so the
        /// calling thread blocks until the user closes it.
        /// </summary>
        public ExecResult BootHardware(bool hglw=false)
        {
            // isConnected is set before the isBooting check, so it is set even when a boot is
            // already in progress.
            isConnected = true;
            Debug.LogCommand($"BootHardware({hglw})");
            if (isBooting)
            {
                return error("正在初始化，请勿重复操作");
            }
            isBooting = true;
            // Before homing, the lamp is set to 0 and lightState is cleared.
            Instance.SetLamp(0);
            Instance.lightState = false;
            try
            {
                Instance.FZB_GET_Sos_Stop_Stat();
                // Reporting is off during the first two attempts of each axis. Whichever thread
                // reaches its third attempt turns doReport on before trying again, so only the
                // last try is reported. Because doReport is shared, this also turns reporting on
                // for any other axis still retrying.
                doReport = false;
                int z1Res = -1;
                int z2Res = -1;
                int z3Res = -1;
                int z4Res = -1;

                // Each result starts at -1 and is written by its thread, then read only after
                // Join. ThreadZ1 homes through InitZ2Qy.
                Thread ThreadZ1 = new Thread(new ThreadStart(() => {
                    int rs;
                    z1Res = rs = Instance.InitZ2Qy(false, false);
                    if (rs < 0) {
                        z1Res = rs = Instance.InitZ2Qy(false, false);
                        if (rs < 0)
                        {
                            doReport = true;
                            z1Res = Instance.InitZ2Qy(false, false);
                        }
                    }
                }));
                ThreadZ1.Start();

                Thread ThreadZ2 = new Thread(new ThreadStart(() => {
                    int rs;
                    z2Res = rs = Instance.InitZ2(false, false);
                    if (rs < 0)
                    {
                        z2Res = rs = Instance.InitZ2(false, false);
                        if (rs < 0)
                        {
                            doReport = true;
                            z2Res = Instance.InitZ2(false, false);
                        }
                    }
                }));
                ThreadZ2.Start();

                Thread ThreadZ3 = new Thread(new ThreadStart(() => {
                    int rs;
                    z3Res = rs = Instance.InitZ3(false, false);
                    if (rs < 0)
                    {
                        z3Res = rs = Instance.InitZ3(false, false);
                        if (rs < 0)
                        {
                            doReport = true;
                            z3Res = Instance.InitZ3(false, false);
                        }
                    }
                }));
                ThreadZ3.Start();

                Thread ThreadZ4 = new Thread(new ThreadStart(() => {
                    int rs;
                    z4Res = rs = Instance.InitZ4(false, false);
                    if (rs < 0)
                    {
                        z4Res = rs = Instance.InitZ4(false, false);
                        if (rs < 0)
                        {
                            doReport = true;
                            z4Res = Instance.InitZ4(false, false);
                        }
                    }
                }));
                ThreadZ4.Start();

                // Only Z1 and Z2 are awaited before X homing starts.
                ThreadZ1.Join();
                ThreadZ2.Join();
                if (z1Res < 0)
                {
                    throw new Exception("Z1轴初始化失败");
                }
                if (z2Res < 0)
                {
                    throw new Exception("Z2轴初始化失败");
                }
                // Raised only when both Z1 and Z2 report a non-negative result.
                Instance.TriggerNotify((int)TriggerEvent.ON_ZAXIS_READY, "Z轴初始化完成", null);

                // Reporting is turned off again because a Z thread may have turned it on; the X
                // stage repeats the three-attempt pattern.
                doReport = false;
                int x1Res = -1;
                int x2Res = -1;
                Thread ThreadX1 = new Thread(new ThreadStart(() => {
                    int rs;
                    x1Res = rs = Instance.InitX1(COMMON_SPEED);
                    if (rs < 0)
                    {
                        x1Res = rs = Instance.InitX1(COMMON_SPEED);
                        if (rs < 0)
                        {
                            doReport = true;
                            x1Res = Instance.InitX1(COMMON_SPEED);
                        }
                    }
                }));
                ThreadX1.Start();

                Thread ThreadX2 = new Thread(new ThreadStart(() => {
                    int rs;
                    x2Res = rs = Instance.InitX2(COMMON_SPEED);
                    if (rs < 0)
                    {
                        x2Res = rs = Instance.InitX2(COMMON_SPEED);
                        if (rs < 0)
                        {
                            doReport = true;
                            x2Res = Instance.InitX2(COMMON_SPEED);
                        }
                    }
                }));
                ThreadX2.Start();

                ThreadX1.Join();
                ThreadX2.Join();
                if (x1Res < 0)
                {
                    throw new Exception("X1轴初始化失败");
                }
                if (x2Res < 0)
                {
                    throw new Exception("X2轴初始化失败");
                }
                Instance.TriggerNotify((int)TriggerEvent.ON_XAXIS_READY, "X轴初始化完成", null);

                // The Y stage follows the same pattern after both X axes succeed.
                doReport = false;
                int y1Res = -1;
                int y2Res = -1;
                Thread ThreadY1 = new Thread(new ThreadStart(() => {
                    int rs;
                    y1Res = rs = Instance.InitY1(COMMON_SPEED);
                    if (rs < 0)
                    {
                        y1Res = rs = Instance.InitY1(COMMON_SPEED);
                        if (rs < 0)
                        {
                            doReport = true;
                            y1Res = Instance.InitY1(COMMON_SPEED);
                        }
                    }
                }));
                ThreadY1.Start();

                Thread ThreadY2 = new Thread(new ThreadStart(() => {
                    int rs;
                    y2Res = rs = Instance.InitY2(COMMON_SPEED);
                    if (rs < 0)
                    {
                        y2Res = rs = Instance.InitY2(COMMON_SPEED);
                        if (rs < 0)
                        {
                            doReport = true;
                            y2Res = Instance.InitY2(COMMON_SPEED);
                        }
                    }
                }));
                ThreadY2.Start();

                ThreadY1.Join();
                ThreadY2.Join();
                if (y1Res < 0)
                {
                    throw new Exception("Y1轴初始化失败");
                }
                if (y2Res < 0)
                {
                    throw new Exception("Y2轴初始化失败");
                }

                doReport = true;

                // Z3 and Z4 are joined last, after both Y axes are homed.
                ThreadZ3.Join();
                ThreadZ4.Join();

                doReport = true;
                if (z3Res < 0)
                {
                    throw new Exception("Z3轴初始化失败");
                }
                if (z4Res < 0)
                {
                    throw new Exception("Z4轴初始化失败");
                }
                // Runs only after all eight axes succeed, so a failed boot leaves error polling
                // stopped.
                startWatchErrorCode();
            }
            catch (Exception er)
            {
                // Any axis failure lands here with its message. The failure is logged and
                // notified, the heartbeat is stopped, and an error result is returned.
                string msg = "下位机初始化失败:" + er.Message;
                Debug.Log("初始化异常: " + msg, true);
                TriggerNotify(Notify.CODE_HARDWARE_BOOT_FAILED, msg, null);
                stopHeartbeat();
                return error(msg);
            }
            finally
            {
                // Runs on both paths, so reporting is on again and isBooting is cleared even when
                // homing fails.
                doReport = true;
                isBooting = false;
            }

            // Set only on success. Disconnect clears it.
            hardwareBooted = true;

            // StopCooler(1) is called only after a successful boot, just before ON_HARDWARE_BOOTED
            // is raised.
            StopCooler(1);

            TriggerNotify((int)TriggerEvent.ON_HARDWARE_BOOTED, "硬件初始化完成", null);
            System.Windows.Forms.MessageBox.Show("初始化完成");
            return success();
        }
        
        /// <summary>
        /// Homes Z1–Z3 on threads and Z4 on the calling thread without checking any of their
        /// results. After a 200 ms pause X1 and X2 must return above 0, then Y1 and Y2 are homed
        /// and their results are ignored. No retries, flags or notifications are involved.
        /// </summary>
        public ExecResult BootXYZ()
        {
            Debug.LogCommand($"BootXYZ()");
            try
            {
                Thread ThreadZ1 = new Thread(new ThreadStart(() => {
                    Instance.InitZ1();
                }));
                ThreadZ1.Start();

                Thread ThreadZ2 = new Thread(new ThreadStart(() => {
                    Instance.InitZ2();
                }));
                ThreadZ2.Start();

                Thread ThreadZ3 = new Thread(new ThreadStart(() => {
                   Instance.InitZ3();
                }));
                ThreadZ3.Start();

                Instance.InitZ4();

                ThreadZ1.Join();
                ThreadZ2.Join();
                ThreadZ3.Join();
                System.Threading.Thread.Sleep(200);
                if (Instance.InitX1(COMMON_SPEED) <= 0) throw new Exception("X1初始化失败");
                if (Instance.InitX2(COMMON_SPEED) <= 0) throw new Exception("X2初始化失败");

                Instance.InitY1(COMMON_SPEED);
                Instance.InitY2(COMMON_SPEED);
            }
            catch (Exception er)
            {
                string msg = "下位机初始化失败:" + er.Message;
                return error(msg);
            }
            return success();
        }
    
        /// <summary>
        /// The direction mode depends on where X1 is now. The current location is multiplied by 10
        /// before it is compared with the target, so a current location of 50 gives 500; a target
        /// of 300 then selects mode 2 and a target of 600 selects mode 1. Absolute moves pass extra
        /// arguments (true, true, 3) to Run, while relative moves use Run's defaults.
        /// </summary>
        public int MoveX1(int location, int speed = COMMON_SPEED, int acceleratedSpeed = COMMON_ACCELERATED_SPEED, bool absolute = true)
        {
            Debug.LogCommand($"MoveX1({location}, {speed}, {acceleratedSpeed}, {absolute})");
            if (Bridge.Instance.GetX1Location() * 10 > location) {
                //Move X1 using moment, do not care warning.
                Bridge.Instance.X1UseMoment(2);
            }
            else {
                Bridge.Instance.X1UseMoment(1);
            }
            // Speed and acceleration are set before every move, so a move made with the defaults
            // resets any custom speed set earlier.
            Bridge.Instance.InitX1Speed(speed, acceleratedSpeed);
            if (absolute)
            {
                return Run(() =>
                {
                    return X_Funtion.X_Yidong_JueDui(AS203_SYS_.Work_TD.TD1, location);
                }, HardwareType.X, "移动X轴绝对位置: " + location, true, true, 3);
            }
            else
            {
                return Run(() =>
                {
                    return X_Funtion.X_Yidong_XianDui(AS203_SYS_.Work_TD.TD1, location);
                }, HardwareType.X, "移动X轴相对位置: " + location);
            }
        }

        /// <summary>
        /// Same sequence as MoveX1, but for X2 on the TD2 channel.
        /// </summary>
        public int MoveX2(int location, int speed = COMMON_SPEED, int acceleratedSpeed = COMMON_ACCELERATED_SPEED, bool absolute = true)
        {
            Debug.LogCommand($"MoveX2({location}, {speed}, {acceleratedSpeed}, {absolute})");
            if (Bridge.Instance.GetX2Location() * 10 > location) {
                //Move X2 using moment, do not care warning.
                Bridge.Instance.X2UseMoment(2);
            }
            else {
                Bridge.Instance.X2UseMoment(1);
            }
            Bridge.Instance.InitX2Speed(speed, acceleratedSpeed);
            if (absolute)
            {
                return Run(() =>
                {
                    return X_Funtion.X_Yidong_JueDui(AS203_SYS_.Work_TD.TD2, location);
                }, HardwareType.X2, "移动X轴绝对位置: " + location, true, true, 3);
            }
            else
            {
                return Run(() =>
                {
                    return X_Funtion.X_Yidong_XianDui(AS203_SYS_.Work_TD.TD2, location);
                }, HardwareType.X2, "移动X轴相对位置: " + location);
            }
        }

        public int MoveY1(int location, int speed = COMMON_SPEED, int acceleratedSpeed = COMMON_ACCELERATED_SPEED, bool absolute = true, bool yc = false, bool async = false)
        {
            // Whatever the caller passes, async is forced to false before it is logged, so it has
            // no effect.
            async = false;
            Debug.LogCommand($"MoveY1({location}, {speed}, {acceleratedSpeed}, {absolute}, {yc}, {async})");
            if (Bridge.Instance.GetY1Location() * 10 > location) {
                //Move Y1 using moment, do not care warning.
                Bridge.Instance.Y1UseMoment(2);
            }
            else {
                Bridge.Instance.Y1UseMoment(1);
            }
            // This text is appended to the Run description, so the log records every argument of
            // the move.
            string debug_info = $"params: location:{location} speed:{speed} accelerate_speed:{acceleratedSpeed} absolute:{absolute} yc:{yc}";
            Bridge.Instance.InitY1Speed(speed, acceleratedSpeed);
            if (absolute)
            {
                return Run(() =>
                {
                    return Y_Funtion.Y_Yidong_JueDui(AS203_SYS_.Work_TD.TD1, location, showInfo:yc);
                }, HardwareType.Y1, "移动Y1轴绝对位置: " + debug_info, true, true, 3);
            }
            else
            {
                return Run(() =>
                {
                    return Y_Funtion.Y_Yidong_XianDui(AS203_SYS_.Work_TD.TD1, location, showInfo:yc);
                }, HardwareType.Y1, "移动Y1轴相对位置: " + debug_info);
            }
        }

        /// <summary>
        /// Same sequence as MoveY1, but for Y2 on the TD2 channel. async is likewise forced to
        /// false.
        /// </summary>
        public int MoveY2(int location, int speed = COMMON_SPEED, int acceleratedSpeed = COMMON_ACCELERATED_SPEED, bool absolute = true, bool yc = false, bool async = false)
        {
            async = false;
            Debug.LogCommand($"MoveY2({location}, {speed}, {acceleratedSpeed}, {absolute}, {yc}, {async})");
            if (Bridge.Instance.GetY2Location() * 10 > location) {
                //Move Y2 using moment, do not care warning.
                Bridge.Instance.Y2UseMoment(2);
            }
            else {
                Bridge.Instance.Y2UseMoment(1);
            }
            string debug_info = $"params: location:{location} speed:{speed} accelerate_speed:{acceleratedSpeed} absolute:{absolute} yc:{yc}";
            Bridge.Instance.InitY2Speed(speed, acceleratedSpeed);
            if (absolute)
            {
                return Run(() =>
                {
                    return Y_Funtion.Y_Yidong_JueDui(AS203_SYS_.Work_TD.TD2, location, showInfo: yc);
                }, HardwareType.Y2, "移动Y2轴绝对位置 " + debug_info, true, true, 3);
            }
            else
            {
                return Run(() =>
                {
                    return Y_Funtion.Y_Yidong_XianDui(AS203_SYS_.Work_TD.TD2, location, showInfo: yc);
                }, HardwareType.Y2, "移动Y2轴相对位置 " + debug_info);
            }
        }
    }
}
