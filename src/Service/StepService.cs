/*
 * Declares step queries: a protocol's steps, one step by id, and recording a step's run time.
 */
using AS.Model;
using SQLite;
using System.Collections.Generic;

namespace AS.Service
{
    internal interface IStepService
    {
        List<Step> GetSetpsByProtocolId(int protocolId);

        Step GetStepByStepId(int stepId);

        void UpdateStepRunTime(int stepId, int stepRunTime);
    }
}
