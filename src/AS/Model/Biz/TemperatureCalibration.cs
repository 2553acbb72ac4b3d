/*
 * JSON-only record for one temperature calibration entry: a position label, a temperature and an
 * adj_info map of named float adjustments.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace AS.Model.Biz
{
    public class TemperatureCalibration
    {
        [JsonProperty(PropertyName = "position")]
        public string Position { get; set; }

        /// <summary>
        /// 温度
        /// </summary>
        [JsonProperty(PropertyName = "temperature")]
        public float Temperature { get; set; }

        [JsonProperty(PropertyName = "adj_info")]
        public Dictionary<string, float> AdjInfo { get; set; }
    }
}
