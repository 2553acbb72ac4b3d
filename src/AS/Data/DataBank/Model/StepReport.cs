/*
 * Carries the settings and outcome of one protocol step as plain auto-properties. Times such as
 * StepRunStartTime are kept as text, and numeric settings are split between int and float. Record
 * holds these in its StepReport collection.
 */
namespace AS.Report.Model
{
    /// <summary>
    /// Properties have no validation or change notification, so any value, including negative
    /// numbers or null strings, is stored as given, and later edits are not announced to bound
    /// views.
    /// </summary>
    public class StepReport
    {
        public string StepName { get; set; }
        public string StepType { get; set; }
        public string StepRunStartTime { get; set; }
        public string ErrorRecord { get; set; }
        public string Tips { get; set; }
        public string Well { get; set; }
        public string DestinationWell { get; set; }
        public float IncubatorTemperature { get; set; }
        public float IncubatorTime { get; set; }
        public float Volume { get; set; }
        public int MixNumberBeforeAspirating { get; set; }
        public float AspiratePosition { get; set; }
        public float DispensePosition { get; set; }
        public int MixSpeed { get; set; }
        public float MixTime { get; set; }
        public float MixHeight { get; set; }
        public float MixVolume { get; set; }
        /// <summary>
        /// TemperatureOn, PreHeating, PreCooling and MagnetOn are int, so they accept any integer,
        /// not just two states.
        /// </summary>
        public int TemperatureOn { get; set; }
        public float Temperature { get; set; }
        public int PreHeating { get; set; }
        public int PreHeatingSeconds { get; set; }
        public int PreCooling { get; set; }
        public int MagnetOn { get; set; }
        public string MagnetType { get; set; }
        public int Segments { get; set; }
        public int IntervalStayTime { get; set; }
        public int EveryMagneticTime { get; set; }
        public int LiquidLevelMagneticTime { get; set; }
        public int Cycle { get; set; }
        public int BeatSpeed { get; set; }
        public int MagneticSpeed { get; set; }
        public int LowestMagneticPosition { get; set; }
        public float DryingTime { get; set; }
        public float DryingPosition { get; set; }
        public float DiscardMixTime { get; set; }
        public int DiscardMixHeight { get; set; }
        public int DiscardMixVolume { get; set; }
        public int ExpectedMagneticTotalTime { get; set; }
    }
}
