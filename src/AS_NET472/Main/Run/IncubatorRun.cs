using AS.Model;

namespace AS.Run
{
    public class IncubatorRun : BaseRun
    {
        public IncubatorRun(RunManager runManager, Step step) : base(runManager, step)
        {
        }

        public override void Run()
        {
            RunStepTime();
        }
    }
}
