using AS.Model;

namespace AS.Run
{
    public class DiscardRun : BaseRun
    {
        public DiscardRun(RunManager runManager, Step step) : base(runManager, step)
        {
        }

        public override void Run()
        {
            RunStepTime();
        }
    }
}
