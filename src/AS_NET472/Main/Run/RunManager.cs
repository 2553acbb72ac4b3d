/*
 * Runs a protocol's selected steps in order against the hardware bridge, or simulates them.
 * Constructing a normal instance first builds and synchronously runs a fast-simulated copy, and
 * that copy's per-step seconds feed the countdown task that Run starts next to a door-watch task.
 * Run hands each step to a runner object chosen by its type. RunCommand runs device calls,
 * honouring the pause and stop flags, retrying, and raising StopRunException or
 * StepFatalErrorException. Pause, GoOn and Stop only flip flags that these loops poll, so other
 * threads can call them while Run blocks.
 */
using AS.Hardware;
using AS.Model;
using AS.Run.Exceptions;
using AS.Run.Model;
using AS.Run.Utils;
using AS.Service;
using AS.Utils;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace AS.Run
{
    public class RunManager
    {

        public static double MaxVolume = 200;
        /// <summary>
        /// Seconds per executed step id. runStep seeds each id above 0 with 0, and a normal
        /// instance's countdown task reads the table its fast-simulated copy filled during the dry
        /// run.
        /// </summary>
        public Dictionary<int, int> stepIdToSeconds = new Dictionary<int, int>();



        /// <summary>
        /// Fast-simulated copy built by every instance not created with isCountTime. It stays null
        /// on the copy itself, which never starts the countdown task that reads it.
        /// </summary>
        public RunManager countTimeRunManager;
        //if Simulate,it would take steps seconds for each step
        public bool Simulate = false;
        /// <summary>
        /// Milliseconds that RunCommand sleeps per call when Simulate is on and FastSimulate is
        /// off; 0 means no delay.
        /// </summary>
        public int SimulateConsumeTime = 0;

        //if FastSimulate,just like countTimeRunManager
        public bool FastSimulate = false;

        private bool isStarted = false;
        private bool isPaused = false;
        private bool isStop = false;
        public bool IsChinese = false;

        /// <summary>
        /// Id of the step being run, 0 before the first step; the countdown task and RunLogDB read
        /// it while Run is working.
        /// </summary>
        public int currentRunStepId = 0;
        Step currentStep = null;
        /// <summary>
        /// Step ids whose WashRun wait ends at the next one-second tick.
        /// </summary>
        public List<int> skipStepIds = new List<int>();

        public bool IsStarted
        {
            get { return isStarted; }
        }

        public bool IsPaused
        {
            get;set;
        }

        public bool IsStop
        {
            get { return isStop; }
        }

        private bool debug = false;

        public bool Debug
        {
            get { return debug; }
        }

        private Protocol protocol;

        public Protocol Protocol
        {
            get
            {
                return protocol;
            }
        }

        public List<Step> steps;
        private List<int> runStepIds;
        public AS.Model.Run protocolRun;
        public RunLog log;

        public double Volume = 0;
        public double BlowVolume = 0;
        public bool hasAirGap = false;
        public bool isWaiting = false;


        private int startStepId;
        private string sampleInfo;
        private int sampleNumber;

        public float sampleVolume = 0;

        public int HepaFilterState = 2;
        public float ZSafeHeight = 0;

        public bool HasBlow()
        {
            return BlowVolume > 0;
        }

        /// <summary>
        /// The countdown copy is built and run to completion here, before this instance loads its
        /// own protocol, so construction blocks for the whole dry run. The copy loads the same
        /// protocol and steps itself. Sorting by Order fixes the sequence that Run follows.
        /// </summary>
        public RunManager(int protocolId, int startStepId, List<int> runStepIds, int sampleNumber = -1, string sampleInfo = "[]", bool isCountTime=false)
        {
	        this.sampleInfo = sampleInfo;
	        this.sampleNumber = sampleNumber;
	        this.runStepIds = runStepIds;
	        this.startStepId = startStepId;
            if (!isCountTime)
            {
                countTimeRunManager = new RunManager(protocolId, startStepId, runStepIds, sampleNumber, sampleInfo,true);
                countTimeRunManager.Simulate = countTimeRunManager.FastSimulate = true;
                countTimeRunManager.Run();
            }
            IsChinese = App.ServiceProvider.GetService<ISettingService>().IsChinese();
            protocol = App.ServiceProvider.GetService<IProtocolService>().GetProtocolById(protocolId, true);
            Log("程序初始化完成，程序名称:" + protocol.Name);
            steps = App.ServiceProvider.GetService<IStepService>().GetSetpsByProtocolId(protocolId);
            steps= steps.OrderBy(tmpStep => tmpStep.Order).ToList();
        }

        /// <summary>
        /// Blocking entry point that works once per instance: isStarted is never cleared, so a
        /// second call returns at once.
        /// </summary>
        public void Run(User user = null)
        {
            if (isStarted)
            {
                return;
            }
            if (Bridge.Instance.isConnected)
            {
                Bridge.Instance.LightStatus(Bridge.LightColor.Green);
            }

            BaseRun.Init();
            // Step id 0 is the countdown's initial 15-second slot, covering the warm-up sleep
            // below.
            currentRunStepId = 0;
            //check filter door
            if (!Simulate)
            {
                // Door watch polls every 500 ms until the run stops or the bridge disconnects. A
                // door reading of 1 while not paused pauses the run and sends the door-open
                // notification; resuming is left to GoOn.
                Task.Run(() =>
                {
                    while (!isStop && Bridge.Instance.isConnected)
                    {
                        Thread.Sleep(500);
                        if (!IsPaused && Bridge.Instance.FzbDoorStat() == 1)
                        {
                            Pause();
                            TriggerNotify(new RunNotify(RunNotify.CODE_RUN_DOOR_OPEN, "",null));
                        }
                    }
                });
            }

            if (!Simulate || !FastSimulate)
            {
                Task.Run(() =>
                {
	                while (!IsStop)
	                {
		                int sv1 = 400;
		                int sv2 = 400;
		                int sv3 = 400;
		                int sv4 = 900;
		                int sv5 = 900;
		                int sv6 = 900;
		                        
		                Dictionary<string, object> horizontal = new Dictionary<string, object>()
		                {
			                { "sv1", sv1/10.0f },
			                { "sv2", sv2/10.0f },
			                { "sv3", sv3/10.0f }
		                };

		                Dictionary<string, object> vertical = new Dictionary<string, object>()
		                {
			                { "sv1", sv4/10.0f },
			                { "sv2", sv5/10.0f },
			                { "sv3", sv6/10.0f }
		                };
		                
		                Random rand = new Random();

						        
		                if (rand.Next(0,2)==0)
		                {
			                sv1 += rand.Next(0, 10);
		                }
		                else
		                {
			                sv1 -= rand.Next(0, 10);
		                }
		                
		                if (rand.Next(0,2)==0)
		                {
			                sv2 += rand.Next(0, 10);
		                }
		                else
		                {
			                sv2 -= rand.Next(0, 10);
		                }
		                
		                if (rand.Next(0,2)==0)
		                {
			                sv3 += rand.Next(0, 10);
		                }
		                else
		                {
			                sv3 -= rand.Next(0, 10);
		                }
		                horizontal = new Dictionary<string, object>()
		                {
			                { "position", "T1" },
			                { "sv1", sv1/10.0f },
			                { "sv2", sv2/10.0f },
			                { "sv3", sv3/10.0f }
		                };

		                        
		                if (rand.Next(0,2)==0)
		                {
			                sv4 += rand.Next(0, 10);
		                }
		                else
		                {
			                sv4 -= rand.Next(0, 10);
		                }
		                
		                if (rand.Next(0,2)==0)
		                {
			                sv5 += rand.Next(0, 10);
		                }
		                else
		                {
			                sv5 -= rand.Next(0, 10);
		                }
		                
		                if (rand.Next(0,2)==0)
		                {
			                sv6 += rand.Next(0, 10);
		                }
		                else
		                {
			                sv6 -= rand.Next(0, 10);
		                }
		                        
		                vertical= new Dictionary<string, object>()
		                {
			                { "position", "TA" },
			                { "sv1", sv4/10.0f },
			                { "sv2", sv5/10.0f },
			                { "sv3", sv6/10.0f }
		                };
		                        
	                    List<Dictionary<string, object>> datas = new List<Dictionary<string, object>>();
	                    datas.Add(horizontal);
	                    datas.Add(vertical);
	                    Thread.Sleep(2000);
	                }
	            });
            }
            if (!Simulate || !FastSimulate)
            {

                // Countdown task, skipped on the fast-simulated copy. It turns the copy's per-step
                // seconds into cumulative finish times in the dictionary's enumeration order:
                // entry 0 is 15 for the warm-up, and two steps of 60 and 30 s get entries 75 and
                // 105 with totalTime 105.
                Task.Run(() =>
                {
                    Dictionary<int, int> countdownStepIdToSeconds = countTimeRunManager.stepIdToSeconds;
                    int totalTime = 15 + 0;
                    int remainingTime = 0;
                    double maxProgress = 0;
                    double progress = 0;
                    Dictionary<int, int> lineStepIdsToSeconds = new Dictionary<int, int>();
                    lineStepIdsToSeconds.Add(0, 15);
                    int lastStepId = 0;
                    foreach (int stepId in countdownStepIdToSeconds.Keys)
                    {
                        totalTime = totalTime + countdownStepIdToSeconds[stepId];
                        lineStepIdsToSeconds[stepId] = totalTime;
                    }

                    while (!IsStop)
                    {
                        if (!IsPaused)
                        {
                            // remainingTime actually holds elapsed seconds. On a step change it
                            // jumps to the finish time of the previous slot; otherwise it grows by
                            // 1 per unpaused second. Time then derives the real remainder as total
                            // minus elapsed.
                            if (currentRunStepId != lastStepId)
                            {
                                remainingTime = lineStepIdsToSeconds[lastStepId];
                                lastStepId = currentRunStepId;
                            }
                            else
                            {
                                remainingTime = remainingTime + 1;
                            }
                            // Example: 30 of 105 seconds gives 28.57. maxProgress stops the
                            // reported percentage from moving backwards when elapsed is pulled
                            // back below.
                            progress = Math.Round(remainingTime * 100.0 / totalTime, 2);
                            if (maxProgress < progress)
                            {
                                maxProgress = progress;
                            }
                            MessageUtil.SendMessage(new RunNotify(RunNotify.CODE_RUN_TIME,"",new Time(remainingTime,totalTime, maxProgress)));
                        }
                        Thread.Sleep(1000);
                        // Once elapsed passes the current step's finish time it drops by 10 s, so
                        // it stays near that boundary while the step overruns its estimate.
                        if (remainingTime > lineStepIdsToSeconds[currentRunStepId])
                        {
                            remainingTime -= 10;
                        }
                    }
                    // After the stop, a last notification reports zero remaining and 100 percent.
                    MessageUtil.SendMessage(new RunNotify(RunNotify.CODE_RUN_TIME, "", new Time(totalTime, totalTime, 100)));
                });
            }

            isStarted = true;
            isPaused = false;
            isStop = false;
            hasAirGap = false;
            try
            {
                // The fast-simulated copy creates no run record, which also makes RunLogDB and the
                // step log entries no-ops for it.
                if (!FastSimulate)
                {
                    protocolRun = App.ServiceProvider.GetService<IRunService>().Create(protocol.Id, user,startStepId,runStepIds,sampleNumber,sampleInfo);
                    Log("运行记录" + protocolRun.Id + "创建成功");
                }
                RunLogDB("Initial......", "初始化......");
                // A 15000 ms warm-up sleep through PauseRun with no step, matching the 15 s slot
                // the countdown reserves for step id 0.
                new PauseRun(this, null).DoSleep(15000);
                // Only steps whose ids are in runStepIds run, in Order sequence; startStepId only
                // goes to the run record.
                for (int i = 0; i < steps.Count; i++)
                {
                    if (runStepIds.Contains(steps[i].Id))
                    {
                        runStep(steps[i]);
                    }
                }
                // A failure while reporting completion on the normal path does not escape Run.
                try
                {
                    DoComplete();
                }
                catch (Exception)
                {
                }
            }
            catch (StopRunException)
            {
                // A manual stop still counts as completion: the flags are cleared and completion
                // is notified, then finally sets isStop again so the background loops end.
                isStop = false;
                isPaused = false;
                DoComplete();
            }
            catch(StepFatalErrorException)
            {
                // A fatal step error sends no completion notification. On hardware it only turns
                // the light red; RunCommand has already sent the fatal notice.
                if (!Simulate)
                {
                    if (Bridge.Instance.isConnected)
                    {
                        Bridge.Instance.LightStatus(Bridge.LightColor.Red);
                    }
                }
            }
            finally
            {
                // Runs on every exit path: it closes the run record if one exists and sets isStop,
                // which ends the door and countdown loops.
                if (protocolRun!=null)
                {
                    App.ServiceProvider.GetService<IRunService>().FinishedRun(protocolRun.Id);
                }
                isStop = true;
                RunLogDB("Finished", "运行结束");
            }
        }

        /// <summary>
        /// Only sets IsPaused. RunCommand and WashRun poll it, so the pause takes effect at the
        /// next device command or wait tick and does not interrupt one in progress.
        /// </summary>
        public void Pause()
        {
            Log("暂停程序");
            IsPaused = true;
            if (!Simulate)
            {
                if (Bridge.Instance.isConnected)
                {
                    Bridge.Instance.LightStatus(Bridge.LightColor.Blue);
                }
            }
        }

        public void GoOn()
        {
            Log("继续运行");
            IsPaused = false;
            if (!Simulate)
            {
                if (Bridge.Instance.isConnected)
                {
                    Bridge.Instance.LightStatus(Bridge.LightColor.Green);
                }
            }
        }

        /// <summary>
        /// Only raises the flag. The next RunCommand then throws StopRunException and WashRun waits
        /// end, and Run turns the exception into a normal completion.
        /// </summary>
        public void Stop()
        {
            Log("停止运行");
            isStop = true;
        }

        /// <summary>
        /// Completion data carries the run record id when a record exists.
        /// </summary>
        private void DoComplete()
        {
            Log("运行结束");
            if (protocolRun == null)
            {
                TriggerNotify(new RunNotify(RunNotify.CODE_RUN_COMPLETE, "运行结束"));
            }
            else TriggerNotify(new RunNotify(RunNotify.CODE_RUN_COMPLETE, "运行结束", protocolRun.Id));
        }

        /// <summary>
        /// Runs one step. It records the step as current for the countdown and the logs, picks the
        /// runner by testing the type checks in the order below, and wraps the run with start and
        /// complete notifications and a step log entry. Afterwards it persists a changed
        /// StepRunTime.
        /// </summary>
        private void runStep(Step step)
        {
            currentStep = step;
            currentRunStepId = step.Id;
            if (currentRunStepId > 0 )
            {
                stepIdToSeconds[currentRunStepId] = 0;
            }
            BaseRun run = null;
            if (step.IsIncubator())
            {
                run = new IncubatorRun(this, step);
            } else if (step.IsTransfer())
            {
                run = new TransferRun(this, step);
            }
            else if (step.IsLysis())
            {
                run = new LysisRun(this, step);
            }
            else if (step.IsBind())
            {
                run = new BindRun(this, step);
            }
            else if (step.IsElution())
            {
                run = new ElutionRun(this, step);
            }
            else if (step.IsWash())
            {
                run = new WashRun(this, step);
            }
            else if (step.IsDiscard())
            {
                run = new DiscardRun(this, step);
            }
            else if (step.IsPause())
            {
                run = new PauseRun(this, step);
            }
            else if (step.IsCustom())
            {
                run = new CustomRun(this, step);
            }
            else if (step.IsUnloadLabware())
            {
                run = new UnloadLabwareRun(this, step);
            }
            else
            {
                // Unsupported types are logged and skipped with no start or complete notification,
                // though stepIdToSeconds already holds their id.
                Log("命令Id: " + step.Id + " Type: " + step.Type + " 不支持");
                return;
            }
            // Step log entries exist only with a run record, so log stays null on the
            // fast-simulated copy.
            if (protocolRun != null)
            {
                string eng_type = Step.TYPE_DICT_EN[step.Type];
                string tmpType = Step.TYPE_DICT[step.Type];
                log = App.ServiceProvider.GetService<IRunLogService>().Create(protocolRun.Id, step.Id, eng_type, tmpType, 1);
            }
            try
            {
                TriggerNotify(new RunNotify(RunNotify.CODE_RUN_COMMAND_START, "步骤[" + step.Type + "]开始执行", "[" + step.Id + "," + step.Order + "]"));
                run.Run();
                if (log != null)
                {
                    App.ServiceProvider.GetService<IRunLogService>().Complete(log.Id);
                }
            }
            catch (Exception e)
            {
                if (log != null)
                {
                    // Only a manual stop is marked on the step log. Every exception is rethrown so
                    // Run decides the outcome.
                    if (e is StopRunException)
                    {
                        App.ServiceProvider.GetService<IRunLogService>().Error(log.Id, "0", "Stop by hand");
                    }
                }
                throw e;
            }
            finally
            {
                // On real runs, StepRunTime is written back whenever it differs from the stored
                // value, even after the step threw.
                if (!Simulate && !FastSimulate && step.StepRunTime != App.ServiceProvider.GetService<IStepService>().GetStepByStepId(step.Id).StepRunTime)
                {
                    App.ServiceProvider.GetService<IStepService>().UpdateStepRunTime(step.Id, step.StepRunTime);
                }
            }
	        // Reached only when the step finished without an exception.
	        TriggerNotify(new RunNotify(RunNotify.CODE_RUN_COMMAND_COMPLETE, "步骤[" + step.Type + "]执行完成", "[" + step.Id + "," + step.Order + "]"));
        }

    
        /// <summary>
        /// Runs one device command with pause, stop and retry handling; any non-negative reply
        /// counts as success. Example with tryCount 3: replies -1, -1 and -1 use up the first
        /// round, fixAction runs once, and a reply of 5 on the next try is returned, so func runs
        /// at most 6 times. With tryCount 0, func never runs and the fatal notice carries 0.
        /// </summary>
        public int RunCommand(Func<int> func,int tryCount=3,bool canPause=true, Action fixAction = null)
        {
            int oldTryCount = tryCount;
            // canPause false lets a command run during a pause; otherwise the wait polls once a
            // second.
            while (!isStop && IsPaused && canPause)
            {
                Log("暂停中...");
                Thread.Sleep(1000);
            }
            if (isStop)
            {
                throw new StopRunException();
            }
            // Simulated commands never invoke func and return the fixed 65535.
            if (Simulate)
            {
                if (!FastSimulate) { if (SimulateConsumeTime > 0)
                    {
                        Thread.Sleep(SimulateConsumeTime);
                    }
                }
                return 65535;
            }

            int replyCode = 0;
            while (tryCount-- > 0)
            {
                replyCode = func.Invoke();
                if (replyCode >= 0)
                {
                    return replyCode;
                }
                Thread.Sleep(200);
            }
            if (fixAction !=null)
            {
                fixAction.Invoke();
                replyCode = 0;
                tryCount = oldTryCount;
                while (tryCount-- > 0)
                {
                    replyCode = func.Invoke();
                    if (replyCode >= 0)
                    {
                        return replyCode;
                    }
                    Thread.Sleep(200);
                }
            }
            // The fatal notice carries the bridge's current hardware type and the last reply code;
            // the exception then aborts the step and Run.
            TriggerNotify(new RunNotify(RunNotify.CODE_RUN_FATAL_ERROR, Bridge.Instance.currentHardwareType.ToString() ,replyCode));
            throw new StepFatalErrorException();
        }

        public void Log(string message)
        {
            // Simulated runs log only when Common.Debug is on, and the fast-simulated copy never
            // logs. For example, Simulate on, FastSimulate off and Debug on still prints.
            if (!Common.Debug && Simulate)
            {
                return;
            }
	        if (Simulate && FastSimulate)
	        {
		        return;
	        }
            Console.WriteLine(message);
            RunLogUtil.Log(message);
        }
        
        
	    
	    public void TriggerNotify(RunNotify runNotify)
        {
	        // The fast-simulated copy sends nothing to the bridge, so listeners never see the dry
	        // run made in the constructor.
	        if (Simulate && FastSimulate) return;
            Log("触发程序运行通知：" + runNotify.ToString());
            Bridge.Instance.TriggerNotify(runNotify.Code, runNotify.Message, runNotify.Data);
        }

        public void EnableDebug()
        {
            Log("开启调试模式");
            debug = true;
        }

        public void DisableDebug()
        {
            Log("关闭调试模式");
            debug = false;
        }
        
        /// <summary>
        /// Adds a run-level log row tagged with the current step id, which is 0 before any step. It
        /// is skipped on the fast-simulated copy, when there is no run record, or when both texts
        /// are empty.
        /// </summary>
        public void RunLogDB(string desc,string descZh)
        {
	        if (Simulate && FastSimulate) return;
	        if (protocolRun == null) return;
	        if (string.IsNullOrEmpty(desc)&&string.IsNullOrEmpty(descZh))
	        {
		        return;
	        }
	        App.ServiceProvider.GetService<IRunLogService>().Create(protocolRun.Id, currentRunStepId, desc, descZh, 2);
        }

    }

}
