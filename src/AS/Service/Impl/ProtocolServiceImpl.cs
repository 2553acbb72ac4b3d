/*
 * Manages stored protocols and their ordered steps through the connection from GetDB(). It seeds
 * defaults, lists, searches, creates, saves, copies, deletes, marks favourites and imports.
 * Protocol rows hold each tube description as serialized Labware JSON. FormatLabware rewrites
 * those fields in place into display text, so read paths format after loading, while paths that
 * write the row back (Favorites, SaveAsProtocol) load with isFormatLabware false. Steps are tied
 * to a protocol only by ProtocolId, so the save, copy, import and delete paths write both tables
 * inside a transaction or savepoint. Lookups that miss return an empty Protocol whose Id is 0,
 * which callers test.
 */
using AS.Exceptions;
using AS.Hardware;
using AS.Model;
using AS.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace AS.Service.Impl
{
    /// <summary>
    /// Every method uses the connection from GetDB(), so a transaction opened in one method also
    /// covers the calls it makes to others, as ImportProtocol does when it calls SaveAsProtocol.
    /// </summary>
    public class ProtocolServiceImpl : BaseService, IProtocolService
    {
        /// <summary>
        /// Seeds default data only when the protocol table is empty: 300 protocols (100 each for
        /// cartridges 5, 7 and 8), each with 16 steps, giving 4800 step rows. On a database that
        /// already has protocols it opens and commits a transaction that writes nothing.
        /// </summary>
        public void Init()
        {
            // One timestamp is taken for the whole seed, so every seeded protocol and step has the
            // same CreateAt and UpdateAt, and ordering by UpdateAt cannot tell them apart.
            int currentTime = TimeUtil.GetUnixTime();
            try
            {
                // All seeded rows go into one transaction, so a failure part way through leaves
                // neither protocols nor steps behind.
                GetDB().BeginTransaction();
                // The three Labware values are serialized once below, and the same JSON strings
                // are stored on every seeded protocol; FormatLabware later parses these strings
                // back.
                Labware elutionTube = new Labware()
                {
                    Type = "elution_tube",
                    Brand = "Selredex",
                    Volume = 1.5f
                };
                Labware reagentTube = new Labware()
                {
                    Type = "reagent_tube",
                    Brand = "Selredex",
                    Volume = 1.5f
                };
                Labware sampleTube = new Labware()
                {
                    Type = "sample_tube",
                    Brand = "Selredex",
                    Volume = 10f
                };
                string elutionTubeData = JsonConvert.SerializeObject(elutionTube);
                string reagentTubeData = JsonConvert.SerializeObject(reagentTube);
                string sampleTubeData = JsonConvert.SerializeObject(sampleTube);
                // The step table is checked only inside this guard, so existing steps are never
                // touched once any protocol exists.
                if (GetDB().Table<AS.Model.Protocol>().Count() == 0)
                {
                    // Steps left over from an empty protocol table are cleared first, so no old
                    // step whose ProtocolId matches a newly assigned id is read as part of a
                    // seeded protocol.
                    if (GetDB().Table<AS.Model.Step>().Count() > 0)
                    {
                        var allStep = GetDB().Table<AS.Model.Step>().ToList();
                        foreach (var step in allStep)
                        {
                            // This issues one delete query per step row, so the number of queries
                            // grows with the number of leftover steps.
                            GetDB().Table<AS.Model.Step>().Delete(tmpStep => tmpStep.Id ==step.Id );
                        }
                    }
                    // number is not reset between the three loops, so names run 1–100 for
                    // cartridge 5, 101–200 for cartridge 7 and 201–300 for cartridge 8. For
                    // example, the first cartridge-7 protocol is "Protocol 7 well101".
                    int number = 1;
                    

                        for (int i = 0; i < 100; i++)
                        {
                            // CreatorId 2 puts the seeded protocols in the admin/user set
                            // (CreatorId > 1) that All and Search return for non-factory callers,
                            // not in the factory set (CreatorId == 1).
                            AS.Model.Protocol Protocol5 = new AS.Model.Protocol()
                            {
                                Name = "Protocol 5 well" + number,
                                Cartridge = 5,
                                PrePackaged = 1,
                                CreatorId = 2,
                                CreatorName = "Admin",
                                Favorites = 1,
                                ElutionTubeInfo = elutionTubeData,
                                ReagentTubeInfo = reagentTubeData,
                                ReagentVolume = 50,
                                SampleTubeInfo = sampleTubeData,
                                SampleVolume = 1000,
                                Remark = null,
                                RunTime = 3600,
                                CreateAt = currentTime,
                                UpdateAt = currentTime
                            };
                            GetDB().Insert(Protocol5);
                            // Protocol5.Id is read after Insert, so the steps InitStep writes are
                            // keyed to the id this insert produced. Each protocol gets its own 16
                            // step rows.
                            InitStep(currentTime, Protocol5.Id);
                            number++;
                        }
                        for (int i = 0; i < 100; i++)
                        {
                            AS.Model.Protocol Protocol7 = new AS.Model.Protocol()
                            {
                                Name = "Protocol 7 well" + number,
                                Cartridge = 7,
                                PrePackaged = 1,
                                CreatorId = 2,
                                CreatorName = "Admin",
                                Favorites = 1,
                                ElutionTubeInfo = elutionTubeData,
                                ReagentTubeInfo = reagentTubeData,
                                ReagentVolume = 50,
                                SampleTubeInfo = sampleTubeData,
                                SampleVolume = 1000,
                                Remark = null,
                                RunTime = 3600,
                                CreateAt = currentTime,
                                UpdateAt = currentTime
                            };
                            GetDB().Insert(Protocol7);
                            InitStep(currentTime, Protocol7.Id);
                            number++;
                        }
                        for (int i = 0; i < 100; i++)
                        {
                            AS.Model.Protocol Protocol8 = new AS.Model.Protocol()
                            {
                                Name = "Protocol 8 well" + number,
                                Cartridge = 8,
                                PrePackaged = 1,
                                CreatorId = 2,
                                CreatorName = "Admin",
                                Favorites = 1,
                                ElutionTubeInfo = elutionTubeData,
                                ReagentTubeInfo = reagentTubeData,
                                ReagentVolume = 50,
                                SampleTubeInfo = sampleTubeData,
                                SampleVolume = 1000,
                                Remark = null,
                                RunTime = 3600,
                                CreateAt = currentTime,
                                UpdateAt = currentTime
                            };
                            GetDB().Insert(Protocol8);
                            InitStep(currentTime, Protocol8.Id);
                            number++;
                        }
                    
                }
                // The commit also runs when the guard skipped all seeding.
                GetDB().Commit();
            }
            catch (Exception)
            {
                GetDB().Rollback();
                // The original exception is dropped; callers only see code -1 and this fixed
                // message.
                throw new BizException(-1, "初始化程序和步骤失败");
            }
        }

        /// <summary>
        /// Builds one step of each default kind with Order 0 through 15, all stamped with time, and
        /// stores them in one InsertAll call. It does not check that protocolId exists; the caller
        /// supplies an id it has just inserted.
        /// </summary>
        public void InitStep(int time, int protocolId)
        {
            List<AS.Model.Step> defaultStepList = new List<AS.Model.Step>();
            // The Order 0 step is the incubator step. It sets IncubatorTemperature and
            // IncubatorTime instead of the TemperatureOn/Temperature/PreHeating group used by the
            // lysis, bind, elution and custom steps.
            AS.Model.Step wash = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 0,
                Type = "incubator",
                StepName = "StepParameter",
                Well = "1",
                IncubatorTemperature = 90,
                IncubatorTime = 20,
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(wash);

            // The transfer step moves Volume 200 from Well "1" to DestinationWell "3", mixing 5
            // times before aspirating. It sets no magnet or temperature fields.
            AS.Model.Step transfer = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 1,
                Type = "transfer",
                StepName = "Transfer",
                Well = "1",
                DestinationWell = "3",
                Volume = 200,
                MixNumberBeforeAspirating = 5,
                MixSpeed = 5,
                AspiratePosition = 2,
                DispensePosition = 2,
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(transfer);

            // Lysis, bind, wash, elution and custom each come as a tip and a sleeve variant. The
            // variants differ in MagnetType and in which fields they fill: tip steps set
            // IntervalStayTime and BeatSpeed, while sleeve steps set EveryMagneticTime,
            // LiquidLevelMagneticTime, MagneticSpeed, LowestMagneticPosition, DryingPosition and
            // the DiscardMix fields.
            AS.Model.Step lysisByTip = new AS.Model.Step()
            {
                ProtocolId=protocolId,
                Order = 2,
                Type = "lysis",
                StepName = "LysisByTip",
                Well = "1",
                Volume = 1000,
                MixTime = 1,
                MixSpeed = 5,
                MixHeight = 5,
                MixVolume = 1000,
                TemperatureOn = 1,
                Temperature = 90,
                PreHeating = 1,
                PreHeatingSeconds = 1,
                PreCooling = 1,
                MagnetOn = 1,
                MagnetType = "tip",
                Segments = 1,
                IntervalStayTime = 1,
                Cycle = 1,
                BeatSpeed = 1,
                DryingTime = 0,
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(lysisByTip);
            AS.Model.Step lysisBySleeve = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 3,
                Type = "lysis",
                StepName = "LysisBySleeve",
                Well = "1",
                Volume = 1000,
                MixTime = 1,
                MixSpeed = 5,
                MixHeight = 5,
                MixVolume = 1000,
                TemperatureOn = 1,
                Temperature = 90,
                PreHeating = 1,
                PreHeatingSeconds = 1,
                PreCooling = 1,
                MagnetOn = 1,
                MagnetType = "sleeve",
                Segments = 1,
                EveryMagneticTime = 1,
                LiquidLevelMagneticTime = 10,
                Cycle = 1,
                MagneticSpeed = 1,
                LowestMagneticPosition = 0,
                DryingTime = 0,
                DryingPosition = 45,
                DiscardMixTime = 1,
                DiscardMixHeight = 10,
                DiscardMixVolume = 60,
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(lysisBySleeve);
            AS.Model.Step bindByTip = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 4,
                Type = "bind",
                StepName = "BindByTip",
                Well = "1",
                Volume = 1000,
                MixTime = 1,
                MixSpeed = 5,
                MixHeight = 5,
                MixVolume = 1000,
                TemperatureOn = 1,
                Temperature = 90,
                PreHeating = 1,
                PreHeatingSeconds = 1,
                PreCooling = 1,
                MagnetOn = 1,
                MagnetType = "tip",
                Segments = 1,
                IntervalStayTime = 1,
                Cycle = 1,
                BeatSpeed = 1,
                DryingTime = 0,
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(bindByTip);
            AS.Model.Step bindBySleeve = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 5,
                Type = "bind",
                StepName = "BindBySleeve",
                Well = "1",
                Volume = 1000,
                MixTime = 1,
                MixSpeed = 5,
                MixHeight = 5,
                MixVolume = 1000,
                TemperatureOn = 1,
                Temperature = 90,
                PreHeating = 1,
                PreHeatingSeconds = 1,
                PreCooling = 1,
                MagnetOn = 1,
                MagnetType = "sleeve",
                Segments = 1,
                EveryMagneticTime = 1,
                LiquidLevelMagneticTime = 10,
                Cycle = 1,
                MagneticSpeed = 1,
                LowestMagneticPosition = 0,
                DryingTime = 0,
                DryingPosition = 45,
                DiscardMixTime = 1,
                DiscardMixHeight = 10,
                DiscardMixVolume = 60,
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(bindBySleeve);
            // The wash steps use Well "3" and MixVolume 80 and have no temperature fields. There
            // are two tip washes (Order 6 and 8) but only one sleeve wash (Order 7).
            AS.Model.Step wash1ByTip = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 6,
                Type = "wash",
                StepName = "WashByTip1",
                Well = "3",
                Volume = 1000,
                MixTime = 1,
                MixSpeed = 5,
                MixHeight = 5,
                MixVolume = 80,
                MagnetOn = 1,
                MagnetType = "tip",
                Segments = 1,
                IntervalStayTime = 1,
                Cycle = 1,
                BeatSpeed = 1,
                DryingTime = 0,
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(wash1ByTip);
            AS.Model.Step wash1BySleeve = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 7,
                Type = "wash",
                StepName = "WashBySleeve",
                Well = "3",
                Volume = 1000,
                MixTime = 1,
                MixSpeed = 5,
                MixHeight = 5,
                MixVolume = 80,
                MagnetOn = 1,
                MagnetType = "sleeve",
                Segments = 1,
                EveryMagneticTime = 1,
                LiquidLevelMagneticTime = 10,
                Cycle = 1,
                MagneticSpeed = 1,
                LowestMagneticPosition = 0,
                DryingTime = 0,
                DryingPosition = 45,
                DiscardMixTime = 1,
                DiscardMixHeight = 10,
                DiscardMixVolume = 60,
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(wash1BySleeve);
            AS.Model.Step wash2ByTip = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 8,
                Type = "wash",
                StepName = "WashByTip2",
                Well = "3",
                Volume = 1000,
                MixTime = 1,
                MixSpeed = 5,
                MixHeight = 5,
                MixVolume = 80,
                MagnetOn = 1,
                MagnetType = "tip",
                Segments = 1,
                IntervalStayTime = 1,
                Cycle = 1,
                BeatSpeed = 1,
                DryingTime = 0,
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(wash2ByTip);
            // The tip elution uses Well "B" and Temperature 65. The sleeve elution at Order 10
            // uses Well "1" and 90; the custom pair at Order 13 and 14 follows the same split.
            AS.Model.Step elutionByTip = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 9,
                Type = "elution",
                StepName = "ElutionByTip",
                Well = "B",
                Volume = 1000,
                MixTime = 1,
                MixSpeed = 5,
                MixHeight = 5,
                MixVolume = 1000,
                TemperatureOn = 1,
                Temperature = 65,
                PreHeating = 1,
                PreHeatingSeconds = 1,
                PreCooling = 1,
                MagnetOn = 1,
                MagnetType = "tip",
                Segments = 1,
                IntervalStayTime = 1,
                Cycle = 1,
                BeatSpeed = 1,
                DryingTime = 0,
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(elutionByTip);
            AS.Model.Step elutionBySleeve = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 10,
                Type = "elution",
                StepName = "ElutionBySleeve",
                Well = "1",
                Volume = 1000,
                MixTime = 1,
                MixSpeed = 5,
                MixHeight = 5,
                MixVolume = 1000,
                TemperatureOn = 1,
                Temperature = 90,
                PreHeating = 1,
                PreHeatingSeconds = 1,
                PreCooling = 1,
                MagnetOn = 1,
                MagnetType = "sleeve",
                Segments = 1,
                EveryMagneticTime = 1,
                LiquidLevelMagneticTime = 10,
                Cycle = 1,
                MagneticSpeed = 1,
                LowestMagneticPosition = 0,
                DryingTime = 0,
                DryingPosition = 45,
                DiscardMixTime = 1,
                DiscardMixHeight = 10,
                DiscardMixVolume = 60,
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(elutionBySleeve);
            // The discard step carries only well, volume and mixing values, with no magnet or
            // temperature settings.
            AS.Model.Step discard = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 11,
                Type = "discard",
                StepName = "Discard",
                Well = "3",
                Volume = 1000,
                MixTime = 1,
                MixSpeed = 5,
                MixHeight = 5,
                MixVolume = 1000,
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(discard);
            // The pause step has no well or volume; its only payload is the Tips text.
            AS.Model.Step pause = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 12,
                Type = "pause",
                StepName = "Pause",
                Tips = "Add Reagent",
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(pause);
            AS.Model.Step customByTip = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 13,
                Type = "custom",
                StepName = "CustomByTip",
                Well = "B",
                Volume = 1000,
                MixTime = 1,
                MixSpeed = 5,
                MixHeight = 5,
                MixVolume = 1000,
                TemperatureOn = 1,
                Temperature = 65,
                PreHeating = 1,
                PreHeatingSeconds = 1,
                PreCooling = 1,
                MagnetOn = 1,
                MagnetType = "tip",
                Segments = 1,
                IntervalStayTime = 1,
                Cycle = 1,
                BeatSpeed = 1,
                DryingTime = 0,
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(customByTip);
            AS.Model.Step customBySleeve = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 14,
                Type = "custom",
                StepName = "CustomBySleeve",
                Well = "1",
                Volume = 1000,
                MixTime = 1,
                MixSpeed = 5,
                MixHeight = 5,
                MixVolume = 1000,
                TemperatureOn = 1,
                Temperature = 90,
                PreHeating = 1,
                PreHeatingSeconds = 1,
                PreCooling = 1,
                MagnetOn = 1,
                MagnetType = "sleeve",
                Segments = 1,
                EveryMagneticTime = 1,
                LiquidLevelMagneticTime = 10,
                Cycle = 1,
                MagneticSpeed = 1,
                LowestMagneticPosition = 0,
                DryingTime = 0,
                DryingPosition = 45,
                DiscardMixTime = 1,
                DiscardMixHeight = 10,
                DiscardMixVolume = 60,
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(customBySleeve);
            // The last step, Order 15, unloads labware and sets nothing beyond identity and timing
            // fields.
            AS.Model.Step unloadLabware = new AS.Model.Step()
            {
                ProtocolId = protocolId,
                Order = 15,
                Type = "unload_labware",
                StepName = "UnloadLabware",
                StepRunTime = 10,
                CreateAt = time,
                UpdateAt = time,
            };
            defaultStepList.Add(unloadLabware);
            // All 16 steps are written in one InsertAll call with its transaction flag set. When
            // called from Init, this runs inside Init's open transaction.
            GetDB().InsertAll(defaultStepList, true);
        }

        public int Count()
        {
            // Counts every protocol regardless of creator, unlike All and Search, which split
            // factory rows from admin/user rows.
            return GetDB().Table<Model.Protocol>().Count();
        }

        /// <summary>
        /// Matches the name across all creators and returns the first matching row if several
        /// exist. The result keeps its raw labware JSON and has no Steps loaded; a miss returns a
        /// new Protocol with default fields.
        /// </summary>
        public Model.Protocol GetProtocolByName(string name)
        {
            var protocols = GetDB().Table<Model.Protocol>().Where(protocol => protocol.Name == name);
            if (protocols.Count() == 0)
            {
                return new Model.Protocol();
            }
            return protocols.First();
        }

        /// <summary>
        /// Only checks that fields are present: the three tube fields must be non-empty, but their
        /// JSON is not parsed. Volumes only need to be non-zero, so negative values pass. Name
        /// uniqueness and steps are not checked here.
        /// </summary>
        public bool CheckProtocolFormat(Model.Protocol newProtocol)
        {
            if (string.IsNullOrEmpty(newProtocol.Name))
                return false;
            // Cartridge must be one of the values in Model.Protocol.CartridgeChecked.
            if (!Model.Protocol.CartridgeChecked.Contains(newProtocol.Cartridge))
                return false;
            if (string.IsNullOrEmpty(newProtocol.ElutionTubeInfo) || string.IsNullOrEmpty(newProtocol.ReagentTubeInfo) || string.IsNullOrEmpty(newProtocol.SampleTubeInfo))
                return false;
            if (newProtocol.ReagentVolume == 0 || newProtocol.SampleVolume == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Returns protocols newest-updated first, with labware formatted for display and Steps not
        /// loaded.
        /// </summary>
        public List<Model.Protocol> All(int userId)
        {
            List<Model.Protocol> protocols = new List<Model.Protocol>();
            var allProtocol = GetDB().Table<Model.Protocol>().OrderByDescending(tmpProtocol => tmpProtocol.UpdateAt);
            // Only userId 1 selects the factory rows (CreatorId == 1). Any other value, including
            // 0 or a negative id, selects rows with CreatorId > 1.
            if (userId == 1)//过滤器 
            {
                allProtocol = allProtocol.Where(tmpProtocol => tmpProtocol.CreatorId == 1);//factory
            }
            else
            {
                allProtocol = allProtocol.Where(tmpProtocol => tmpProtocol.CreatorId > 1);//admin/user
            }
            // Count() runs as its own query before ToList runs the query again; an empty result
            // returns a fresh empty list.
            if (allProtocol.Count() == 0)
            {
                return protocols;
            }
            else
            {
                var protocollist = allProtocol.ToList();
                foreach (var protocol in protocollist)
                {
                    // FormatLabware replaces each row's JSON in place, so the returned objects
                    // carry display text and must not be written back to the table.
                    FormatLabware(protocol);
                }
                return protocollist;
            }
        }

        /// <summary>
        /// Loads one protocol with its steps. Pass isFormatLabware false when the object will be
        /// updated or inserted again, so the tube fields stay as JSON.
        /// </summary>
        public Model.Protocol GetProtocolById(int protocolId, bool isFormatLabware = true)
        {
            var protocols = GetDB().Table<Model.Protocol>().Where(tmpProtocol => tmpProtocol.Id == protocolId);
            if (protocols.Count() == 0)
            {
                // A miss returns a new Protocol with Id 0, no Steps and no ExpectedRunTime;
                // callers such as SaveAsProtocol and Favorites test Id == 0.
                return new Model.Protocol();
            }
            else
            {
                var protocol = protocols.First();
                if (isFormatLabware)
                {
                    FormatLabware(protocol);
                }
                // ExpectedRunTime is derived from the RunTime seconds on every hit, whether or not
                // the labware was formatted.
                protocol.ExpectedRunTime = TimeUtil.SecToHMS(protocol.RunTime);

                // Steps come back in query order, not sorted by their Order field.
                List<Model.Step> steps = GetDB().Table<Model.Step>().Where(tmpStep => tmpStep.ProtocolId == protocolId).ToList();
                protocol.Steps = steps;
                return protocol;
            }
        }

        /// <summary>
        /// Names must be unique per CreatorId. A duplicate throws code -5 before anything is
        /// written. Only the protocol row is inserted, without a transaction; Favorites, RunTime
        /// and Steps keep their defaults.
        /// </summary>
        public Model.Protocol Create(User user, string name, int cartridge, int prePackaged, string elutionTubeInfo, string reagentTubeInfo, string sampleTubeInfo, int reagentVolume, int sampleVolume, string remark)
        {
            var protocols = GetDB().Table<Model.Protocol>().Where(tmpProtocol => tmpProtocol.Name == name && tmpProtocol.CreatorId == user.Id);
            if (protocols.Count() > 0)
            {
                throw new BizException(-5, "该用户下程序名重复");
            }
            Model.Protocol newProtocol = new Model.Protocol();
            newProtocol.Name = name;
            newProtocol.Cartridge = cartridge;
            newProtocol.PrePackaged = prePackaged;
            newProtocol.ElutionTubeInfo = elutionTubeInfo;
            newProtocol.ReagentTubeInfo = reagentTubeInfo;
            newProtocol.SampleTubeInfo = sampleTubeInfo;
            newProtocol.ReagentVolume = reagentVolume;
            newProtocol.SampleVolume = sampleVolume;
            newProtocol.Remark = remark;
            newProtocol.CreatorId = user.Id;
            newProtocol.CreatorName = user.Username;
            newProtocol.CreateAt = newProtocol.UpdateAt = TimeUtil.GetUnixTime();
            GetDB().Insert(newProtocol);
            return newProtocol;
        }

        /// <summary>
        /// Writes a protocol and replaces its whole step set in one transaction, then returns it
        /// reloaded through GetProtocolById, so the result has formatted labware, steps and
        /// ExpectedRunTime. existProtocol chooses between insert and update.
        /// </summary>
        public Model.Protocol SaveProtocol(User user, Model.Protocol newProtocol, bool existProtocol)
        {
            // The id is captured as passed in, before any Insert runs; the step delete below uses
            // this captured value.
            int protocolId = newProtocol.Id;
            try
            {
                GetDB().BeginTransaction();
                //默认值，PC工具软件MPS3.0程序列表名字的限制：22个大写字母和数字的组合
                if (newProtocol.Name == null)
                {
                    // Only a null name gets the generated default; an empty string is kept as is.
                    newProtocol.Name = TimeUtil.GetProtocolNameByTime();
                }

                if (!existProtocol)
                {
                    // For a new protocol, the duplicate scope is the current user's Username. This
                    // BizException, like -8 below, is caught by the catch at the end of the
                    // method, so callers receive code -9 carrying its message.
                    if (GetDB().Table<Model.Protocol>().Where(tmpProtocol => tmpProtocol.Name == newProtocol.Name && tmpProtocol.CreatorName == user.Username).Count() > 0)
                    {
                        throw new BizException(-7, "新建程序名重复");
                    }
                    // Creator and timestamps are set from the caller and the clock, overriding
                    // whatever the incoming object held.
                    newProtocol.CreatorId = user.Id;
                    newProtocol.CreatorName = user.Username;
                    newProtocol.CreateAt = newProtocol.UpdateAt = TimeUtil.GetUnixTime();
                    GetDB().Insert(newProtocol);
                }
                else
                {
                    // For an update, the protocol's own row is excluded by Id, so saving without
                    // renaming does not collide with itself. The scope uses the CreatorName on the
                    // incoming object.
                    if (GetDB().Table<Model.Protocol>().Where(tmpProtocol => tmpProtocol.Name == newProtocol.Name && tmpProtocol.CreatorName == newProtocol.CreatorName && tmpProtocol.Id != protocolId).Count() > 0)
                    {
                        throw new BizException(-8, "保存程序名重复");
                    }
                    newProtocol.UpdateAt = TimeUtil.GetUnixTime();
                    // Update writes every field as supplied, so the tube fields must still hold
                    // JSON at this point.
                    GetDB().Update(newProtocol);

                }
                // Steps are replaced wholesale: the old rows are deleted and the list is
                // reinserted. A null Steps list therefore leaves the protocol with no steps.
                GetDB().Table<Model.Step>().Where(tmpStep => tmpStep.ProtocolId == protocolId).Delete();
                List<Model.Step> steps = newProtocol.Steps;
                if (steps != null)
                {
                    foreach (Model.Step step in steps)
                    {
                        step.ProtocolId = newProtocol.Id;
                        // CreateAt is stamped only for a new protocol; on update, each step keeps
                        // the CreateAt it arrived with, while UpdateAt is always refreshed.
                        if(!existProtocol)
                         step.CreateAt = TimeUtil.GetUnixTime();
                        step.UpdateAt = TimeUtil.GetUnixTime();
                        GetDB().Insert(step);
                    }
                }
                GetDB().Commit();
            }
            catch (Exception e)
            {
                GetDB().Rollback();
                // Every failure, including the duplicate-name checks above, is rolled back and
                // rewrapped as code -9 with the original message.
                throw new BizException(-9, e.Message);
            }
            var newProtocollll = GetProtocolById(newProtocol.Id);
            return newProtocollll;
        }

        /// <summary>
        /// Each id is handled in its own transaction, so ids processed before a failure stay
        /// deleted. The catch rolls back only the transaction open at that moment, and the loop
        /// stops there.
        /// </summary>
        public void DeleteProtocolAndStepsByIds(User user, List<int> protocolIds)
        {
            try
            {
                foreach (var protocolId in protocolIds)
                {
                    GetDB().BeginTransaction();
                    int flag = -1;
                    // The group comparison is exact and case-sensitive. In the admin branch the
                    // creator is not compared, so any protocol with the id is removed as long as
                    // the caller's own Id is above 1. Other users can only remove protocols they
                    // created.
                    if ("admin".Equals(user.Group))
                    {
                        flag = GetDB().Table<Model.Protocol>().Where(tmpProtocol => (user.Id > 1 && tmpProtocol.Id == protocolId)).Delete();
                    }
                    else
                    {
                        flag = GetDB().Table<Model.Protocol>().Where(tmpProtocol => (user.Id == tmpProtocol.CreatorId && tmpProtocol.Id == protocolId)).Delete();
                    }
                    // flag is the number of protocol rows removed. Ids that are missing or not
                    // permitted give 0 and are skipped silently, with their steps left untouched.
                    if (flag > 0)
                    {
                        GetDB().Table<Model.Step>().Where(tmpStep => tmpStep.ProtocolId == protocolId).Delete();
                    }
                    GetDB().Commit();
                }
            }
            catch (Exception e)
            {
                GetDB().Rollback();
                throw new BizException(-2, "删除失败" + e.Message);
            }
        }

        /// <summary>
        /// Copies a stored protocol (by protocolId) or a supplied importProtocol under a new name
        /// owned by user. It inserts the protocol and its steps under a savepoint and returns the
        /// copy reloaded and formatted.
        /// </summary>
        public Model.Protocol SaveAsProtocol(User user, int protocolId, string protocolName, Model.Protocol importProtocol = null)
        {
            Model.Protocol protocol = new Model.Protocol();
            if (importProtocol == null)
            {
                // Loading without formatting keeps the tube fields as JSON, which the Insert below
                // must write.
                protocol = GetProtocolById(protocolId, false);
            }
            else
            {
                protocol = importProtocol;
            }
            // Id 0 means the lookup missed; an imported protocol whose Id is 0 is rejected the
            // same way.
            if (protocol.Id == 0)
            {
                throw new BizException(-3, string.Format("Id为{0}的程序不存在", protocolId));
            }
            // Name uniqueness is checked against the current user's Username, not CreatorId as
            // Create does.
            if (GetDB().Table<Model.Protocol>().Where(tmpProtocol => tmpProtocol.Name == protocolName && tmpProtocol.CreatorName == user.Username).Count() > 0)
            {
                throw new BizException(-4, "用户" + user.Username+"下程序名为" + protocolName + "的程序已存在");
            }
            //只需要拷贝程序的数据即可，不需要拷贝日志，因为日志只有实验之后生成。
            Model.Protocol newProtocol = protocol;
            int updateAt;
            try
            {
                // A savepoint is used so this method can run inside an enclosing transaction, as
                // ImportProtocol does; the catch below calls Rollback rather than rolling back to
                // this savepoint.
                string savepoint = GetDB().SaveTransactionPoint();
                newProtocol.UpdateAt = newProtocol.CreateAt = updateAt = TimeUtil.GetUnixTime();
                newProtocol.Name = protocolName;
                newProtocol.CreatorName = user.Username;
                newProtocol.CreatorId = user.Id;
                // newProtocol is the same object as protocol, not a copy. The name, creator and
                // timestamps set above therefore change the source object itself, including an
                // imported one taken from GlobalData.Protocols.
                GetDB().Insert(newProtocol);

                // Steps must be non-null here. GetProtocolById always loads a list on a hit, but
                // an imported protocol without Steps fails into the catch with code -5.
                foreach (var step in newProtocol.Steps)
                {
                    step.ProtocolId = newProtocol.Id;
                    step.UpdateAt = step.CreateAt = updateAt = TimeUtil.GetUnixTime();
                    GetDB().Insert(step);
                }
                GetDB().Release(savepoint);
            }
            catch (Exception e)
            {
                GetDB().Rollback();
                throw new BizException(-5, "保存失败" + e.Message);
            }
            var newProtocollll = GetProtocolById(newProtocol.Id);
            return newProtocollll;
        }

        /// <summary>
        /// Returns as soon as the work is queued on Task.Run. Its outcome is reported through
        /// MessageUtil notifications (32771 on success, 32772 on failure) rather than to the
        /// caller.
        /// </summary>
        public void ImportProtocol(List<int> protocolIdList, User user)
        {
            Task.Run(
                
                  () => {
                
                List<Model.Protocol> successProtocolList = new List<Model.Protocol>();
                List<Model.Protocol> willSaveProtocolList = new List<Model.Protocol>();
                // The importable protocols come from GlobalData.Protocols; if that list was never
                // set, the task throws before doing anything.
                if (GlobalData.Protocols == null)
                {
                    throw new BizException(-1, "没有可以导入的程序");
                }
                bool isDataExist = false;
                // Selected ids that are not in GlobalData.Protocols are ignored.
                foreach (var protocol in GlobalData.Protocols)
                {
                    if (protocolIdList.Contains(protocol.Id))
                    {
                        willSaveProtocolList.Add(protocol);
                    }

                }
                // When nothing is selected, the task ends without writing or sending any
                // notification.
                if (willSaveProtocolList.Count == 0)
                    return;
                // This pre-scan stops at the first selected protocol whose name and CreatorName
                // already exist; isDataExist tells only whether any conflict exists, not how many.
                foreach (var importProtocol in willSaveProtocolList)
                {
                    List<Model.Protocol> existImportProtocols = GetDB().Table<Model.Protocol>().Where(tmpProtocol => tmpProtocol.Name == importProtocol.Name && tmpProtocol.CreatorName == importProtocol.CreatorName).ToList();
                    isDataExist = existImportProtocols.Count() > 0 ? true : false;
                    if (isDataExist)
                    {
                        break;
                    }
                }
                // After CheckDataExist, the branch below is decided by Bridge.Instance.isCover,
                // not by isDataExist.
                FileUtil.CheckDataExist(isDataExist);
                // When isCover is Yes at this point, the flag is reset to None and nothing is
                // imported or notified.
                if (Bridge.Instance.isCover == (int)DataCoverType.Yes)
                {
                    Bridge.Instance.isCover = (int)DataCoverType.None;
                }
                else
                {
                    try
                    {
                        GetDB().BeginTransaction();
                        foreach (var importProtocol in willSaveProtocolList)
                        {
                            // Conflicts are checked again for each protocol inside the
                            // transaction, so rows deleted earlier in this loop are already gone
                            // from the query.
                            List<Model.Protocol> existImportProtocols = GetDB().Table<Model.Protocol>().Where(tmpProtocol => tmpProtocol.Name == importProtocol.Name && tmpProtocol.CreatorName == importProtocol.CreatorName).ToList();
                            if (existImportProtocols.Count() == 0)
                            {
                                // A protocol with no conflict is copied through SaveAsProtocol,
                                // which runs under a savepoint inside this transaction.
                                successProtocolList.Add(SaveAsProtocol(user, importProtocol.Id, importProtocol.Name, importProtocol));
                            }
                            else
                            {
                                // With Stop, only the conflicting protocols are skipped; the other
                                // selected protocols are still imported.
                                if (Bridge.Instance.isCover == (int)DataCoverType.Stop)
                                {
                                    continue;
                                }

                                // With All, the existing row is deleted (and its steps, only if a
                                // row was actually removed) before the imported copy is saved
                                // under the same name.
                                if (Bridge.Instance.isCover == (int)DataCoverType.All)
                                {

                                    int repeatProtocolId = existImportProtocols.First().Id;
                                    int falg = GetDB().Table<Model.Protocol>().Delete(tmpProtocol => tmpProtocol.Id == repeatProtocolId);
                                    if (falg > 0)
                                    {
                                        GetDB().Table<Model.Step>().Delete(tmpStep => tmpStep.ProtocolId == repeatProtocolId);
                                    }
                                    successProtocolList.Add(SaveAsProtocol(user, importProtocol.Id, importProtocol.Name, importProtocol));
                                }
                                else
                                {
                                    // Any other isCover value cancels the import; the throw
                                    // reaches the catch below, which rolls back every protocol
                                    // already imported in this run.
                                    Bridge.Instance.isCover = (int)DataCoverType.None;
                                    throw new BizException(-2, "取消导入");
                                }
                            }
                        }
                        GetDB().Commit();
                    }
                    catch (Exception e)
                    {
                        GetDB().Rollback();
                        Bridge.Instance.isCover = (int)DataCoverType.None;
                        // The failure notification carries the exception message, and the flag is
                        // reset before the exception is rethrown inside the task.
                        MessageUtil.SendMessage(new Hardware.Notify(32772, "导入失败", e.Message));
                        throw new BizException(-2, "保存失败" + e.Message);
                    }
                    // The success notification carries the protocols as SaveAsProtocol reloaded
                    // them, with formatted labware. isCover is reset so the next import starts
                    // from None.
                    MessageUtil.SendMessage(new Hardware.Notify(32771, "导入成功", successProtocolList));
                    Bridge.Instance.isCover = (int)DataCoverType.None;
                }
            });
        }

        /// <summary>
        /// The protocol is loaded without formatting so that Update writes the tube JSON back
        /// unchanged; a missing id throws code -1. UpdateAt is refreshed, which moves the protocol
        /// to the top of the newest-first lists.
        /// </summary>
        public Model.Protocol Favorites(int protocolId, int favorites)
        {
            Model.Protocol protocol = GetProtocolById(protocolId, false);
            if (protocol.Id == 0)
            {
                throw new BizException(-1, string.Format("没有Id为{0}的程序", protocolId));
            }
            protocol.Favorites = favorites;
            protocol.UpdateAt = TimeUtil.GetUnixTime();
            GetDB().Update(protocol);
            return protocol;
        }

        /// <summary>
        /// Filters in SQL and then sorts in memory on converted name values. The returned objects
        /// keep their original Name and CreatorName, with labware formatted and ExpectedRunTime
        /// set.
        /// </summary>
        public List<Model.Protocol> Search(string group, string protocolName, string creatorName, string startDate, string endingDate, string collation, int order)
        {
            string sql = "select * from `protocol` ";
            List<string> conditionList = new List<string>();
            List<object> args = new List<object>();
         
            // Any group other than exactly "factory", including null, selects rows with creator_id
            // > 1.
            if ("factory".Equals(group))
            {
                conditionList.Add(" creator_id = 1 ");
            }
            else
            {
                conditionList.Add(" creator_id > 1 ");
            }
            // The ? placeholders are filled in the order args is built, so the creator condition
            // must stay ahead of the name condition.
            if (!string.IsNullOrEmpty(creatorName))
            {
                conditionList.Add(" creator_name like ? ");
                args.Add("%" + creatorName + "%");
            }
            if (!string.IsNullOrEmpty(protocolName))
            {
                conditionList.Add(" name like ? ");
                args.Add("%" + protocolName + "%");
            }
            if (!string.IsNullOrEmpty(startDate))
            {
                // The parsed seconds value is written into the SQL text as a quoted literal, not
                // passed as a parameter.
                int startTime = TimeUtil.GetUnixTime(startDate); //2021-10-21
                conditionList.Add(string.Format(" created_at >= '{0}' ", (startTime)));
            }
            if (!string.IsNullOrEmpty(endingDate))
            {
                // " 23:59:59" is appended so the whole end date is included, rather than stopping
                // at its first second.
                int endTime = TimeUtil.GetUnixTime(endingDate + " 23:59:59");
                conditionList.Add(string.Format(" created_at <= '{0}' ", endTime));
            }
            // conditionList always holds the group condition, so the WHERE clause is always
            // present.
            if (conditionList.Count > 0)
            {
                sql = sql + " where " + string.Join(" and ", conditionList);

            }
            sql = sql + " order by `updated_at` desc";
            var protocols = GetDB().Query<Model.Protocol>(sql, args.ToArray());//先根据筛选条件和修改时间大小排序

            // SQLite LIKE ignores ASCII case, but string.Contains does not. This second pass
            // therefore keeps only names that contain protocolName with matching case.
            if (!string.IsNullOrEmpty(protocolName))
            {
                protocols = protocols.Where(protocol => protocol.Name.Contains(protocolName)).ToList();
            }
            // Returning here means invalid sort parameters do not throw when nothing matched.
            if (protocols.Count == 0)
                return protocols;
            // Each row's original Id, Name and CreatorName are kept aside before the next loop
            // overwrites them.
            List<Model.Protocol> chineseProtocols = new List<Model.Protocol>();
            foreach (var protocol in protocols)
            {
                Model.Protocol newtmpProtocol = new Model.Protocol();
                newtmpProtocol.Id = protocol.Id;
                newtmpProtocol.Name = protocol.Name;
                newtmpProtocol.CreatorName = protocol.CreatorName;

                chineseProtocols.Add(newtmpProtocol);
            }
            List<Model.Protocol> newProtocols = new List<Model.Protocol>();
            foreach (var protocol in protocols)
            {
                // The sort keys are whatever ChineseToPinYinUtil.GetABC returns, so ordering by
                // name or creator follows those converted values rather than the stored text.
                protocol.CreatorName = ChineseToPinYinUtil.GetABC(protocol.CreatorName);
                protocol.Name = ChineseToPinYinUtil.GetABC(protocol.Name);
            }

            // order 0 means descending and 1 ascending. An empty collation is accepted only with
            // order 0. Any other pair throws code -1; for example, "creator_name" with order 1
            // sorts ascending by the converted creator name.
            if (string.IsNullOrEmpty(collation) && order == 0)
            {
                newProtocols = protocols.OrderByDescending(tmpProtocol => tmpProtocol.UpdateAt).ToList();
            }
            else if ("updated_at".Equals(collation) && order == 0)
            {
                //降序前端给0
                newProtocols = protocols.OrderByDescending(tmpProtocol => tmpProtocol.UpdateAt).ToList();
            }
            else if ("updated_at".Equals(collation) && order == 1)
            {
                newProtocols = protocols.OrderBy(tmpProtocol => tmpProtocol.UpdateAt).ToList();
            }
            else if ("creator_name".Equals(collation) && order == 0)
            {
                newProtocols = protocols.OrderByDescending(tmpProtocol => tmpProtocol.CreatorName).ToList();
            }
            else if ("creator_name".Equals(collation) && order == 1)
            {
                newProtocols = protocols.OrderBy(tmpProtocol => tmpProtocol.CreatorName).ToList();
            }
            else if ("protocol_name".Equals(collation) && order == 0)
            {
                newProtocols = protocols.OrderByDescending(tmpProtocol => tmpProtocol.Name).ToList();
            }
            else if ("protocol_name".Equals(collation) && order == 1)
            {
                newProtocols = protocols.OrderBy(tmpProtocol => tmpProtocol.Name).ToList();
            }
            else
            {
                throw new BizException(-1, "排序参数错误");
            }
            // Original names are restored by matching Id with a nested loop over both lists, so
            // the cost grows with the square of the result count.
            foreach (var newProtocol in newProtocols)
            {
                foreach (var chinesePro in chineseProtocols)
                {
                    if (newProtocol.Id == chinesePro.Id)
                    {
                        newProtocol.Name = chinesePro.Name;
                        newProtocol.CreatorName = chinesePro.CreatorName;
                    }
                }
                FormatLabware(newProtocol);
                newProtocol.ExpectedRunTime = TimeUtil.SecToHMS(newProtocol.RunTime);
            }
            return newProtocols;
            
        }
        /// <summary>
        /// Parses each tube field as Labware JSON and replaces it with Volume, "ml_" and Brand
        /// joined. For example, Volume 10 with Brand X becomes "10ml_X". The volume uses float
        /// ToString, so its formatting follows the current culture. The same object is changed and
        /// returned, so calling this twice on one object would try to parse display text as JSON.
        /// </summary>
        public Model.Protocol FormatLabware(Model.Protocol protocol)
        {

            Labware elutionTubeInfo = JsonConvert.DeserializeObject<Labware>(protocol.ElutionTubeInfo);
            protocol.ElutionTubeInfo = elutionTubeInfo.Volume.ToString() + "ml_"   +elutionTubeInfo.Brand;
            Labware reagentTubeInfo = JsonConvert.DeserializeObject<Labware>(protocol.ReagentTubeInfo);
            protocol.ReagentTubeInfo = reagentTubeInfo.Volume.ToString() + "ml_" +reagentTubeInfo.Brand;
            Labware sampleTubeInfo = JsonConvert.DeserializeObject<Labware>(protocol.SampleTubeInfo);
            protocol.SampleTubeInfo = sampleTubeInfo.Volume.ToString() + "ml_" + sampleTubeInfo.Brand;
            return protocol;
        }

    }
}
