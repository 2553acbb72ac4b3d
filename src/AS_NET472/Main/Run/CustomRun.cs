using AS.Model;

namespace AS.Run
{
    public class CustomRun : BaseRun
    {
        public CustomRun(RunManager runManager, Step step) : base(runManager, step)
        {
        }

        public override void Run()
        {
            RunStepTime();
        }
    }
}
