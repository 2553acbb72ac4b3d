/*
 * JSON-only record that labels two float arrays, volume and modified, with a type string.
 */
using Newtonsoft.Json;
using System;

namespace AS.Model.Biz
{
    public class TransferLiquidCalibration
    {
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "volume")]
        public float[] Volume { get; set; }

        [JsonProperty(PropertyName = "modified")]
        public float[] Modified { get; set; }
    }
}
