/*
 * Runs an unload-labware step: fast simulation only adds the step's run time, while a normal run
 * waits it out in one-second ticks and ends early on stop or when the step's id is marked to skip.
 */
using AS.Run;

namespace AS.Run
{
    public class UnloadLabwareRun : BaseRun
    {
        public UnloadLabwareRun(RunManager runManager, AS.Model.Step step) : base(runManager, step)
        {
        }

        public override void Run()
        {
            if (runManager.FastSimulate)
            {
                AddRunTime(step.StepRunTime);
            }
            else
            {
                int runTime = step.StepRunTime;
                while (!runManager.IsStop && !runManager.skipStepIds.Contains(step.Id))
                {
                    System.Threading.Thread.Sleep(1000);
                    // Paused seconds don't count, so a 5-second step paused for 3 seconds waits
                    // about 8.
                    if (!runManager.IsPaused)
                    {
                        runTime -= 1;
                    }

                    // A run time of zero or less still sleeps once before leaving.
                    if (runTime <= 0)
                    {
                        break;
                    }
                }
            }
        }
    }
}
