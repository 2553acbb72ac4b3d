/*
 * Declares run handling: lookup, creation from a protocol with chosen steps and samples,
 * finishing, searching, report deletion and report creation.
 */
using AS.Model;
using AS.Model.Biz;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace AS.Service
{
    using Run = AS.Model.Run;

    internal interface IRunService
    {
        Run GetById(int protocolRunId);

        Run Create(int protocolId, User creator, int startStepId, List<int> runStepIds, int sampleNumber, string sampleInfo);

        void FinishedRun(int protocolRunId);

        /// <summary>
        /// Unlike protocol search, the date bounds here are integers.
        /// </summary>
        List<Run> Search(User user, string protocolName, string creatorName, int startDate, int endingDate);

        /// <summary>
        /// Returns an int count for the deleted run reports.
        /// </summary>
        int DeleteRunReport(List<int> runIds);

        void CreateReport(Run protocolRun);
    }
}
