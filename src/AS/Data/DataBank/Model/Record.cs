/*
 * Holds one run report as mutable properties: run timing, operator, protocol, tube and volume
 * settings, instrument details, and an ObservableCollection of per-step StepReport entries. The
 * constructor stamps ReportTime and creates the empty step list. setTime can later restamp
 * ReportTime in a layout that depends on the language. Only CK, VZ and Selected raise
 * PropertyChanged, so a bound view sees changes to those three but not to the auto-properties.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using AS.Report.Model;

namespace AS.Report.Model
{
    public class Record:INotifyPropertyChanged
    {
        public string ReportTime { get; set; }
        public Record()
        {
            // Stamps the creation moment month-first, the same layout setTime uses for English, so
            // a record never starts with a null ReportTime.
            ReportTime = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
            // Starts empty rather than null, so callers can add steps without a null check.
            StepReport = new ObservableCollection<StepReport>();
        }
        /// <summary>
        /// Overwrites ReportTime with the current moment, not the constructor's time. English gives
        /// month/day/year and every other LanguageType gives year/month/day, both with 24-hour
        /// time.
        /// </summary>
        public void setTime(LanguageType languageType) {
            if(languageType == LanguageType.English)
            {
                ReportTime = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
            }
            else
            {
                ReportTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            }
            
        }
        public int Id { get; set; }
        public string ProtocolName { get; set; }
        public string RunStartedTime { get; set; }
        public string RunFinishedTime { get; set; }
        public string RunTotalTime { get; set; }
        public string Operator { get; set; }
        public int SampleNumber { get; set; }
        public string RunSampleId { get; set; }
        public string ErrorCode { get; set; }
        public string Protocol { get; set; }
        public string CreatorName { get; set; }
        public string UpdatedTime { get; set; }
        public string PrePackaged { get; set; }
        public string Cartridge { get; set; }
        public string ElutionTube { get; set; }
        public string ReagentTube { get; set; }
        public string SampleTube { get; set; }
        public int ElutionVolume { get; set; }
        public int ReagentVolume { get; set; }
        public int SampleVolume { get; set; }
        public string Remark { get; set; }
        public string InstrumentName { get; set; }
        public string InstrumentType { get; set; }
        public string InstrumentPnNumber { get; set; }
        public string InstrumentUi { get; set; }
        public string InstrumentMixMotion { get; set; }
        public string InstrumentTemperatureControl { get; set; }
        public string InstrumentAuxiliary { get; set; }

        private bool _CK;
        public bool CK
        {
            get
            {
                return _CK;
            }
            set
            {
                // Assigning the value already held is ignored and raises no event; VZ and Selected
                // follow the same rule.
                if (value != _CK)
                {
                    _CK = value;
                    NotifyPropertyChanged("CK");
                }
            }
        }

        private bool _VZ;
        public bool VZ
        {
            get
            {
                return _VZ;
            }
            set
            {
                if (value != _VZ)
                {
                    _VZ = value;
                    NotifyPropertyChanged("VZ");
                }
            }
        }

        private bool _Selected;
        public bool Selected
        {
            get { return _Selected; }
            set
            {
                if (value != _Selected)
                {
                    _Selected = value;
                    NotifyPropertyChanged("Selected");
                }
            }
        }

        public ObservableCollection<StepReport> StepReport { get; set; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Checks PropertyChanged for null because the event has no handlers until something
        /// subscribes, and invoking it then would throw.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
}
