/*
 * Stores and reads protocol runs. Create copies the protocol, the chosen step ids and the sample
 * data as JSON onto a new Run row, and FinishedRun stamps its finish time. The query methods
 * filter runs by the requesting user's role, by dates and by protocol name, partly in SQL and
 * partly in memory. CreateReport turns a stored run into a report Record through mockRecord, which
 * reads the protocol copy and each step's RunLog, then exports a PDF on a background task and
 * signals the outcome through the hardware bridge. GlobalData.PdfPath holds the latest report path
 * so the next call can delete that file.
 */
using AS.Model;
using AS.Report;
using AS.Report.Model;
using AS.Run.Exceptions;
using AS.Service.Impl;
using AS.Utils;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace AS.Service.Impl
{
    public class RunServiceImpl : BaseService, IRunService
    {

        /// <summary>
        /// 根据id 查询 执行任务
        /// </summary>
        /// <param name="protocolRunId"></param>
        /// <returns></returns>
        public Model.Run GetById(int protocolRunId)
        {
            // First throws when no run has this id; FinishedRun relies on this lookup.
            return GetDB().Table<Model.Run>().Where(protocolRun => protocolRun.Id == protocolRunId).First();
        }

        /// <summary>
        /// 创建执行记录
        /// </summary>
        /// <returns></returns>
        public Model.Run Create(int protocolId, User creator, int startStepId, List<int> runStepIds, int sampleNumber, string sampleInfo)
        {
            var run = new Model.Run();

            var protocolService = App.ServiceProvider.GetService<IProtocolService>();
            Protocol protocol = protocolService.GetProtocolById(protocolId, false);

            run.ProtocolId = protocol.Id;
            run.ProtocolName = protocol.Name;
            // mockRecord later reads the protocol, including its Steps and tube info, back from
            // this JSON rather than from the protocol tables.
            run.ProtocolInfo = JsonConvert.SerializeObject(protocol);
            run.CreatorId = creator.Id;
            run.CreatorName = creator.Username;
            run.StartStepId = startStepId;
            // Stored as a JSON array such as [3,5,8]; mockRecord turns it back into a list with
            // DataFormatUtil.ArrToList.
            run.RunStepIds = JsonConvert.SerializeObject(runStepIds);
            run.SampleNumber = sampleNumber;
            // sampleInfo is already a string, so serializing stores it as a JSON string literal:
            // the text abc is saved with surrounding double quotes.
            run.SampleInfo = JsonConvert.SerializeObject(sampleInfo);
            // Creation and update time start as the same Unix timestamp; FinishedTime keeps its
            // default until FinishedRun sets it.
            run.CreateAt = run.UpdateAt = TimeUtil.GetUnixTime();

            GetDB().Insert(run);
            return run;
        }

        /// <summary>
        /// Admins get every run and other users only the runs they created, newest id first, one
        /// 1-based page at a time: page 3 with size 20 skips 40 rows and takes the next 20.
        /// </summary>
        public List<Model.Run> getAllRecordByCreatorId(int creatorId, int page, int size)
        {
            var userService = App.ServiceProvider.GetService<IUserService>();
            User user = userService.GetById(creatorId);

            var query = GetDB().Table<Model.Run>();
            if (!(user.IsAdmin()))
            {
                query = query.Where(programRun => programRun.CreatorId == creatorId);
            }
            // An empty result returns early as a new list; the Count runs as its own query before
            // the paged one.
            if (query.Count() == 0)
            {
                return new List<Model.Run>();
            }

            return query.OrderByDescending(programRun => programRun.Id).Skip((page - 1) * size).Take(size).ToList();
        }


        /// <summary>
        /// 查询历史记录
        /// </summary>
        /// <returns></returns>
        public List<Model.Run> queryRecord(string startDate, string finishDate, string protocolName, string creatorName, int creatorId, int page = 1, int size = 20)
        {
            //用户判断
            var userService = App.ServiceProvider.GetService<IUserService>();
            // The user's admin flag decides which creator rows are visible.
            User user = userService.GetById(creatorId);

            // The SQL is built as text with ? placeholders, and their values go into args in the
            // same order the conditions are added.
            string sql = "select * from `run` ";
            List<string> conditions = new List<string>();
            List<object> args = new List<object>();

            if (user.IsAdmin())
            {
                // Admins see runs whose creator_id is greater than 1, so rows created by id 1 or
                // lower are left out.
                conditions.Add(" creator_id > 1 ");
            }
            else
            {
                // Non-admins see only their own runs; the id is an int and is written straight
                // into the SQL text.
                conditions.Add($" creator_id = {user.Id} ");
            }

            if (!string.IsNullOrEmpty(startDate))
            {
                conditions.Add(" created_at >= ? ");
                // The start bound is the Unix time that TimeUtil returns for the given date
                // string, compared against created_at.
                args.Add(TimeUtil.GetUnixTime(startDate));
            }

            if (!string.IsNullOrEmpty(finishDate))
            {
                conditions.Add(" created_at <= ? ");
                // Appending 23:59:59 moves the end bound to the last second of the given day, so
                // runs created on that day are included.
                args.Add(TimeUtil.GetUnixTime(finishDate + " 23:59:59"));
            }

            // The conditions are joined with and, and the trailing and joins the simulate filter
            // added next; for a non-admin with id 5 and a start date the text becomes select *
            // from run where creator_id = 5 and created_at >= ? and simulate = 0 order by id desc.
            if (conditions.Count > 0)
            {
                sql += " where " + string.Join(" and ", conditions);
                sql += " and ";
            }
            else
            {
                sql += " where ";
            }

            // Only rows whose simulate column is 0 are returned, newest id first.
            sql += " simulate = 0 order by `id` desc";

            // All matching rows are loaded, and the name filter and paging below then run in
            // memory.
            List<Model.Run> programRuns = GetDB().Query<Model.Run>(sql, args.ToArray());

            if (!string.IsNullOrEmpty(protocolName))
            {
                // Case-sensitive substring match on the stored protocol name.
                programRuns = programRuns.Where(programRun => programRun.ProtocolName.Contains(protocolName)).ToList();
            }

            //分页
            return programRuns.Skip((page - 1) * size).Take(size).ToList();
        }



        /// <summary>
        /// 运行结束
        /// </summary>
        /// <returns></returns>
        public void FinishedRun(int protocolRunId)
        {
            // Throws through GetById when the run id does not exist.
            Model.Run programRun = GetById(protocolRunId);
            // Both fields get the same timestamp; mockRecord reports FinishedTime as the run's
            // finish time, and Search filters on it.
            programRun.UpdateAt = programRun.FinishedTime = TimeUtil.GetUnixTime();
            GetDB().Update(programRun);
        }



        /// <summary>
        /// 查询 某用户运行记录
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public List<Model.Run> Search(User user, string protocolName, string creatorName, int startDate, int endingDate)
        {

            //advanced_user 用户自己创建的用户列表
            var queryUser = GetDB().Table<User>().Where(tmpUser => tmpUser.CreatorId == user.Id && user.Group == "advanced_user");
            // The query above can match only when the caller's own Group is advanced_user, because
            // that part of the condition does not depend on the row; in that case users holds
            // every user whose CreatorId is the caller's id, and otherwise it stays empty.
            List<User> users = new List<User>();
            if (queryUser.Count() != 0)
            {
                users = queryUser.ToList();
            }
            // Each condition is built by formatting int values straight into the SQL text; this
            // method adds no placeholders, paging or simulate filter.
            string sql = "select * from `run` ";
            List<string> conditions = new List<string>();
            List<Model.Run> runs = new List<Model.Run>();
            //执行记录 只能有管理员查看teacher的记录



            if (user.IsAdmin())
            {
                // Same admin rule as queryRecord.
                conditions.Add("creator_id > 1 ");
            }//高级用户可以查看自己和通过他建的记录
            else if (user.IsAdvancedUser())
            {

                // Advanced users see their own runs and those of users they created; for caller 4
                // with users 9 and 12, the loop builds creator_id = 4 or creator_id = 9 or
                // creator_id = 12 followed by a space.
                string conditionString = string.Format("creator_id = {0} ", user.Id);
                for (int i = 0; i < users.Count; i++)
                {
                    conditionString += string.Format("or creator_id = {0} ", users[i].Id);
                }
                // The brackets keep the or list from mixing with the and conditions; the closing
                // bracket is inserted at Length - 1, before the trailing space, so the text still
                // ends in a space for the join.
                conditionString = conditionString.Insert(0, "(");
                conditionString = conditionString.Insert(conditionString.Length - 1, ")");
                conditions.Add(conditionString);
            }
            else
            {
                conditions.Add(string.Format("creator_id = {0} ", user.Id));
            }

            if (startDate != 0)
            {
                DateTime dateTime = TimeUtil.GetDateTime(startDate);
                // startDate is already a Unix time and bounds finished_time directly.
                conditions.Add(string.Format("finished_time >= {0} ", startDate));
            }

            if (endingDate != 0)
            {
                // The end bound is one less than the value TimeUtil.GetUnixTime gives for
                // endingDate, so that exact value is excluded.
                conditions.Add(string.Format("finished_time <= {0} ", TimeUtil.GetUnixTime(endingDate) - 1));
            }

            // Every condition ends in a space, so joining with and yields text such as where
            // creator_id = 4 and finished_time >= 100, followed by the order clause.
            if (conditions.Count > 0)
            {
                sql += "where " + string.Join("and ", conditions);
            }

            // Most recently updated runs come first.
            sql += "order by `updated_at` desc";

            runs = GetDB().Query<Model.Run>(sql);


            //协议名字
            if (!string.IsNullOrEmpty(protocolName))
            {
                // The protocol name is filtered in memory with a case-sensitive substring match.
                runs = runs.Where(runReport => runReport.ProtocolName.Contains(protocolName)).ToList();
            }




            return runs.ToList();
        }



        public int DeleteRunReport(List<int> runIds)
        {

            // Deletes runs whose id is in runIds and returns how many rows were removed; an empty
            // list removes none.
            int num = GetDB().Table<Model.Run>().Delete(runReport => runIds.Contains(runReport.Id));
            return num;
        }




        /// <summary>
        /// 创建报告
        /// </summary>
        /// <returns></returns>
        public void CreateReport(Model.Run protocolRun)
        {
            //生成随机数前缀
            var rd = new Random();

            //去除装两个pdf文件，防止前端换电脑的时候，无法读取文件，在Nancy 做了一个 /pdf 可以让前端获取创建协议
            string pdfPath = AppDomain.CurrentDomain.BaseDirectory + string.Format("{0}_report_tmp.pdf", rd.Next(1, 10000));
            // The previous report file is removed before GlobalData.PdfPath points at the new
            // name, which is BaseDirectory plus a number from 1 to 9999 followed by
            // _report_tmp.pdf.
            if (System.IO.File.Exists(GlobalData.PdfPath))
            {
                System.IO.File.Delete(GlobalData.PdfPath);
            }

            GlobalData.PdfPath = pdfPath;



            // With only 9999 possible names, an earlier file of the same name can exist, so it is
            // cleared first.
            if (System.IO.File.Exists(pdfPath))
            {
                System.IO.File.Delete(pdfPath);
            }


            var settingService = App.ServiceProvider.GetService<ISettingService>();
            // The language setting decides both the Record's text and the exporter's language.
            bool isChinese = settingService.IsChinese();
            //创建模拟协议
            Record record = mockRecord(protocolRun, isChinese ? LanguageType.Chinese : LanguageType.English);
            // The constructor's Chinese argument is replaced by the SetLanguage call below, which
            // follows the setting.
            ReporterHelp reporter = new ReporterHelp(record, LanguageType.Chinese);
            if (isChinese)
            {
                reporter.SetLanguage(LanguageType.Chinese);
            }
            else
            {
                reporter.SetLanguage(LanguageType.English);
            }


            // Export runs on a pool thread, so CreateReport returns before the PDF is written, and
            // callers learn the outcome only through the notification.
            Task.Run(() =>
            {
                //生成报告是顺序阻塞的
                bool exportPdfSuccess = reporter.DoExport(pdfPath);
                if (exportPdfSuccess)
                {
                    // On success the bridge is notified with code 32776 and success, and then
                    // Process.Start is called on the file path.
                    Hardware.Bridge.Instance.TriggerNotify(32776, "success", 100);
                    Process.Start(pdfPath);
                }
                else
                {
                    // Failure sends the same code with error.
                    Hardware.Bridge.Instance.TriggerNotify(32776, "error", 100);
                }

            });
        }

        /// <summary>
        /// 打印正式db的协议
        /// </summary>
        /// <returns></returns>
        private Record mockRecord(Model.Run protocolRun, LanguageType languageType)
        {
            // The protocol comes from the run's JSON copy, so edits made to the protocol after the
            // run was created do not show in the report.
            Protocol protocol = JsonConvert.DeserializeObject<Protocol>(protocolRun.ProtocolInfo);
            List<int> runStepIds = DataFormatUtil.ArrToList(protocolRun.RunStepIds);
            // Only the steps chosen for this run are kept, in the protocol's step order rather
            // than the order of RunStepIds.
            List<Model.Step> steps = protocol.Steps.Where(tmpStep => runStepIds.Contains(tmpStep.Id)).ToList();



            Record record = new Record();
            record.ProtocolName = protocolRun.ProtocolName;



            if (languageType.Equals(LanguageType.Chinese))
            {
                // Start and finish times are formatted from the stored Unix times for the chosen
                // language.
                record.RunStartedTime = TimeUtil.GetUnixTimeZh(protocolRun.CreateAt);
                record.RunFinishedTime = TimeUtil.GetUnixTimeZh(protocolRun.FinishedTime);
            }
            else
            {
                record.RunStartedTime = TimeUtil.GetUnixTimeEn(protocolRun.CreateAt);
                record.RunFinishedTime = TimeUtil.GetUnixTimeEn(protocolRun.FinishedTime);
            }
            // TimeUtil.DateDiff derives the total time from the two formatted strings, finish
            // first.
            record.RunTotalTime = TimeUtil.DateDiff(record.RunFinishedTime, record.RunStartedTime);
            record.Operator = protocolRun.CreatorName;
            record.SampleNumber = protocolRun.SampleNumber;
            // The run sample id and the error code are left empty.
            record.RunSampleId = "";
            record.ErrorCode = "";
            //以上是mock的

            record.Protocol = protocolRun.ProtocolName;
            // The creator and update time come from the protocol copy, not from the run.
            record.CreatorName = protocol.CreatorName;
            if (languageType.Equals(LanguageType.Chinese))
            {
                record.UpdatedTime = TimeUtil.GetUnixTimeZh(protocol.UpdateAt);
                // PrePackaged 1 prints yes and any other value prints no; the cartridge count gets
                // a well suffix in the chosen language.
                record.PrePackaged = protocol.PrePackaged == 1 ? "是" : "否";
                record.Cartridge = protocol.Cartridge.ToString() + " 孔";
            }
            else
            {
                record.UpdatedTime = TimeUtil.GetUnixTimeEn(protocol.UpdateAt);
                record.PrePackaged = protocol.PrePackaged == 1 ? "yes" : "no";
                record.Cartridge = protocol.Cartridge.ToString() + " well";
            }


            // Each tube is stored on the protocol as Labware JSON and printed as volume, ml_ and
            // brand, so volume 1.5 with brand X gives 1.5ml_X.
            Labware elutionTubeObj = JsonConvert.DeserializeObject<Labware>(protocol.ElutionTubeInfo);
            Labware reagentTubeIdObj = JsonConvert.DeserializeObject<Labware>(protocol.ReagentTubeInfo);
            Labware sampleTubeObj = JsonConvert.DeserializeObject<Labware>(protocol.SampleTubeInfo);
            record.ElutionTube = elutionTubeObj.Volume.ToString() + "ml_" + elutionTubeObj.Brand;//洗脱管
            record.ReagentTube = reagentTubeIdObj.Volume.ToString() + "ml_" + reagentTubeIdObj.Brand;//试剂管
            record.SampleTube = sampleTubeObj.Volume.ToString() + "ml_" + sampleTubeObj.Brand;//样品管

            // The elution volume comes from the first elution step of the whole protocol, even if
            // that step was not selected for the run; with no elution step it is 0.
            List<Model.Step> elutionSteps = protocol.Steps.Where(elutionStep => elutionStep.Type == "elution").ToList();

            if (elutionSteps.Count == 0)
            {
                record.ElutionVolume = 0;
            }
            else
            {
                var first = elutionSteps.First();
                // The cast to int keeps only the integer part when Volume holds a fraction.
                record.ElutionVolume = (int)first.Volume;
            }

            record.ReagentVolume = protocol.ReagentVolume;//试剂量
            record.SampleVolume = protocol.SampleVolume;//混合后体积
            record.Remark = protocol.Remark;//备注



            // Only the instrument name depends on the language; the other instrument fields are
            // fixed text.
            if (languageType.Equals(LanguageType.Chinese))
            {
                record.InstrumentName = "全自动核酸提取仪";
            }
            else
            {
                record.InstrumentName = "Auto-Pure Nucleic acid extractor";
            }
            record.InstrumentType = "Leap-Pure S24";
            record.InstrumentPnNumber = "162500000-4561";
            record.InstrumentUi = "a1.1.0 20221019";
            record.InstrumentMixMotion = "a1.1.0 20221019";
            record.InstrumentTemperatureControl = "a1.1.0 20221019";
            record.InstrumentAuxiliary = "a1.1.0 20221019";


            // Each selected step is copied field by field into a StepReport; its start time and
            // error come from its run log.
            foreach (Model.Step step in steps)
            {
                StepReport stepReport = new StepReport();
                stepReport.StepName = step.StepName;//步骤名
                stepReport.StepType = step.Type;

                stepReport.Tips = step.Tips;//tips
                stepReport.Well = step.Well;//孔位
                stepReport.DestinationWell = step.DestinationWell;//目的孔位
                stepReport.IncubatorTemperature = step.IncubatorTemperature;//孵育温度
                stepReport.IncubatorTime = step.IncubatorTime;//孵育时间
                stepReport.Volume = step.Volume;//CX量

                stepReport.MixNumberBeforeAspirating = step.MixNumberBeforeAspirating;//吸液前预混
                stepReport.AspiratePosition = step.AspiratePosition;//吸液位置
                stepReport.DispensePosition = step.DispensePosition;//排液位置
                stepReport.MixSpeed = step.MixSpeed;//混匀速度
                stepReport.MixTime = step.MixTime;//混匀时间
                stepReport.MixHeight = step.MixHeight;//混匀高度
                stepReport.MixVolume = step.MixVolume;//混匀量

                stepReport.TemperatureOn = step.TemperatureOn;//是否开启控温
                stepReport.Temperature = step.Temperature;//温度控制
                stepReport.PreHeating = step.PreHeating;//预热
                stepReport.PreHeatingSeconds = step.PreHeatingSeconds;//预热时间
                stepReport.PreCooling = step.PreCooling;//预冷

                stepReport.MagnetOn = step.MagnetOn;//是否开启磁吸
                stepReport.MagnetType = step.MagnetType;//磁吸方式
                stepReport.Segments = step.Segments;//分段数
                stepReport.IntervalStayTime = step.IntervalStayTime;//段间停留时间
                stepReport.EveryMagneticTime = step.EveryMagneticTime;//磁吸停留时间
                stepReport.LiquidLevelMagneticTime = step.LiquidLevelMagneticTime;//液面平衡时间
                stepReport.Cycle = step.Cycle;//循环次数

                stepReport.BeatSpeed = step.BeatSpeed;//打击速度
                stepReport.MagneticSpeed = step.MagneticSpeed;//磁吸速度
                stepReport.LowestMagneticPosition = step.LowestMagneticPosition; //最底端磁吸位置
                stepReport.DryingTime = step.DryingTime;//干燥时间
                stepReport.DryingPosition = step.DryingPosition;//干燥位置

                stepReport.DiscardMixTime = step.DiscardMixTime;//弃上清后是否混匀，时间
                stepReport.DiscardMixHeight = step.DiscardMixHeight;//弃上清后是否混匀，高度
                stepReport.DiscardMixVolume = step.DiscardMixVolume;//弃上清后是否混匀，量

                stepReport.ExpectedMagneticTotalTime = step.ExpectedMagneticTotalTime; //预期磁吸总时间

                // Looks up this step's log within this run; a step with no log is reported with
                // its settings but without a start time or error.
                var runLogQuery = GetDB().Table<RunLog>().Where(tmpRunLog => tmpRunLog.RunId == protocolRun.Id && tmpRunLog.StepId == step.Id);
                if (runLogQuery.Count() == 0)
                {
                    record.StepReport.Add(stepReport);
                    continue;
                }

                // If a step has several logs in this run, only the first row the query returns is
                // used.
                var runLog = runLogQuery.First();

                if (languageType.Equals(LanguageType.Chinese))
                {
                    // A step's start time is the moment its log row was created.
                    stepReport.StepRunStartTime = TimeUtil.GetUnixTimeZh(runLog.CreateAt);//开始时间
                }
                else
                {
                    stepReport.StepRunStartTime = TimeUtil.GetUnixTimeEn(runLog.CreateAt);//开始时间
                }

                // Among the shown methods, only RunLogServiceImpl.Error writes ErrorCode.
                stepReport.ErrorRecord = runLog.ErrorCode;


                record.StepReport.Add(stepReport);




            }

            return record;
        }

    }




}
