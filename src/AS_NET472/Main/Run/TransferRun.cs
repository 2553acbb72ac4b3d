using AS.Model;
using AS.Service;
using Microsoft.Extensions.DependencyInjection;

namespace AS.Run
{
    /// <summary>
    /// 移液：用一支吸头，用完丢弃，移液器使用次数加一
    /// </summary>
    public class TransferRun : BaseRun
    {
        public TransferRun(RunManager runManager, Step step) : base(runManager, step)
        {
        }

        public override void Run()
        {
            RunStepTime();
            if (runManager.FastSimulate)
                return;
            tipCount++;
            App.ServiceProvider.GetService<ISettingService>().IncrPipetterCount();
            runManager.TriggerNotify(new RunNotify(RunNotify.CODE_RUN_TIPS_DATA, "丢弃吸头", tipCount));
        }
    }
}
