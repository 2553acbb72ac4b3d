/*
 * Records the progress of run steps as RunLog rows. Create inserts a log for a run and a step.
 * Complete and Error reload a log by id, change its status and timestamp, and write it back. All
 * lists a run's logs in id order.
 */
using AS.Model;
using AS.Run.Exceptions;
using AS.Service.Impl;
using AS.Utils;
using System.Collections.Generic;
using System.Linq;

namespace AS.Service.Impl
{
    public class RunLogServiceImpl : BaseService, IRunLogService
    {
        /// <summary>
        /// 根据id查询
        /// </summary>
        /// <param name="logId"></param>
        /// <returns></returns>
        public RunLog GetById(int logId)
        {
            // First throws when no log has this id, so Complete and Error also throw for an
            // unknown id.
            return GetDB().Table<RunLog>().Where(log => log.Id == logId).First();
        }

        /// <summary>
        /// 完成
        /// </summary>
        /// <param name="logId"></param>
        /// <returns></returns>
        public RunLog Complete(int logId)
        {
            var log = GetById(logId);
            log.UpdateAt = TimeUtil.GetUnixTime();
            // Complete writes status 2, Error writes 3, and Create defaults to 1.
            log.Status = 2;

            GetDB().Update(log);
            return log;
        }

        /// <summary>
        /// 创建记录
        /// </summary>
        /// <param name="runId"></param>
        /// <param name="stepId"></param>
        /// <param name="descEn"></param>
        /// <param name="descZh"></param>
        /// <returns></returns>
        public RunLog Create(int runId, int stepId, string descEn, string descZh, int status = 1)
        {
            var log = new RunLog();
            log.RunId = runId;
            log.StepId = stepId;
            log.DescEn = descEn;
            log.DescZh = descZh;
            log.Status = status;
            // Both timestamps start equal; later status changes move only UpdateAt.
            log.CreateAt = log.UpdateAt = TimeUtil.GetUnixTime();

            GetDB().Insert(log);
            return log;
        }

        public RunLog Error(int logId, string errorCode, string errorInfo)
        {
            var tmpLog = GetById(logId);
            tmpLog.Status = 3;
            tmpLog.ErrorCode = errorCode;
            tmpLog.ErrorInfo = errorInfo;
            tmpLog.UpdateAt = TimeUtil.GetUnixTime();
            GetDB().Update(tmpLog);
            return tmpLog;
        }


        /// <summary>
        /// 获取全部日志
        /// </summary>
        /// <param name="runId"></param>
        /// <returns></returns>
        public List<RunLog> All(int runId)
        {
            // Logs come back in ascending id order; a run with no logs gives an empty list.
            return GetDB().Table<RunLog>().Where(runLog => runLog.RunId == runId).OrderBy(runLog => runLog.Id).ToList();
        }

    }
}
