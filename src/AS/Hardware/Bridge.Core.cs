/*
 * Bridges the application to the AS203 device library: it starts per-board firmware upgrades and
 * wraps device calls in Run. Run checks the USB link, logs the call, stamps heartbeatAt and turns
 * negative results into error notifications. A heartbeat loop reads the shared AS203_HandWare
 * table about once a second and publishes board info for the names in watchHardwareList. That loop
 * stops on USB loss, a missing FZB board or an emergency stop, and starts BootHardware once the
 * watched boards finish self-check. Boards are located through GetHardwareId, events go to the
 * notify listener through TriggerNotify, and one instance is held by Nested.
 */
using System;
using static AS.Hardware.MAgreement_AS203;
using System.Net.NetworkInformation;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using AS.Hardware.Model;

namespace AS.Hardware
{
    /// <summary>
    /// 硬件桥接类
    /// 提供与硬件设备通信的接口，包括设备初始化、控制、状态监控等功能
    /// </summary>
    public partial class Bridge
    {
        /// <summary>是否为调试模式</summary>
        private bool debug = false;
        /// <summary>硬件是否已启动标志</summary>
        private bool hardwareBooted = false;
        /// <summary>是否正在启动硬件</summary>
        private bool isBooting = false;
        /// <summary>强制停止心跳标志</summary>
        private bool forceStopHeartbeat = false;
        /// <summary>是否正在扫描</summary>
        private bool isScan = false;
        /// <summary>监控错误代码标志</summary>
        private bool isWatchErrorCode = false;
        /// <summary>强制停止错误代码监控标志</summary>
        private bool forceStopWatchErrorCode = false;
        /// <summary>是否已连接</summary>
        public bool isConnected = false;
        /// <summary>上次硬件错误代码记录</summary>
        private Dictionary<string, ulong> lastHardwareNameToErrorCode = new Dictionary<string, ulong>();
        /// <summary>是否YYQ1已初始化</summary>
        public bool isYYQ1INIT = false;
        /// <summary>SMB1板当前状态</summary>
        private bool smb1Ok = false;
        /// <summary>SMB1板上次状态</summary>
        private bool smb1LastOk = false;
        /// <summary>SMB2板当前状态</summary>
        private bool smb2Ok = false;
        /// <summary>SMB2板上次状态</summary>
        private bool smb2LastOk = false;
        /// <summary>SMB3板当前状态</summary>
        private bool smb3Ok = false;
        /// <summary>SMB3板上次状态</summary>
        private bool smb3LastOk = false;
        /// <summary>是否正在进行温度校准</summary>
        public bool isTemperatureCalibration = false;
        /// <summary>是否有盖子状态, -1:不支持, 0:未盖上, 1:盖上</summary>
        public int isCover = -1;
        /// <summary>观察硬件列表</summary>
        public List<String> watchHardwareList = new List<String>();
        private List<string> notOnlineDevices = new List<string>();
        private int feihestate = -1;    
        private int doorstate = -1;
        private bool hsbRun = false;
        public HSBState hsbState = new HSBState();
        private byte jzSegment = 1;
        private bool wkbReportTemperature = false;

        /// <summary>
        /// 耗材盒灯颜色枚举
        /// </summary>
        public enum LightColor
        {
            /// <summary>
            /// Closed is 0, so a LightColor left at its default value reads as Closed.
            /// </summary>
            Closed = 0,
            Red = 1,
            Green = 2,
            Blue = 3,
        }


