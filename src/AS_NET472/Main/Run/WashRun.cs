/*
 * Step runner that waits StepRunTime seconds. On the fast-simulated copy it only adds that time
 * through AddRunTime. Otherwise it counts down once per unpaused second and returns normally,
 * without throwing, on a stop or when its id appears in skipStepIds.
 */
using AS.Model;
using AS.Run.Exceptions;
using System.Threading;

namespace AS.Run
{
    public class WashRun : BaseRun
    {
        public WashRun(RunManager runManager, Step step) : base(runManager, step)
        {

        }

        public override void Run()
        {
            if (runManager.FastSimulate)
            {
                AddRunTime(step.StepRunTime);
                return;
            }
            int time = step.StepRunTime;
            while (!runManager.IsStop && !runManager.skipStepIds.Contains(step.Id))
            {
                Thread.Sleep(1000);
                if (!runManager.IsPaused)
                {
                    time--;
                }
                // A StepRunTime of 0 or less still waits one second.
                if (time <= 0)
                {
                    return;
                }
            }
        }
    
    }
}
