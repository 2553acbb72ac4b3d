/*
 * Reads steps by protocol or by id and records a step's run time, throwing StepFatalErrorException
 * when a step id has no row.
 */
using AS.Model;
using AS.Run.Exceptions;
using AS.Service.Impl;
using AS.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AS.Service.Impl
{
    public class StepServiceImpl : BaseService, IStepService
    {



        /// <summary>
        /// 根据协议id 查询 step
        /// </summary>
        /// <returns></returns>
        public List<Step> GetSetpsByProtocolId(int protocolId)
        {
            var query = GetDB().Table<Step>().Where(tmpStep => tmpStep.ProtocolId == protocolId);
            // A protocol without steps gives an empty list, never null.
            if (query.Count() == 0)
            {
                return new List<Step>();
            }

            return query.ToList();
        }

        /// <summary>
        /// 根据stepId 查询 step
        /// </summary>
        /// <returns></returns>
        public Step GetStepByStepId(int stepId)
        {
            var query = GetDB().Table<Step>().Where(tmpStep => tmpStep.Id == stepId);
            if (query.Count() == 0)
            {
                // A missing step is treated as fatal instead of returning null.
                throw new StepFatalErrorException();
            }

            return query.First();
        }


        /// <summary>
        /// 更新 step runtime
        /// </summary>
        /// <param name="stepId"></param>
        /// <param name="stepRunTime"></param>
        public void UpdateStepRunTime(int stepId, int stepRunTime)
        {
            var query = GetDB().Table<Step>().Where(tmpStep => tmpStep.Id == stepId);
            // Same fatal error as GetStepByStepId when the id has no row.
            if (query.Count() == 0)
            {
                throw new StepFatalErrorException();
            }

            var step = query.First();
            step.UpdateAt = TimeUtil.GetUnixTime();
            // UpdateAt and StepRunTime are set on the loaded row, and then the whole row is
            // written back.
            step.StepRunTime = stepRunTime;
            GetDB().Update(step);
        }


    }




}
