/*
 * Persisted protocol step in the step table, linked to its protocol by protocol_id and ordered by
 * an order column. The type string, drawn from the TYPE_ constants, tells which of the many
 * parameter columns apply; incubation, pipetting, mixing, temperature, magnetic capture, drying
 * and discard-mixing settings all share one wide row. TYPE_DICT and TYPE_DICT_EN map each type
 * code to a Chinese or English label, and each Is... method compares Type with one constant.
 * Several numeric fields use -1 for disabled, per their own comments.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using SQLite;

namespace AS.Model
{
    /// <summary>
    /// Extends BaseModel, so GetColumns&lt;Step&gt;() returns all of these snake_case column names
    /// plus id, created_at and updated_at. It leaves out ExpectedMagneticTotalTime because that
    /// property has Ignore and no Column attribute.
    /// </summary>
    [Table("step")]
    public class Step : BaseModel
    {
        /// <summary>
        /// Keyed by the same ten type codes as TYPE_DICT_EN. The dictionary indexer throws
        /// KeyNotFoundException for a Type outside the TYPE_ constants, so unchecked input needs
        /// TryGetValue or ContainsKey.
        /// </summary>
        public static Dictionary<string, string> TYPE_DICT = new Dictionary<string, string>
        {
            {TYPE_INCUBATOR, "孵育"},
            {TYPE_TRANSFER, "移液"},
            {TYPE_LYSIS, "裂解"},
            {TYPE_BIND, "结合"},
            {TYPE_WASH, "洗涤"},
            {TYPE_ELUTION, "洗脱"},
            {TYPE_DISCARD, "弃磁"},
            {TYPE_PAUSE, "暂停"},
            {TYPE_CUSTOM, "自定义"},
            {TYPE_UNLOAD_LABWARE, "卸载耗材"}
        };

        /// <summary>
        /// English labels for the same ten codes. The incubator code maps to the label
        /// StepParameter, and the other codes map to words matching their names.
        /// </summary>
        public static Dictionary<string, string> TYPE_DICT_EN = new Dictionary<string, string>
        {
            {TYPE_INCUBATOR, "StepParameter"},
            {TYPE_TRANSFER, "Transfer"},
            {TYPE_LYSIS, "Lysis"},
            {TYPE_BIND, "Bind"},
            {TYPE_WASH, "Wash"},
            {TYPE_ELUTION, "Elution"},
            {TYPE_DISCARD, "Discard"},
            {TYPE_PAUSE, "Pause"},
            {TYPE_CUSTOM, "Custom"},
            {TYPE_UNLOAD_LABWARE, "Unload Labware"},
        };

        /// <summary>
        /// Type codes stored in the type column. The label dictionaries and the Is... methods all
        /// key on these exact lowercase strings, and C# string equality is ordinal and
        /// case-sensitive, so a value such as "Wash" matches nothing.
        /// </summary>
        public const string TYPE_INCUBATOR = "incubator";

        public const string TYPE_TRANSFER = "transfer";

        public const string TYPE_LYSIS = "lysis";

        public const string TYPE_BIND = "bind";

        /// <summary>
        /// Worked example: with Type set to "wash", IsWash() returns true, TYPE_DICT["wash"] gives
        /// 洗涤 and TYPE_DICT_EN["wash"] gives Wash. Every other Is... method returns false for that
        /// step.
        /// </summary>
        public const string TYPE_WASH = "wash";

        public const string TYPE_ELUTION = "elution";

        public const string TYPE_DISCARD = "discard";

        public const string TYPE_PAUSE = "pause";

        public const string TYPE_CUSTOM = "custom";

        /// <summary>
        /// This is the only type code made of two words joined by an underscore; its labels are
        /// 卸载耗材 and Unload Labware.
        /// </summary>
        public const string TYPE_UNLOAD_LABWARE = "unload_labware";

        /// <summary>
        /// Values for MagnetType; these are the only two named, matching the tip and sleeve choices
        /// in MagnetType's comment.
        /// </summary>
        public const string MAGNET_TYPE_TIP = "tip";

        public const string MAGNET_TYPE_SLEEVE = "sleeve";


        /// <summary>
        /// 关联试剂盒
        /// </summary>
        [Column("protocol_id"), JsonProperty(PropertyName = "protocol_id")]
        public int ProtocolId { get; set; }

        /// <summary>
        /// 步骤顺序
        /// </summary>
        [Column("order"), JsonProperty(PropertyName = "order")]
        public int Order { get; set; }

        /// <summary>
        /// 步骤类型编码
        /// 取值均为TYPE_XXX中的常量
        /// </summary>
        [Column("type"), JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// A free-text name stored alongside Type. The Is... methods and the label dictionaries
        /// read Type, not this name.
        /// </summary>
        [Column("step_name"), JsonProperty(PropertyName = "step_name")]
        public string StepName { get; set; }

        /// <summary>
        /// 吸头
        /// 取值1~96
        /// N行*12列 即
        /// A1,B1,C1,D1,E1,F1,G1,H1
        /// A2,B2,C2,D2,E2,F2,G2,H2
        /// A3,B3,C3,D3,E3,F3,G3,H3
        /// A4,B4,C4,D4,E4,F4,G4,H4
        /// A5,B5,C5,D5,E5,F5,G5,H5
        /// A6,B6,C6,D6,E6,F6,G6,H6
        /// A7,B7,C7,D7,E7,F7,G7,H7
        /// A8,B8,C8,D8,E8,F8,G8,H8
        /// A9,B9,C9,D9,E9,F9,G9,H9
        /// A10,B10,C10,D10,E10,F10,G10,H10
        /// A11,B11,C11,D11,E11,F11,G11,H11
        /// A12,B12,C12,D12,E12,F12,G12,H12
        /// </summary>
        [Column("tips"), JsonProperty(PropertyName = "tips")]
        public string Tips { get; set; }

        /// <summary>
        /// 吸液孔位
        /// 取值：1~96
        /// </summary>
        [Column("well"), JsonProperty(PropertyName = "well")]
        public string Well { get; set; }

        /// <summary>
        /// 目的孔位
        /// 取值：1~96
        /// </summary>
        [Column("destination_well"), JsonProperty(PropertyName = "destination_well")]
        public string DestinationWell { get; set; }

        /// <summary>
        /// 孵育温度
        /// 单位：摄氏度
        /// 22.0~65.0
        /// 精度：0.1
        /// </summary>
        [Column("incubator_temperature"), JsonProperty(PropertyName = "incubator_temperature")]
        public float IncubatorTemperature { get; set; }

        /// <summary>
        /// 孵育持续时间
        /// 单位：秒
        /// 0~2147483647
        /// </summary>
        [Column("incubator_time"), JsonProperty(PropertyName = "incubator_time")]
        public float IncubatorTime { get; set; }

        /// <summary>
        /// 加液体积
        /// 单位：μL
        /// </summary>
        [Column("volume"), JsonProperty(PropertyName = "volume")]
        public float Volume { get; set; }

        /// <summary>
        /// 抽液前预混合次数
        /// -1：不预混合
        /// 0~100
        /// </summary>
        [Column("mix_number_before_aspirating"), JsonProperty(PropertyName = "mix_number_before_aspirating")]
        public int MixNumberBeforeAspirating { get; set; }

        /// <summary>
        /// 吸液时枪头位置
        /// 单位：mm
        /// 0~90
        /// 精度：0.1
        /// </summary>
        [Column("aspirate_position"), JsonProperty(PropertyName = "aspirate_position")]
        public float AspiratePosition { get; set; }

        /// <summary>
        /// 排液时枪头位置
        /// 单位：mm
        /// 10~100
        /// 精度：0.1
        /// </summary>
        [Column("dispense_position"), JsonProperty(PropertyName = "dispense_position")]
        public float DispensePosition { get; set; }

        /// <summary>
        /// 混匀速度
        /// -1：表示禁止
        /// 0~1000
        /// </summary>
        [Column("mix_speed"), JsonProperty(PropertyName = "mix_speed")]
        public int MixSpeed { get; set; }

        /// <summary>
        /// 混匀时间
        /// 单位：秒
        /// 0~2147483647
        /// 精度：0.1
        /// </summary>
        [Column("mix_time"), JsonProperty(PropertyName = "mix_time")]
        public float MixTime { get; set; }

        /// <summary>
        /// 混匀时枪头的高度
        /// 0~90
        /// 单位：毫米
        /// 精度：0.1
        /// </summary>
        [Column("mix_height"), JsonProperty(PropertyName = "mix_height")]
        public float MixHeight { get; set; }

        /// <summary>
        /// 单次混匀体积
        /// 单位：μL
        /// </summary>
        [Column("mix_volume"), JsonProperty(PropertyName = "mix_volume")]
        public float MixVolume { get; set; }

        /// <summary>
        /// 是否开启恒温
        /// 取值0/1
        /// </summary>
        [Column("temperature_on"), JsonProperty(PropertyName = "temperature_on")]
        public int TemperatureOn { get; set; }

        /// <summary>
        /// 恒温温度
        /// 单位：摄氏度
        /// 41.0~65.0
        /// 精度：0.1
        /// </summary>
        [Column("temperature"), JsonProperty(PropertyName = "temperature")]
        public float Temperature { get; set; }

        /// <summary>
        /// 开启预热
        /// 取值0/1
        /// </summary>
        [Column("pre_heating"), JsonProperty(PropertyName = "pre_heating")]
        public int PreHeating { get; set; }

        /// <summary>
        /// 预热时间
        /// 单位：秒
        /// 0~2147483647
        /// </summary>
        [Column("pre_heating_seconds"), JsonProperty(PropertyName = "pre_heating_seconds")]
        public int PreHeatingSeconds { get; set; }

        /// <summary>
        /// 开启预降温
        /// 取值0/1
        /// </summary>
        [Column("pre_cooling"), JsonProperty(PropertyName = "pre_cooling")]
        public int PreCooling { get; set; }

        /// <summary>
        /// 是否开启磁吸附功能
        /// 取值0/1
        /// </summary>
        [Column("magnet_on"), JsonProperty(PropertyName = "magnet_on")]
        public int MagnetOn { get; set; }

        /// <summary>
        /// Marked Ignore, so it is never stored in the step table and travels only in JSON. A Step
        /// read from SQLite has 0 here until code sets it.
        /// </summary>
        [Ignore, JsonProperty(PropertyName = "expected_magnetic_total_time")]
        public int ExpectedMagneticTotalTime { get; set; }

        /// <summary>
        /// 磁吸附的类型
        /// 取值：tip 磨砂体  sleeve 磁力棒套筒
        /// </summary>
        [Column("magnet_type"), JsonProperty(PropertyName = "magnet_type")]
        public string MagnetType { get; set; }

        /// <summary>
        /// 分段
        /// 0 无
        /// 1 分段吸附
        /// </summary>
        [Column("segments"), JsonProperty(PropertyName = "segments")]
        public int Segments { get; set; }

        /// <summary>
        /// 间歇停留时间
        /// 秒
        /// </summary>
        [Column("interval_stay_time"), JsonProperty(PropertyName = "interval_stay_time")]
        public int IntervalStayTime { get; set; }

        /// <summary>
        /// 磁吸附时间
        /// 秒
        /// </summary>
        [Column("every_magnetic_time"), JsonProperty(PropertyName = "every_magnetic_time")]
        public int EveryMagneticTime { get; set; }

        /// <summary>
        /// 液位磁吸时间
        /// 秒
        /// </summary>
        [Column("liquid_level_magnetic_time"), JsonProperty(PropertyName = "liquid_level_magnetic_time")]
        public int LiquidLevelMagneticTime { get; set; }

        /// <summary>
        /// 吸附次数
        /// </summary>
        [Column("cycle"), JsonProperty(PropertyName = "cycle")]
        public int Cycle { get; set; }

        /// <summary>
        /// 吸附时摇晃速度
        /// 取值：0/800/1000/1200/1400/3000
        /// -1禁止
        /// 精度：1
        /// </summary>
        [Column("beat_speed"), JsonProperty(PropertyName = "beat_speed")]
        public int BeatSpeed { get; set; }

        /// <summary>
        /// 上升下探速度
        /// 取值：0/800/1000/1200
        /// -1禁止
        /// </summary>
        [Column("magnetic_speed"), JsonProperty(PropertyName = "magnetic_speed")]
        public int MagneticSpeed { get; set; }

        /// <summary>
        /// 磁力棒下探最低位置
        /// </summary>
        [Column("lowest_magnetic_position"), JsonProperty(PropertyName = "lowest_magnetic_position")]
        public int LowestMagneticPosition { get; set; }

        /// <summary>
        /// 干燥时间
        /// 单位：秒
        /// </summary>
        [Column("drying_time"), JsonProperty(PropertyName = "drying_time")]
        public float DryingTime { get; set; }

        /// <summary>
        /// 干燥位置
        /// 单位：毫米
        /// 65~130
        /// </summary>
        [Column("drying_position"), JsonProperty(PropertyName = "drying_position")]
        public float DryingPosition { get; set; }

        /// <summary>
        /// 废弃液混匀时间
        /// 单位：秒
        /// </summary>
        [Column("discard_mix_time"), JsonProperty(PropertyName = "discard_mix_time")]
        public float DiscardMixTime { get; set; }

        /// <summary>
        /// 废弃液混匀时枪头的高度
        /// 10~130
        /// 单位：毫米
        /// </summary>
        [Column("discard_mix_height"), JsonProperty(PropertyName = "discard_mix_height")]
        public int DiscardMixHeight { get; set; }

        /// <summary>
        /// 废弃液混匀体积
        /// 单位：μL
        /// </summary>
        [Column("discard_mix_volume"), JsonProperty(PropertyName = "discard_mix_volume")]
        public int DiscardMixVolume { get; set; }

        /// <summary>
        /// 预计运行时间
        /// 单位：秒
        /// </summary>
        [Column("step_run_time"), JsonProperty(PropertyName = "step_run_time")]
        public int StepRunTime { get; set; }

        /// <summary>
        /// Each of these ten checks compares Type with one TYPE_ constant. A null Type or an
        /// unlisted code makes all ten return false, so more than one can never be true at once.
        /// </summary>
        public bool IsIncubator()
        {
            return TYPE_INCUBATOR == Type;
        }

        public bool IsTransfer()
        {
            return TYPE_TRANSFER == Type;
        }

        public bool IsLysis()
        {
            return TYPE_LYSIS == Type;
        }

        public bool IsBind()
        {
            return TYPE_BIND == Type;
        }

        public bool IsWash()
        {
            return TYPE_WASH == Type;
        }

        public bool IsElution()
        {
            return TYPE_ELUTION == Type;
        }

        public bool IsDiscard()
        {
            return TYPE_DISCARD == Type;
        }

        public bool IsPause()
        {
            return TYPE_PAUSE == Type;
        }

        public bool IsCustom()
        {
            return TYPE_CUSTOM == Type;
        }

        public bool IsUnloadLabware()
        {
            return TYPE_UNLOAD_LABWARE == Type;
        }
    }
}
