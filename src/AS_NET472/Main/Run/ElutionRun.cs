using AS.Model;

namespace AS.Run
{
    public class ElutionRun : BaseRun
    {
        public ElutionRun(RunManager runManager, Step step) : base(runManager, step)
        {
        }

        public override void Run()
        {
            RunStepTime();
        }
    }
}
