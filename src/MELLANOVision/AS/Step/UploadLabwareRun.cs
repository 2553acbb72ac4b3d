using AS.Run;

namespace AS.Run
{
    public class UploadLabwareRun : BaseRun
    {
        public UploadLabwareRun(RunManager runManager, Model.Step step) : base(runManager, step)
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
                while (!runManager.IsStop)
                {
                    System.Threading.Thread.Sleep(1000);
                    if (!runManager.IsPaused)
                    {
                        runTime -= 1;
                    }

                    if (runTime <= 0)
                    {
                        break;
                    }
                }
            }
        }
    }
}
