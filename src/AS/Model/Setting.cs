/*
 * Key-value settings row in the setting table; each row pairs a string key with one integer value.
 * The KEY_ constants name the keys, and some keys have their own value constants: the HEPA filter
 * modes, the language and the OEM image. InstrumentParameters groups sixteen motion and pipetting
 * keys, and AllowedClearKeys lists the usage counters that may be reset. Because Value is an int,
 * every setting is stored as a whole number, including delays and times.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using SQLite;

namespace AS.Model
{
    [Table("setting")]
    public class Setting : BaseModel
    {
        public const string KEY_HORIZONTAL_SPEED = "horizontal_speed";

        public const string KEY_MAGNETIC_ROD_LIFTING_SPEED = "magnetic_rod_lifting_speed";

        public const string KEY_MAGNETIC_ROD_SLEEVE_LIFTING_SPEED = "magnetic_rod_sleeve_lifting_speed";

        public const string KEY_ASPIRATE_SPEED = "aspirate_speed";

        public const string KEY_ASPIRATE_ACCELERATION = "aspirate_acceleration";

        public const string KEY_ASPIRATE_DELAY = "aspirate_delay";

        public const string KEY_DISPENSE_SPEED = "dispense_speed";

        public const string KEY_DISPENSE_ACCELERATION = "dispense_acceleration";

        public const string KEY_DISPENSE_DELAY = "dispense_delay";

        public const string KEY_BLOW_LIQUID = "blow_liquid";

        public const string KEY_AIR_GAP = "air_gap";

        public const string KEY_PRE_WETTING_CYCLE = "pre_wetting_cycle";

        public const string KEY_TIP_ASPIRATE_SPEED = "tip_aspirate_speed";

        public const string KEY_TIP_DISPENSE_SPEED = "tip_dispense_speed";

        public const string KEY_TIP_DISPENSE_DELAY = "tip_dispense_delay";

        public const string KEY_MAGNETIC_SPEED = "magnetic_speed";

        public const string KEY_CLEANING_PIERCING_NEEDLES_TIME = "cleaning_piercing_needles_time";

        public const string KEY_TIGHTNESS_TIME = "tightness_time";

        public const string KEY_O_RINGS_MAINTENANCE_TIME = "o_rings_maintenance_time";

        /// <summary>
        /// This key and the three keys just above it are not in InstrumentParameters, which holds
        /// only the sixteen keys from horizontal_speed through magnetic_speed.
        /// </summary>
        public const string KEY_ENCRYPTION = "encryption";


        /// <summary>
        /// 仪器参数字段
        /// </summary>
        public static List<string> InstrumentParameters = new List<string>()
        {
            KEY_HORIZONTAL_SPEED,
            KEY_MAGNETIC_ROD_LIFTING_SPEED,
            KEY_MAGNETIC_ROD_SLEEVE_LIFTING_SPEED,
            KEY_ASPIRATE_SPEED,
            KEY_ASPIRATE_ACCELERATION,
            KEY_ASPIRATE_DELAY,
            KEY_DISPENSE_SPEED,
            KEY_DISPENSE_ACCELERATION,
            KEY_DISPENSE_DELAY,
            KEY_BLOW_LIQUID,
            KEY_AIR_GAP,
            KEY_PRE_WETTING_CYCLE,
            KEY_TIP_ASPIRATE_SPEED,
            KEY_TIP_DISPENSE_SPEED,
            KEY_TIP_DISPENSE_DELAY,
            KEY_MAGNETIC_SPEED
        };


        /// <summary>
        /// Under this key, Value is one of the four HEPA_FILTER_ modes numbered 1 to 4. None of
        /// them is 0.
        /// </summary>
        public const string KEY_HEPA_FILTER = "hepa_filter";

        public const int HEPA_FILTER_ON = 1;

        public const int HEPA_FILTER_OFF = 2;

        public const int HEPA_FILTER_AUTO_ON_IMMEDIATELY = 3;

        public const int HEPA_FILTER_AUTO_ON_OPEN_DOOR = 4;

        /// <summary>
        /// The pipettor, UV and HEPA keys each form a group of used, total-or-life, alarm and
        /// remain entries. Only the three used-count and used-time keys appear in AllowedClearKeys.
        /// </summary>
        public const string KEY_PIPETTOR_USED_NUMBER = "pipettor_used_number";

        public const string KEY_PIPETTOR_TOTAL_NUMBER = "pipettor_total_number";

        public const string KEY_PIPETTOR_ALARM = "pipettor_alarm";

        public const string KEY_PIPETTOR_REMAIN_NUMBER = "pipettor_remain_number";

        public const string KEY_UV_USED_TIME = "uv_used_time";

        public const string KEY_UV_LIFE_TIME = "uv_life_time";

        public const string KEY_UV_ALARM = "uv_alarm";

        public const string KEY_UV_REMAIN_TIME = "uv_remain_time";

        public const string KEY_HEPA_USED_TIME = "hepa_used_time";

        public const string KEY_HEPA_LIFE_TIME = "hepa_life_time";

        public const string KEY_HEPA_ALARM = "hepa_alarm";

        public const string KEY_HEPA_REMAIN_TIME = "hepa_remain_time";

        public const string KEY_TOTAL_TIME = "total_time";

        /// <summary>
        /// Under this key, Value is LANGUAGE_ZH (0) or LANGUAGE_EN (1). Because 0 is also the int
        /// default, a row whose Value was never set reads as Chinese.
        /// </summary>
        public const string KEY_LANGUAGE = "language";

        public const int LANGUAGE_ZH = 0;

        public const int LANGUAGE_EN = 1;

        /// <summary>
        /// 允许被清零的值
        /// 配置或使用的总数
        /// </summary>
        public static List<string> AllowedClearKeys = new List<string>()
        {
            KEY_PIPETTOR_USED_NUMBER,
            KEY_UV_USED_TIME,
            KEY_HEPA_USED_TIME,
        };


        /// <summary>
        /// Under this key, Value is one of the three OEM_IMG_ constants, 1 to 3.
        /// </summary>
        public const string KEY_OEM_IMG = "oem_img";

        public const int OEM_IMG_SELREDEX = 1;

        public const int OEM_IMG_NEUTRAL = 2;

        public const int OEM_IMG_OTHER = 3;

        [Column("key"), JsonProperty(PropertyName = "key")]
        public string Key { get; set; }

        /// <summary>
        /// A single int serves every key, so no setting can hold a fractional value.
        /// </summary>
        [Column("value"), JsonProperty(PropertyName = "value")]
        public int Value { get; set; }
    }
}
