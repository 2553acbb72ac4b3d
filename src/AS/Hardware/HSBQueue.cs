/*
 * Runs queued HSB parameter sets one at a time on a background loop, which the static constructor
 * starts the first time any member of HSBQueue is used. Run only appends to the shared queue. Once
 * a second the loop sends the head entry's parameters, starts the board, and then watches the
 * board's run state until it drops back to zero, when it reports completion and moves on to the
 * next entry. Stop clears the queue and stops the board, while Pause and Recall pass straight
 * through to the bridge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AS.Hardware.Model;

namespace AS.Hardware
{
    public class HSBQueue
    {
        private static List<HSBParams> paramsQueue = new List<HSBParams>();

        /// <summary>
        /// This is the entry being run, kept so the completion notice can carry it.
        /// </summary>
        private static HSBParams currentParams = null;

        /// <summary>
        /// Set when an entry is picked up and cleared when completion is seen or sending fails;
        /// while it is true, no new entry is started.
        /// </summary>
        private static bool isRunning = false;

        private static byte lastHsbStat = 0;//0-idle, 1-running, 2-stoping, 3-recalling

        static HSBQueue() {
            Task.Run(async () => {
                
                while (true)
                {
                    Thread.Sleep(1000);
                    if (isRunning)
                    {
                        byte hsbStat = Bridge.Instance.HSBGetState().RunLgStat;
                        
                        // Completion needs a nonzero state followed by zero, so a board that still
                        // reports zero on the first poll after starting is not treated as finished
                        // until it has been seen running.
                        if(lastHsbStat > 0 && hsbStat == 0)//全部运行完成
                        {
                            Bridge.Instance.TriggerNotify(Notify.CODE_HSB_RUN_COMPLETE, "核酸板运行完成", currentParams);
                            isRunning = false;
                        }
                        lastHsbStat = hsbStat;
                    }
                    else
                    {
                        if (paramsQueue.Count == 0)
                        {
                            continue;
                        }
                        isRunning = true;
                        try
                        {
                        
                            HSBParams nextParams = paramsQueue.First<HSBParams>();
                            currentParams = nextParams;

                            int n = 0;
                            bool isSucc = false;
                            // There are up to five send attempts with a 3000 ms wait after each
                            // failure, so a board that never accepts takes about 15 seconds before
                            // the failure notice.
                            while (n++ < 5)
                            {
                                ExecResult execResult = Bridge.Instance.HSBSendParams(
                                    nextParams.holePosition,
                                    nextParams.volumeHeight,
                                    nextParams.mixTime,
                                    nextParams.mixSpeed,
                                    nextParams.mixRange,
                                    nextParams.mixPosition,
                                    nextParams.xcSgementNumber,
                                    nextParams.xcSegmentTime,
                                    nextParams.xcLiquidTime,
                                    nextParams.cycleNumber,
                                    nextParams.xcSpeed,
                                    nextParams.xcPosition,
                                    nextParams.airingPosition,
                                    nextParams.airingTime
                                    );
                                if (execResult.IsSuccess())
                                {
                                    isSucc = true;
                                    break;
                                }
                                else
                                {
                                    Thread.Sleep(3000);
                                }
                            }
                            if (!isSucc)
                            {
                                Bridge.Instance.TriggerNotify(Notify.CODE_RUN_HSB_SEND_PARAMS_ERROR, "核酸板发送参数失败", nextParams);
                                // The throw lands in the catch below, which drops the whole queue
                                // and not just this entry.
                                throw new Exception("核酸板发送参数失败");
                            }

                            ExecResult ret2 = Bridge.Instance.HSBRun();
                            if (!ret2.IsSuccess())
                            {
                                Bridge.Instance.TriggerNotify(Notify.CODE_RUN_HSB_RUN_ERROR, "核酸板运行失败", nextParams);
                                throw new Exception("核酸板运行失败");
                            }
                            // The entry stays at the head until the board starts; removing it here
                            // lets the next entry be taken once this run completes.
                            paramsQueue.RemoveAt(0);
                        }catch(Exception)
                        {
                            paramsQueue.Clear();
                            isRunning = false;
                        }
                    }
                }
            });
        }

        public static void Run(HSBParams hsbParams)
        {
            paramsQueue.Add(hsbParams);
        }

        public static ExecResult Stop()
        {
            // Clearing the queue first means the loop starts nothing new; isRunning is reset only
            // when the polled state reaches zero.
            paramsQueue.Clear();
            return Bridge.Instance.HSBStop(0);
        }
        public static ExecResult Pause()
        {
            return Bridge.Instance.HSBPause();
        }
        public static ExecResult Recall()
        {
            return Bridge.Instance.HSBRecall();
        }
    }
}
