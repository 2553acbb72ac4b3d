using AS.Model;

namespace AS.Run
{
    public class LysisRun : BaseRun
    {
        public LysisRun(RunManager runManager, Step step) : base(runManager, step)
        {
        }

        public override void Run()
        {
            RunStepTime();
        }
    }
}
