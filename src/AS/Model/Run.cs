/*
 * Persisted record of one execution in the run table. It stores the source protocol's id, name and
 * info text, the creator, the starting step id, a JSON array of the step ids to run (including the
 * start step), the sample count, sample info as JSON text and a finishing time. RunLog rows point
 * back to it through their run_id column.
 */
using Newtonsoft.Json;
using SQLite;

namespace AS.Model
{
    /// <summary>
    /// Inherits id, created_at and updated_at from BaseModel. Like those fields, the finishing time
    /// here is a plain int column. The JSON arrays are stored as strings that callers must
    /// serialize and parse themselves.
    /// </summary>
    [Table("run")]
    public class Run : BaseModel
    {
        /// <summary>
        /// protocolId 原始的ID
        /// </summary>
        [Column("protocol_id"), JsonProperty(PropertyName = "protocol_id")]
        public int ProtocolId { get; set; }

        /// <summary>
        /// 试剂盒名称
        /// </summary>
        [Column("protocol_name"), JsonProperty(PropertyName = "protocol_name")]
        public string ProtocolName { get; set; }

        /// <summary>
        /// 运行的试剂盒信息
        /// </summary>
        [Column("protocol_info"), JsonProperty(PropertyName = "protocol_info")]
        public string ProtocolInfo { get; set; }

        /// <summary>
        /// 试剂盒创建者用户ID
        /// </summary>
        [Column("creator_id"), JsonProperty(PropertyName = "creator_id")]
        public int CreatorId { get; set; }

        /// <summary>
        /// 试剂盒创建者用户名
        /// </summary>
        [Column("creator_name"), JsonProperty(PropertyName = "creator_name")]
        public string CreatorName { get; set; }

        /// <summary>
        /// 开始步骤的ID
        /// </summary>
        [Column("start_step_id"), JsonProperty(PropertyName = "start_step_id")]
        public int StartStepId { get; set; }

        /// <summary>
        /// 运行的步骤ID
        /// JSON数组
        /// 包含开始步骤
        /// </summary>
        [Column("run_step_ids"), JsonProperty(PropertyName = "run_step_ids")]
        public string RunStepIds { get; set; }

        /// <summary>
        /// 样本数量
        /// </summary>
        [Column("sample_number"), JsonProperty(PropertyName = "sample_number")]
        public int SampleNumber { get; set; }

        /// <summary>
        /// 样本信息
        /// JSON数组
        /// </summary>
        [Column("sample_info"), JsonProperty(PropertyName = "sample_info")]
        public string SampleInfo { get; set; }

        /// <summary>
        /// 运行时间
        /// </summary>
        [Column("finished_time"), JsonProperty(PropertyName = "finished_time")]
        public int FinishedTime { get; set; }
    }
}
