/*
 * Persisted per-step log entry in the run_log table, linked to a Run by run_id and to a step by
 * step_id. Each entry holds English and Chinese descriptions, an error code and message for
 * failures, and an integer status.
 */
using Newtonsoft.Json;
using SQLite;

namespace AS.Model
{
    [Table("run_log")]
    public class RunLog : BaseModel
    {
        /// <summary>
        /// Status values: 1 running, 2 complete, 3 failure. No constant is 0, so a RunLog whose
        /// Status is left at the int default matches none of them.
        /// </summary>
        public const int STATUS_RUNNING = 1;
        public const int STATUS_COMPLETE = 2;
        public const int STATUS_FAILURE = 3;

        /// <summary>
        /// runId 外键
        /// </summary>
        [Column("run_id"), JsonProperty(PropertyName = "run_id")]
        public int RunId { get; set; }

        /// <summary>
        /// step_id 原始的ID
        /// </summary>
        [Column("step_id"), JsonProperty(PropertyName = "step_id")]
        public int StepId { get; set; }

        /// <summary>
        /// 英文的列表描述
        /// </summary>
        [Column("desc_en"), JsonProperty(PropertyName = "desc_en")]
        public string DescEn { get; set; }

        /// <summary>
        /// 中文的列表描述
        /// </summary>
        [Column("desc_zh"), JsonProperty(PropertyName = "desc_zh")]
        public string DescZh { get; set; }

        /// <summary>
        /// 失败时的错误代码
        /// </summary>
        [Column("error_code"), JsonProperty(PropertyName = "error_code")]
        public string ErrorCode { get; set; }

        /// <summary>
        /// 失败时的错误信息
        /// </summary>
        [Column("error_info"), JsonProperty(PropertyName = "error_info")]
        public string ErrorInfo { get; set; }

        /// <summary>
        /// 运行日志的状态
        /// </summary>
        [Column("status"), JsonProperty(PropertyName = "status")]
        public int Status { get; set; }

    }
}
