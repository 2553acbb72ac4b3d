/*
 * JSON-only container with no table mapping, holding instrument configuration under snake_case
 * keys: labware entries, a free-form parameter map, temperature, worktable and liquid-transfer
 * calibration lists, OEM strings and a part number. Its labware and worktable lists reuse the
 * persisted Labware and Worktable entity types as elements.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using SQLite;

namespace AS.Model.Biz
{
    public class Instrument
    {
        [JsonProperty(PropertyName = "labware")]
        public List<Labware> Labware { get; set; }

        /// <summary>
        /// Values are typed as object, so whatever JSON token types the input holds are kept
        /// without conversion.
        /// </summary>
        [JsonProperty(PropertyName = "parameters")]
        public Dictionary<string, object> Parameters { get; set; }

        [JsonProperty(PropertyName = "temperature_calibration")]
        public List<TemperatureCalibration> TemperatureCalibrations { get; set; }

        [JsonProperty(PropertyName = "worktable_calibration")]
        public List<Worktable> WorktableCalibrations { get; set; }

        [JsonProperty(PropertyName = "transfer_liquid_calibration")]
        public List<TransferLiquidCalibration> TransferLiquidCalibrations { get; set; }

        [JsonProperty(PropertyName = "oem")]
        public List<string> Oem { get; set; }

        [JsonProperty(PropertyName = "pn_number")]
        public string PnNumber { get; set; }

    }
}