        /// <summary>是否亮灯</summary>
        public bool lightState = false;
        /// <summary>是否打开箱盖</summary>
        public bool isOpenDoor = false;
        /// <summary>是否打开紫外灯</summary>
        public bool isOpenUvLight = false;
        /// <summary>是否打开排气风扇</summary>
        private bool isJJBPaiQIFanOpen = false;
        /// <summary>排气扇已经运行的时间</summary>
        private int jjbPaiQiFanRunSeconds = 0;
        /// <summary>排气扇总运行时间</summary>
        private int jjbPaiQiFanTotalSeconds = int.MaxValue;
        /// <summary>是否打开匀气风扇</summary>
        private bool isFZBJiangWenFanOpen = false;
        /// <summary>AuCooler-1 盖温是否上传</summary>
        private bool isStartAuCoolerTemperatureUploadTd1 = false;
        /// <summary>AuCooler-1 温度值</summary>
        private double aucooler1Temperature = 0;
        /// <summary>AuCooler-1 目标温度值</summary>
        private double aucooler1TargetTemperature = 0;
        /// <summary>AuCooler-1 状态</summary>
        private bool aucooler1On = false;
        /// <summary>AuCooler-2 盖温是否上传</summary>
        private bool isStartAuCoolerTemperatureUploadTd2 = false;
        /// <summary>AuCooler-2 温度值</summary>
        private double aucooler2Temperature = 0;
        /// <summary>AuCooler-2 目标温度值</summary>
        private double aucooler2TargetTemperature = 0;
        /// <summary>AuCooler-2 状态</summary>
        private bool aucooler2On = false;

        /// <summary>PCR 是否上传温度</summary>
        private bool isPcrUploadTemperature = false;

        /// <summary>封面灯是否打开</summary>
        private bool isLidOn = false;

        /// <summary>模块温度灯是否打开</summary>
        private bool isMoudleOn = false;

        /// <summary>是否正在升级硬件</summary>
        public bool IsUpgrading = false;

        /// <summary>恒温模块上一次状态</summary>
        private byte lastHsbStat = 0;

        /// <summary>硬件信息列表</summary>
        private List<Info> hardInfos = new List<Info>();

        /// <summary>当前硬件类型</summary>
        public HardwareType currentHardwareType = HardwareType.X;



        /// <summary>是否报告错误</summary>
        private bool doReport = true;

