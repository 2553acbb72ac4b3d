using AS.Model;
using AS.Run.Exceptions;
using System.Threading;

namespace AS.Run
{
    /// <summary>
    /// 暂停步骤：程序暂停，等待继续运行
    /// </summary>
    public class PauseRun : BaseRun
    {
        public PauseRun(RunManager runManager, Step step) : base(runManager, step)
        {
        }

        public override void Run()
        {
            if (runManager.FastSimulate)
            {
                AddRunTime(step.StepRunTime);
                return;
            }
            runManager.Pause();
            runManager.TriggerNotify(new RunNotify(RunNotify.CODE_RUN_PAUSE, "程序暂停", "[" + step.Id + "," + step.Order + "]"));
            while (runManager.IsPaused && !runManager.skipStepIds.Contains(step.Id))
            {
                if (runManager.IsStop)
                    throw new StopRunException();
                Thread.Sleep(100);
            }
            // 跳过暂停步骤即继续运行
            if (runManager.IsPaused)
                runManager.GoOn();
        }
    }
}
