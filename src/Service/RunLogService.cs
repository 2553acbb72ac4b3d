/*
 * Declares the run-log lifecycle: create an entry for a run step (status defaults to 1), then mark
 * it completed or errored by id, and list a run's entries.
 */
using AS.Model;
using SQLite;
using System.Collections.Generic;

namespace AS.Service
{
    internal interface IRunLogService
    {
        RunLog GetById(int logId);

        RunLog Create(int runId, int stepId, string descEn, string descZh, int status = 1);

        RunLog Error(int logId, string errorCode, string errorInfo);

        RunLog Complete(int logId);

        List<RunLog> All(int runId);
    }
}