        /// <summary>
        /// 升级硬件
        /// </summary>
        /// <param name="hardwareType">硬件类型</param>
        /// <param name="binFilePath">固件文件路径</param>
        /// <returns>升级结果，0为成功，负数为失败</returns>
        public int Upgrade(HardwareType hardwareType, string binFilePath)
        {
            // The call is written to the command log as a replayable C# statement before anything
            // else runs, so even a rejected hardware type is recorded.
            Debug.LogCommand($"Upgrade({hardwareType}, {binFilePath})");

            // GetHardwareId has no case for AUCOOLER2, so both cooler channels poll progress on
            // the board found under the AUCOOLER_1 name.
            int hardwareId = GetHardwareId(hardwareType == HardwareType.AUCOOLER2 ? HardwareType.AUCOOLER : hardwareType);
            int result = 0;

            // Set before the device call; each of the three exits below (the unsupported-type
            // throw, a negative start result, and the end of polling) clears it again.
            IsUpgrading = true;

            // Each branch starts the transfer for one board through Run; the Work_TD value selects
            // the instance for boards that exist more than once, e.g. Y2 uses TD2 and Z3 uses TD3.
            if (hardwareType == HardwareType.X)
            {
                result = Run<int>(() =>
                {
                    return X_Funtion.X_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD1, binFilePath, 1);
                }, HardwareType.X, "X轴硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.Y1)
            {
                result = Run<int>(() =>
                {
                    return Y_Funtion.Y_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD1, binFilePath, 1);
                }, HardwareType.Y1, "Y1轴硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.Y2)
            {
                result = Run<int>(() =>
                {
                    return Y_Funtion.Y_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD2, binFilePath, 1);
                }, HardwareType.Y2, "Y2轴硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.Z1)
            {
                result = Run<int>(() =>
                {
                    return Z_Funtion.Z_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD1, binFilePath, 1);
                }, HardwareType.Z1, "Z1轴硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.Z2)
            {
                result = Run<int>(() =>
                {
                    return Z_Funtion.Z_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD2, binFilePath, 1);
                }, HardwareType.Z2, "Z2轴硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.Z3)
            {
                result = Run<int>(() =>
                {
                    return Z_Funtion.Z_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD3, binFilePath, 1);
                }, HardwareType.Z3, "Z3轴硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.YYQ1)
            {
                result = Run<int>(() =>
                {
                    return P_Funtion.YYQ_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD1, binFilePath, 1);
                }, HardwareType.YYQ1, "YYQ1硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.YYQ2)
            {
                result = Run<int>(() =>
                {
                    return P_Funtion.YYQ_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD2, binFilePath, 1);
                }, HardwareType.YYQ2, "YYQ2硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.YYQ3)
            {
                result = Run<int>(() =>
                {
                    return P_Funtion.YYQ_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD3, binFilePath, 1);
                }, HardwareType.YYQ3, "YYQ3硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.FZB)
            {
                result = Run<int>(() =>
                {
                    return FZB_Funtion.FZB_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD1, binFilePath, 1, 0);
                }, HardwareType.FZB, "FZB硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.WKB)
            {
                result = Run<int>(() =>
                {
                    return WKB_Funtion.WKB_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD1, binFilePath, 1);
                }, HardwareType.WKB, "WKB硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.SMB)
            {
                result = Run<int>(() =>
                {
                    return SM_Funtion.SM_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD1, binFilePath, 1);
                }, HardwareType.SMB, "SMB硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.HYB)
            {
                result = Run<int>(() =>
                {
                    return HYB_Funtion.HYB_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD1, binFilePath, 1);
                }, HardwareType.HYB, "HYB硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.HSB)
            {
                result = Run<int>(() =>
                {
                    return HSB_Funtion.HSB_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD1, binFilePath, 1);
                }, HardwareType.HSB, "HSB硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.JJB)
            {
                result = Run<int>(() =>
                {
                    return JJB_Funtion.JJB_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD1, binFilePath, 1);
                }, HardwareType.JJB, "JJB硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.AUCOOLER)
            {
                result = Run<int>(() =>
                {
                    uint type = 1;
                    // The cooler upgrade also needs the sub-board number, which GetAucoolerTypeId
                    // reads from slot 1 of the cooler board's m_Au_Data (slot 2 for AUCOOLER2).
                    return AUCOOLER_Funtion.AuCooler.AUCooler_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD1, GetAucoolerTypeId(type), type, binFilePath, 1, 1);
                }, HardwareType.AUCOOLER, "AUCOOLER硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.AUCOOLER2)
            {
                result = Run<int>(() =>
                {
                    uint type = 2;
                    return AUCOOLER_Funtion.AuCooler.AUCooler_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD2, GetAucoolerTypeId(type), type, binFilePath, 1, 1);
                }, HardwareType.AUCOOLER2, "AUCOOLER硬件程序升级 " + binFilePath);
            }
            else if (hardwareType == HardwareType.PCR)
            {
                result = Run<int>(() =>
                {
                    return JYKZB_Funtion.JYKZB_UPDATA_FIREWARE(AS203_SYS_.Work_TD.TD1, binFilePath, 1);
                }, HardwareType.PCR, "PCR硬件程序升级 " + binFilePath);
            }
            else
            {
                // Types with no branch here, such as X2 or PCRAIOMAC1, are rejected with an
                // ArgumentException instead of a result code.
                IsUpgrading = false;
                throw new ArgumentException(string.Format("{0} 不支持升级", hardwareType));
            }

            // A negative start result skips polling; from Run this can be -65535 when the USB link
            // is down or not connected, or -100 when the call threw.
            if (result < 0)
            {
                IsUpgrading = false;
                return result;
            }

            // Gives the library 50 ms before the first read of m_UpData_OK.
            Thread.Sleep(50);
            int hardwareIdTemp = hardwareId;

            // Polls until the library sets m_UpData_OK to a nonzero value, sending m_Updata_Step
            // as progress every 200 ms; the loop has no time limit, so the calling thread stays
            // blocked until the flag changes.
            while (AS203_HandWare[hardwareIdTemp].TD.m_Fireware.m_UpData_OK == 0)
            {
                double progress = AS203_HandWare[hardwareIdTemp].TD.m_Fireware.m_Updata_Step;
                TriggerNotify(Notify.CODE_UPGRADE_PROGRESS, "升级进度" + progress, progress);
                Thread.Sleep(200);
            }

            IsUpgrading = false;

            return AS203_HandWare[hardwareId].TD.m_Fireware.m_UpData_OK;
        }

        /// <summary>
        /// Blanks duplicate strings in data[start..end] in place, keeping the occurrence with the
        /// highest index: it walks from end down to start and records each new value in sizeList.
        /// Example: ["a","b","a"] with start 0 and end 2 keeps "a" at index 2 and "b", and sets
        /// index 0 to "". Null or empty entries are skipped; sizeList has 16 slots, so the range
        /// may hold at most 16 distinct non-empty values.
        /// </summary>
        private void cutRepeat(string[] data, int start, int end) {
            int totalSize = 0;
            string[] sizeList = new string[16];
            for( int i = end; i >= start; i-- ) {
                if (string.IsNullOrEmpty(data[i])) {
                    continue;
                } else if (sizeList.Contains(data[i])) {
                    data[i] = "";
                } else {
                    sizeList[totalSize++] = data[i];
                }
            }
        }

        /// <summary>
        /// Failure result with code -1 and no data; success below uses code 0, the same sign
        /// convention as Run results.
        /// </summary>
        private ExecResult error(string error)
        {
            return new ExecResult(-1, error, null);
        }

        private ExecResult success(string data = null, string message = "success")
        {
            return new ExecResult(0, message, data);
        }

        /// <summary>
        /// 停止心跳线程
        /// </summary>
        private void stopHeartbeat()
        {
            // Only acts while a heartbeat thread exists; the loop itself consumes and resets the
            // flag and clears isConnected.
            if (heartbeatThread != null)
            {
                forceStopHeartbeat = true;
                // Waits one and a half intervals so the loop, which checks the flag once per pass,
                // can see it before the caller continues; the thread is not joined.
                Thread.Sleep(Convert.ToInt32(1.5 * heartBeatInterval));
            }
        }

        /// <summary>
        /// 心跳线程，定期检查硬件在线状态
        /// </summary>
        private void heartBeatThread()
        {
            List<string> uncheckedList = new List<string>();
            // Counts passes in which some but not all online watched boards have finished
            // self-check; from the sixth such pass BootHardware is started anyway.
            int selfLoopTimeoutCount = 0;
            int reportHardwareStateCount = 0;
            // Previous FZB emergency-stop value; starting at 0 means a board already reading 0 on
            // the first pass does not stop the loop, only a change from nonzero to 0 does.
            int lastSosStopStat = 0;
           
            // The first check happens about 7 s after start: 6 s here plus the 1 s sleep in each
            // pass.
            Thread.Sleep(6000);

            while (true)
            {
                if (reportHardwareStateCount < 100)
                {
                    reportHardwareStateCount++;
                }
                // Checked at the top of each pass, so a stop request is seen within about one
                // pass; the flag is reset here so it does not stay set after the loop ends.
                if (forceStopHeartbeat)
                {
                    forceStopHeartbeat = false;
                    isConnected = false;
                    break;
                }

                Thread.Sleep(1000);

                if (isUSBBroke())
                {
                    Debug.Log("USB掉线", true);

                    TriggerNotify(Notify.CODE_HARDWARE_USB_ERROR, "设备的USB 被 拔出 ，请插回USB 再重新连接 !", null);

                    // All three exits (USB loss, missing FZB, emergency stop) set
                    // Round_Get_HandWare_stat_OFF and clear isConnected, after which Run refuses
                    // calls with -65535.
                    AS203_SYS_.Round_Get_HandWare_stat_OFF = true;
                    isConnected = false;

                    break;
                }
               
                int fzbIndex = GetHardwareId(HardwareType.FZB);
                // -999 is GetHardwareId's value for no match, treated here as the FZB board being
                // absent.
                if (fzbIndex == -999)
                {
                    TriggerNotify(Notify.CODE_HARDWARE_FZB_NOTONLINE, "辅助板不在线", null);

                    AS203_SYS_.Round_Get_HandWare_stat_OFF = true;
                    isConnected = false;

                    break;
                }


                // The bounds check guards the table read, since the lookup result is not otherwise
                // validated here.
                if (fzbIndex >= 0 && fzbIndex < AS203_HandWare.Count)
                {

                    // Fires on the transition only: readings 1, 1, 0 stop the loop on the third
                    // pass, while a board reading 0 from the first pass never does.
                    if (lastSosStopStat != 0 && AS203_HandWare[fzbIndex].TD.m_FZB_Data.m_FZB_SOS_Stop_Stat == 0)
                    {
                        TriggerNotify(Notify.CODE_HARDWARE_FZB_STOP, "机器急停中", null);
                        AS203_SYS_.Round_Get_HandWare_stat_OFF = true;
                        isConnected = false;
                        break;
                    }
                    lastSosStopStat = AS203_HandWare[fzbIndex].TD.m_FZB_Data.m_FZB_SOS_Stop_Stat;
                }
               
                // Once booted, heartbeatAt is refreshed here at most every 3 s; Run also stamps it
                // before and after each device call.
                if (hardwareBooted)
                {
                    if ((Debug.GetCurTimestamps() - heartbeatAt) > 3000)
                    {
                        heartbeatAt = Debug.GetCurTimestamps();
                    }
                }

                int onlineCount = 0;
                int salfCount = 0;
                // hardInfos is rebuilt each pass, and this same list object is handed to
                // OnHardwareUpdate.
                hardInfos.Clear();
                uncheckedList.Clear();

                foreach (HandWare_Stat item in AS203_HandWare)
                {
                    // Only boards whose upper-cased name appears in watchHardwareList are counted
                    // or reported, so entries in that list must be upper case.
                    string hardwareName = Info.GetName(item).ToUpper();
                    if (!watchHardwareList.Contains(hardwareName))
                    {
                        continue;
                    }

                    if (item.TD.m_Online != 0)
                        onlineCount += 1;

                    if (item.TD.m_Auto_Check)
                        salfCount += 1;

                  

                    // The cooler board is described from its m_Au_Data[1] slot instead of
                    // Info.FromHardware, and its self-check state is not logged; the version is
                    // divided by 100, e.g. 123 becomes "1.23".
                    if ("AUCOOLER_1".Equals(hardwareName))
                    {
                        var info = new Info();
                        info.Name = "AUCOOLER1";
                        info.IsOnline = item.TD.m_Online == 1;
                        info.Version = (item.TD.m_Au_Data[1].AuCoolerBver / 100.0).ToString() ?? "";
                        info.Date = (item.TD.m_Au_Data[1].AuCoolerBdate).ToString() ?? "";
                        hardInfos.Add(info);
                    }
                    else
                    {
                        Info info = Info.FromHardware(item);

                        hardInfos.Add(info);
                        if (!info.SelfChecked)
                        {
                            // Boards still self-checking are logged only while boot has neither
                            // started nor finished.
                            if (!isBooting && hardwareBooted == false)
                            {
                                uncheckedList.Add(info.Name?.ToUpper());
                                Debug.Log(info.Name + " 心跳-自检中...", true);
                            }
                        }
                    }

                }

                if (hardInfos != null && hardInfos.Count > 0)
                {
                    // The listener runs on the thread pool so a slow OnHardwareUpdate does not
                    // delay the next pass; the counts are captured for this pass.
                    Task.Run(() =>
                    {
                        notify?.OnHardwareUpdate(hardInfos, onlineCount, salfCount);
                    });
                }

                if (!isBooting && hardwareBooted == false)
                {
                    // Boot condition: at least one watched board online and every online one
                    // self-checked, e.g. 5 online and 5 checked; the 3 s wait comes before the
                    // notice and the asynchronous BootHardware call.
                    if (onlineCount > 0 && salfCount == onlineCount)
                    {
                        Thread.Sleep(3000);
                        TriggerNotify(Notify.CODE_HARDWARE_SELF_CHECK_COMPLETE, "硬件自检完成");
                        Debug.Log($"开始初始化 {salfCount} {onlineCount}", true);
                        Task.Run(() =>
                        {
                            Bridge.Instance.BootHardware(false);
                        });

                    }
                    else if (onlineCount > 0 && salfCount > 0 && salfCount != onlineCount)
                    {
                        // Partial self-check, e.g. 5 online and 3 checked, advances the counter;
                        // with no board checked nothing happens and the counter stays put.
                        selfLoopTimeoutCount += 1;
                        Debug.Log("自检中..." + selfLoopTimeoutCount, true);
                        if (selfLoopTimeoutCount >= 6)
                        {
                            Debug.Log($"自检等待超时，尝试初始化 自检成功设备数:{salfCount} 设备在线数:{onlineCount}", true);
                            Task.Run(() =>
                            {
                                Bridge.Instance.BootHardware(false);
                            });

                        }
                    }
                }
            }

            // Cleared on every loop exit, so stopHeartbeat finds no thread afterwards.
            heartbeatThread = null;
        }




        /// <summary>
        /// 运行硬件操作
        /// </summary>
        /// <param name="func">操作函数</param>
        /// <param name="hardwareType">硬件类型</param>
        /// <param name="actionName">操作名称</param>
        /// <param name="isLog">是否记录日志</param>
        /// <param name="reportError">是否报告错误</param>
        /// <param name="retryCount">重试次数</param>
        /// <returns>操作结果</returns>
        private int Run(Func<int> func, HardwareType hardwareType, string actionName = null, bool isLog = true, bool reportError = true, int retryCount = 1)
        {
            // Forwards all arguments unchanged; the generic body does not use T.
            return Run<int>(func, hardwareType, actionName, isLog, reportError, retryCount);
        }

        private int Run<T>(Func<int> func, HardwareType hardwareType, string actionName = null, bool isLog = true, bool reportError = true, int retryCount = 1)
        {
            retryCount = 1;
           
            // Refuses with -65535 when the USB link reads as broken or isConnected is false, which
            // the heartbeat clears when it exits.
            if (isUSBBroke() || !isConnected)
            {
                Debug.Log("USB Broke", true);
                return -65535;
            }

            // Lock is held only for a 50 ms pause, so concurrent callers are spaced one after
            // another, while the device call itself runs outside the lock.
            lock (Lock)
            {
                try
                {
                    Thread.Sleep(50);
                }
                catch (Exception)
                {
                }
            }

            try
            {
                // currentHardwareType records the board of the latest call; heartbeatAt is stamped
                // at the start and end of each call.
                currentHardwareType = hardwareType;
                heartbeatAt = Debug.GetCurTimestamps();

                string message = "[" + actionName + "] 开始执行";
                if (isLog)
                {
                    Debug.Log(message, true);
                }


                long start = Debug.GetCurTimestamps();
                int result = -1;

                for (int i = 0; i < retryCount; i++)
                {
                    // The loop stops at the first non-negative result; otherwise the last negative
                    // value is kept as result.
                    result = func();
                    if (result >= 0)
                    {
                        break;
                    }

                    Debug.Log($"retry {i + 1}/{retryCount}", true);
                    Thread.Sleep(200);
                }

                // Negative results reach handleError only when reportError is true; an exception
                // from func skips it and returns -100 from the catch.
                if (result < 0 && reportError)
                {
                    handleError(hardwareType, result);
                }

                long elapse = Debug.GetCurTimestamps() - start;

                if (isLog)
                {
                    Debug.Log($"[{actionName}] 返回 {result} 耗时 {elapse} 毫秒", true);
                }

                // Listeners receive the start message, not the result line, as CODE_RUN_LOG.
                TriggerNotify(Notify.CODE_RUN_LOG, message);

                heartbeatAt = Debug.GetCurTimestamps();

                return result;
            }
            catch (Exception e)
            {
                Debug.Log("[" + actionName + "] 异常:" + e.Message, true);
                return -100;
            }
        }



        /// <summary>
        /// 触发通知回调
        /// </summary>
        /// <param name="code">通知代码</param>
        /// <param name="message">通知消息</param>
        /// <param name="data">通知数据</param>
        public void TriggerNotify(int code, string message, object data = null)
        {
            // Code 6 is still delivered to the listener but not written to the log.
            if (code != 6)
            {
                Debug.Log($"触发通知 Code:{code} Message:{message}", true);
            }

            if (notify == null)
                return;

            // Delivered on the thread pool, so TriggerNotify does not wait for the listener, two
            // notifications may arrive out of order, and listener exceptions stay inside the task.
            Task.Run(() =>
            {
                notify?.OnNotify(new Notify(code, message, data));
            });
        }




        /// <summary>
        /// 获取硬件ID
        /// </summary>
        /// <param name="type">硬件类型</param>
        /// <returns>硬件ID</returns>
        public static int GetHardwareId(HardwareType type)
        {
            // Each case looks a board up by its library name, several with suffixes (FZB maps to
            // "FZB1", SMB to "SM1"); types with no case, such as AUCOOLER2, fall through to -999.
            switch (type)
            {
                case HardwareType.X:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("X1");
                case HardwareType.X2:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("X2");
                case HardwareType.Y1:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("Y1");
                case HardwareType.Y2:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("Y2");
                case HardwareType.Z1:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("Z1");
                case HardwareType.Z2Qy:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("Z2Qy1");
                case HardwareType.Z2:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("Z2");
                case HardwareType.Z3:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("Z3");
                case HardwareType.Z4:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("Z4");
                case HardwareType.YYQ1:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("YYQ1");
                case HardwareType.YYQ2QY1:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("YYQ2Qy1");
                case HardwareType.YYQ2:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("YYQ2");
                case HardwareType.YYQ3:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("YYQ3");
                case HardwareType.FZB:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("FZB1");
                case HardwareType.WKB:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("WKB1");
                case HardwareType.HSB:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("HSB1");
                case HardwareType.SMB:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("SM1");
                case HardwareType.HYB:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("HYB1");
                case HardwareType.JJB:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("JJB1");
                case HardwareType.AUCOOLER:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("AUCOOLER_1");
                case HardwareType.PCR:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("JYKZB1");
                case HardwareType.ZSB1:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("ZSB1");
                case HardwareType.FLUO1:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("FLUO1000_1");
                case HardwareType.SHAKER2030L_1:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("SHAKER2030L_1");
                case HardwareType.SHAKER2030TL_1:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("SHAKER2030TL_1");
                case HardwareType.PCRAIOMAC1:
                    return AS203_Main_Module_Funtion.FindHandWare_m_idx("PCRAIOMAC1");

            }
            return -999;

        }

        private void handleError(HardwareType hardwareType, int result)
        {
            // shouldReport suppresses the notification when reporting is off, the USB link is
            // broken, or the FZB board reads an emergency stop.
            if (!Instance.shouldReport())
            {
                Debug.Log("不报警", true);
                return;
            }

            ErrorInfo errorInfo = new ErrorInfo();
            errorInfo.Hardware = hardwareType.ToString() ?? "";
            errorInfo.ErrorCode = result;
            errorInfo.HardErrorCode = 0;

            if (hardwareType == HardwareType.FZB)
            {
                // For the FZB board getError is called before the error number is read.
                Instance.getError(HardwareType.FZB);
            }

            // The board's own error number replaces the 0 default only when the lookup returns a
            // positive index.
            if (Bridge.GetHardwareId(hardwareType) > 0)
            {
                errorInfo.HardErrorCode = AS203_HandWare[Bridge.GetHardwareId(hardwareType)].TD.m_ERROR_Nub;
            }
            // ErrorcodeParser.ParseError receives the filled ErrorInfo before it is sent as the
            // CODE_HARDWARE_ERROR_NOTIFY payload.
            ErrorcodeParser.ParseError(errorInfo);

        

            TriggerNotify(Notify.CODE_HARDWARE_ERROR_NOTIFY, string.Format("硬件{0}异常, Code:", hardwareType) + errorInfo.HardErrorCode, errorInfo);
        }

        private AS203_SYS_.HardwareErrorInfo parseHardErrorInfoByErrorCode(ulong code)
        {
            // Known codes come from ErrorCodeToHardwareErrorInfo; any other code gets a new "未定义"
            // entry at WARN level, which is not stored back in the table.
            if (AS203_SYS_.ErrorCodeToHardwareErrorInfo.ContainsKey(code))
                return AS203_SYS_.ErrorCodeToHardwareErrorInfo[code];

            return new AS203_SYS_.HardwareErrorInfo(code, "未定义", AS203_SYS_.ErrorLevel.WARN);
        }

        private static bool isUSBBroke()
        {
            // Only return values 0 and 2 count as a broken link; any other value is treated as
            // connected.
            int ret = AS203_SYS_.GET_DLL_USB_LINK_ON();
            return ret == 2 || ret == 0;
        }

        private bool shouldReport()
        {
            if (!doReport)
            {
                return false;
            }
            else if (isUSBBroke())
            {
                return false;
            }
            else
            {
                int fzbIndex = GetHardwareId(HardwareType.FZB);
                // A stop value of 0 is the reading the heartbeat reports as "机器急停中", so errors
                // raised during an emergency stop are not reported.
                if (AS203_HandWare[fzbIndex].TD.m_FZB_Data.m_FZB_SOS_Stop_Stat == 0)
                {
                    return false;
                }
                return true;
            }
        }

        public uint GetAucoolerTypeId(uint subIdx)
        {
            // subIdx is used directly as an index into m_Au_Data; Upgrade passes 1 for AUCOOLER
            // and 2 for AUCOOLER2.
            return AS203_HandWare[GetHardwareId(HardwareType.AUCOOLER)].TD.m_Au_Data[(int)subIdx].AuCoolerBnub;
        }

        /// <summary>单例锁对象</summary>
        private static object Lock = new object();
        private static float zMoveSpeedRate = 1.2f;
        private static int minMoveSpeed = 200;

        /// <summary>
        /// Shared static reading for all callers, starting with lid, module and fan temperatures at
        /// 0.
        /// </summary>
        public static PcrTemperature PCRTemperature = new PcrTemperature { LidTemperature = 0, ModuleTemperature = 0, FanTemperature = 0 };

        /// <summary>
        /// 内部类用于实现单例模式
        /// </summary>
        private class Nested
        {
            /// <summary>
            /// The runtime initializes this static field once, so the single Bridge is created
            /// without explicit locking.
            /// </summary>
            internal static readonly Bridge instance = new Bridge();
        }

        /// <summary>
        /// 私有构造函数，防止外部实例化
        /// </summary>
        private Bridge()
        {
        }
    }

}
