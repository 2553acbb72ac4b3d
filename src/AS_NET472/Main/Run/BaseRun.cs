using AS.Model;
using AS.Run.Exceptions;
using System.Threading;

namespace AS.Run
{
    /// <summary>
    /// 步骤运行的基类：按步骤的运行时间执行，暂停时不计时，停止时抛出 StopRunException，被跳过时立即结束；
    /// 计时模式（FastSimulate）下只把运行时间记到计时的 RunManager 上
    /// </summary>
    public abstract class BaseRun
    {
        protected RunManager runManager;

        protected Step step;

        /// <summary>
        /// 本次运行丢弃的吸头数
        /// </summary>
        protected static int tipCount = 0;

        public BaseRun(RunManager runManager, Step step)
        {
            this.runManager = runManager;
            this.step = step;
        }

        public abstract void Run();

        /// <summary>
        /// 每次运行开始时重置
        /// </summary>
        public static void Init()
        {
            tipCount = 0;
        }

        /// <summary>
        /// 计时：累加到该步骤的运行秒数
        /// </summary>
        protected void AddRunTime(int seconds)
        {
            runManager.stepIdToSeconds.TryGetValue(step.Id, out int total);
            runManager.stepIdToSeconds[step.Id] = total + seconds;
        }

        /// <summary>
        /// 执行该步骤的运行时间
        /// </summary>
        protected void RunStepTime()
        {
            if (runManager.FastSimulate)
            {
                AddRunTime(step.StepRunTime);
                return;
            }
            DoSleep(step.StepRunTime * 1000);
        }

        /// <summary>
        /// 等待，暂停时不计时；停止时抛出 StopRunException，步骤被跳过时立即返回
        /// </summary>
        public void DoSleep(int milliseconds)
        {
            if (runManager.FastSimulate)
                return;
            while (milliseconds > 0)
            {
                if (runManager.IsStop)
                    throw new StopRunException();
                if (step != null && runManager.skipStepIds.Contains(step.Id))
                    return;
                Thread.Sleep(100);
                if (!runManager.IsPaused)
                    milliseconds -= 100;
            }
        }
    }
}
