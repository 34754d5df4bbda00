/*
 * Keeps programming-track settings as bindable properties with the same change pattern as the
 * main-track settings. Each setter skips equal values and otherwise routes through
 * NotifyPropertyChanged, which writes the field and raises PropertyChanged between
 * CommandStation.PropertyChange(true) and PropertyChange(false). The serialized settings are
 * assigned through their setters on load, so stored values that differ from the initializers raise
 * events and CommandStation calls while the object is being filled.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace TELNOTEC
{
    /// <summary>
    /// Programming track settings. The current, delay, preamble, packet, acknowledge and repeat
    /// values are serialized. ProgAddress, ProgCV, ProgValue, ProgStatus and ProgMode carry
    /// XmlIgnore and restart from their initializers on load.
    /// </summary>
    public class Programmer : INotifyPropertyChanged
    {
        /// <summary>
        /// The serialized fields start from these initializers and are then overwritten by any
        /// value present in the XML.
        /// </summary>
        private int _MaxTrackCurrent = 750;
        public int MaxTrackCurrent
        {
            get { return _MaxTrackCurrent; }
            set { if (_MaxTrackCurrent != value) NotifyPropertyChanged(ref _MaxTrackCurrent, value, "MaxTrackCurrent"); }
        }

        private int _ShortCircuitDelay = 30;
        public int ShortCircuitDelay
        {
            get { return _ShortCircuitDelay; }
            set { if (_ShortCircuitDelay != value) NotifyPropertyChanged(ref _ShortCircuitDelay, value, "ShortCircuitDelay"); }
        }

        private int _PreambleBits = 16;
        public int PreambleBits
        {
            get { return _PreambleBits; }
            set { if (_PreambleBits != value) NotifyPropertyChanged(ref _PreambleBits, value, "PreambleBits"); }
        }

        private int _ResetPacketsStart = 27;
        public int ResetPacketsStart
        {
            get { return _ResetPacketsStart; }
            set { if (_ResetPacketsStart != value) NotifyPropertyChanged(ref _ResetPacketsStart, value, "ResetPacketsStart"); }
        }

        private int _ProgrammingPackets = 8;
        public int ProgrammingPackets
        {
            get { return _ProgrammingPackets; }
            set { if (_ProgrammingPackets != value) NotifyPropertyChanged(ref _ProgrammingPackets, value, "ProgrammingPackets"); }
        }

        private int _ResetPacketsContinue = 9;
        public int ResetPacketsContinue
        {
            get { return _ResetPacketsContinue; }
            set { if (_ResetPacketsContinue != value) NotifyPropertyChanged(ref _ResetPacketsContinue, value, "ResetPacketsContinue"); }
        }

        private int _AckDeltaCurrent = 55;
        public int AckDeltaCurrent
        {
            get { return _AckDeltaCurrent; }
            set { if (_AckDeltaCurrent != value) NotifyPropertyChanged(ref _AckDeltaCurrent, value, "AckDeltaCurrent"); }
        }

        private int _POMRepeat = 12;
        public int POMRepeat
        {
            get { return _POMRepeat; }
            set { if (_POMRepeat != value) NotifyPropertyChanged(ref _POMRepeat, value, "POMRepeat"); }
        }

        /// <summary>
        /// No setter in this class checks ranges: any int, negative or zero included, is stored and
        /// announced as given.
        /// </summary>
        private int _ProgAddress = 0;

        [XmlIgnore]
        public int ProgAddress
        {
            get { return _ProgAddress; }
            set { if (_ProgAddress != value) NotifyPropertyChanged(ref _ProgAddress, value, "ProgAddress"); }
        }

        private int _ProgCV = 0;
        [XmlIgnore]
        public int ProgCV
        {
            get { return _ProgCV; }
            set { if (_ProgCV != value) NotifyPropertyChanged(ref _ProgCV, value, "ProgCV"); }
        }

        private int _ProgValue = 0;
        [XmlIgnore]
        public int ProgValue
        {
            get { return _ProgValue; }
            set { if (_ProgValue != value) NotifyPropertyChanged(ref _ProgValue, value, "ProgValue"); }
        }

        private string _ProgStatus = "--";
        [XmlIgnore]
        public string ProgStatus
        {
            get { return _ProgStatus; }
            // String != compares text, not references, so assigning equal text built elsewhere
            // raises nothing. Assigning null differs from "--" and is stored and announced.
            set { if (_ProgStatus != value) NotifyPropertyChanged(ref _ProgStatus, value, "ProgStatus"); }
        }

        private string _ProgMode = "SVC";
        [XmlIgnore]
        public string ProgMode
        {
            get { return _ProgMode; }
            // ProgMode is free text: any string is accepted, and nothing here restricts it to the
            // initial "SVC" or to any other set of values.
            set { if (_ProgMode != value) NotifyPropertyChanged(ref _ProgMode, value, "ProgMode"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Follows the same sequence as the other settings classes: the caller has already filtered
        /// out equal values, and every setter here ignores the return value.
        /// </summary>
        private T NotifyPropertyChanged<T>(ref T setval, T newval, string info)
        {
            // The true call precedes the field write and the false call follows the handlers, so
            // any handler runs between the two.
            CommandStation.PropertyChange(true);
            setval = newval;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            CommandStation.PropertyChange(false);
            return newval;
        }
    }
}
