/*
 * Persisted protocol (kit) definition in the protocol table: a name, cartridge size, pre-packaged
 * flag, creator, favorite state, tube info held as JSON text, reagent and sample volumes, a remark
 * and an estimated run time. The formatted run time and the Step list are marked Ignore, so they
 * exist only in memory and JSON and must be filled separately before serializing. CartridgeChecked
 * lists the cartridge values 5, 7 and 8.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using SQLite;

namespace AS.Model
{
    [Table("protocol")]
    public class Protocol : BaseModel
    {
        public const int CARTRIDGE_FIVE = 5;

        /// <summary>
        /// Naming CARTRIDGE_SEVEN and CARTRIDGE_EIGHT before their declarations works because const
        /// values are fixed at compile time and do not depend on initializer order. The list itself
        /// is a mutable static shared across the process.
        /// </summary>
        public static List<int> CartridgeChecked = new List<int>()
        {
            CARTRIDGE_FIVE,
            CARTRIDGE_SEVEN,
            CARTRIDGE_EIGHT,
        };

        public const int CARTRIDGE_SEVEN = 7;

        public const int CARTRIDGE_EIGHT = 8;

        /// <summary>
        /// 试剂盒名称
        /// </summary>
        [Column("name"), JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 使用的试剂盒
        /// 取值：5/7/8
        /// </summary>
        [Column("cartridge"), JsonProperty(PropertyName = "cartridge")]
        public int Cartridge { get; set; }

        /// <summary>
        /// 试剂预装载
        /// 0：不支持
        /// 1：支持
        /// </summary>
        [Column("pre_packaged"), JsonProperty(PropertyName = "pre_packaged")]
        public int PrePackaged { get; set; }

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
        /// 收藏状态
        /// </summary>
        [Column("favorites"), JsonProperty(PropertyName = "favorites")]
        public int Favorites { get; set; }

        /// <summary>
        /// 洗脱管信息
        /// JSON数组
        /// </summary>
        [Column("elution_tube_info"), JsonProperty(PropertyName = "elution_tube_info")]
        public string ElutionTubeInfo { get; set; }

        /// <summary>
        /// 缓冲液耗材信息
        /// JSON数组
        /// </summary>
        [Column("reagent_tube_info"), JsonProperty(PropertyName = "reagent_tube_info")]
        public string ReagentTubeInfo { get; set; }

        /// <summary>
        /// 缓冲液加液体积
        /// 单位：μL
        /// </summary>
        [Column("reagent_volume"), JsonProperty(PropertyName = "reagent_volume")]
        public int ReagentVolume { get; set; }

        /// <summary>
        /// 样本管信息
        /// JSON数组
        /// </summary>
        [Column("sample_tube_info"), JsonProperty(PropertyName = "sample_tube_info")]
        public string SampleTubeInfo { get; set; }

        /// <summary>
        /// 样本加液体积
        /// 单位：μL
        /// </summary>
        [Column("sample_volume"), JsonProperty(PropertyName = "sample_volume")]
        public int SampleVolume { get; set; }

        /// <summary>
        /// 文件备注
        /// </summary>
        [Column("remark"), JsonProperty(PropertyName = "remark")]
        public string Remark { get; set; }

        /// <summary>
        /// 运行预计花费的时间
        /// </summary>
        [Column("run_time"), JsonProperty(PropertyName = "run_time")]
        public int RunTime { get; set; }

        /// <summary>
        /// 格式化后的运行时间
        /// </summary>
        [Ignore, JsonProperty(PropertyName = "expected_run_time")]
        public string ExpectedRunTime { get; set; }

        /// <summary>
        /// This list is not a column. Steps live in their own step table with a protocol_id column,
        /// so a protocol read from or written to SQLite does not carry this list by itself.
        /// </summary>
        [Ignore, JsonProperty(PropertyName = "steps")]
        public List<Step> Steps { get; set; }

    }
}
