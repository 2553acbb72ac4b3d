/*
 * Persisted worktable calibration row in the worktable table: a type from the TYPE_ constants, a
 * labware count from the LABWARE_ constants (0, 5, 7 or 8), Y and Z float coordinates and an is_ok
 * integer flag. Instrument uses this class as the element type of its worktable_calibration list.
 */
using Newtonsoft.Json;
using System;
using SQLite;

namespace AS.Model
{
    [Table("worktable")]
    public class Worktable : BaseModel
    {
        public const string TYPE_TIPS = "tips";

        public const string TYPE_MAGNETIC_SLEEVE = "magnetic_sleeve";

        public const string TYPE_CARTRIDGE_RACK_TIPS = "cartridge_rack_tips";
        public const string TYPE_CARTRIDGE_RACK_SLEEVE = "cartridge_rack_sleeve";
        public const string TYPE_CARTRIDGE_RACK_ROD = "cartridge_rack_rod";

        /// <summary>
        /// These three tube type strings have the same text as Labware's TYPE_ constants, so a
        /// value stored under either class compares equal to the other.
        /// </summary>
        public const string TYPE_REAGENT_TUBE = "reagent_tube";

        public const string TYPE_ELUTION_TUBE = "elution_tube";

        public const string TYPE_SAMPLE_TUBE = "sample_tube";

        /// <summary>
        /// LABWARE_FIVE, SEVEN and EIGHT equal Protocol's CARTRIDGE_ values. Zero is also the int
        /// default for a Labware column that was never set.
        /// </summary>
        public const int LABWARE_ZERO = 0;
        public const int LABWARE_FIVE = 5;
        public const int LABWARE_SEVEN = 7;
        public const int LABWARE_EIGHT = 8;


        [Column("type"), JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [Column("labware"), JsonProperty(PropertyName = "labware")]
        public int Labware { get; set; }

        [Column("y"), JsonProperty(PropertyName = "y")]
        public float Y { get; set; }

        [Column("z"), JsonProperty(PropertyName = "z")]
        public float Z { get; set; }

        [Column("is_ok"), JsonProperty(PropertyName = "is_ok")]
        public int IsOk { get; set; }
    }
}
