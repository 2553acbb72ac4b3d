using AS.Model;

namespace AS.Run
{
    public class BindRun : BaseRun
    {
        public BindRun(RunManager runManager, Step step) : base(runManager, step)
        {
        }

        public override void Run()
        {
            RunStepTime();
        }
    }
}
