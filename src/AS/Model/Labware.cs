/*
 * Persisted consumable definition in the labware table: a tube type, a brand, a volume in
 * microlitres and millimetre geometry (bottom diameter, depth, inner height, cap height), each
 * also a JSON key. Instrument uses it as the element type of its labware list, and TubeType
 * gathers the three tube type codes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using SQLite;

namespace AS.Model
{
    [Table("labware")]
    public class Labware : BaseModel
    {
        /// <summary>
        /// Const fields are fixed at compile time, so naming them before their declarations below
        /// is valid. The list is a mutable static shared by every caller, suited to a Contains
        /// check against Type.
        /// </summary>
        public static List<string> TubeType = new List<string>()
        {
            TYPE_ELUTION_TUBE,
            TYPE_REAGENT_TUBE,
            TYPE_SAMPLE_TUBE,
        };

        public const string TYPE_ELUTION_TUBE = "elution_tube";

        public const string TYPE_REAGENT_TUBE = "reagent_tube";

        public const string TYPE_SAMPLE_TUBE = "sample_tube";

        /// <summary>
        /// 耗材类型
        /// 取值均为TYPE_中的常量
        /// </summary>
        [Column("type"), JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [Column("brand"), JsonProperty(PropertyName = "brand")]
        public string Brand { get; set; }

        /// <summary>
        /// 样本管耗材体积
        /// 单位：μL
        /// </summary>
        [Column("volume"), JsonProperty(PropertyName = "volume")]
        public float Volume { get; set; }

        /// <summary>
        /// 底面直径
        /// 单位：mm
        /// </summary>
        [Column("buttom_diameter"), JsonProperty(PropertyName = "buttom_diameter")]
        public float ButtomDiameter { get; set; }

        /// <summary>
        /// 井深度
        /// 单位：mm
        /// </summary>
        [Column("depth"), JsonProperty(PropertyName = "depth")]
        public float Depth { get; set; }

        /// <summary>
        /// 内部高度
        /// 单位：mm
        /// </summary>
        [Column("inner_height"), JsonProperty(PropertyName = "inner_height")]
        public float InnerHeight { get; set; }

        /// <summary>
        /// 盖子高度
        /// 单位：mm
        /// </summary>
        [Column("cap_height"), JsonProperty(PropertyName = "cap_height")]
        public float CapHeight { get; set; }

    }
}
