/*
 * Holds the main-track settings as bindable properties that raise PropertyChanged only when a
 * value actually changes. Every setter compares the new value with its backing field. Only on a
 * difference does it hand the field by reference to NotifyPropertyChanged, which writes the field
 * and raises the event between a CommandStation.PropertyChange(true) call and a
 * PropertyChange(false) call. Every property except FirstTurnoutModule carries XmlIgnore, so
 * XmlSerializer reads and writes only that one, and the rest keep their field initializers
 * whenever a new instance is created.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace TELNOTEC
{
    /// <summary>
    /// There is no explicit constructor, so the compiler-supplied public parameterless one runs the
    /// field initializers below before any deserialized value is applied.
    /// </summary>
    public class DCC : INotifyPropertyChanged
    {
        /// <summary>
        /// Initializers assign the fields directly, so setting them here raises no event and makes
        /// no CommandStation call, unlike the property setters.
        /// </summary>
        private int _TrackPolarity = -1;
        private bool _AutoPolarity = true;
        private bool _LDT_Decoders = false;
        private bool _RailComCutout = true;
        private int _MaxTrackCurrent = 1500;
        private int _ShortCircuitDelay = 30;
        private int _LastShortAddress = 126;
        private int _DefaultSpeedSteps = 0;
        private int _FirstTurnoutModule = 1;
        private int _MaxTurnoutOnTime = 150;
        private int _MinTurnoutOnTime = 50;
        private int _TurnoutRepeat = 12;
        private int _PreambleBits = 16;
        private bool _RefreshFL_F4 = true;
        private bool _RefreshF5_F8 = true;
        private bool _RefreshF9_F12 = true;
        private bool _RefreshF13_F20 = true;
        private bool _RefreshF21_F28 = true;
        private int _SpeedRepeat = 5;
        private int _FL_F4Repeat = 5;
        private int _F5_F8Repeat = 5;
        private int _F9_F12Repeat = 8;
        private int _F13_F20Repeat = 8;
        private int _F21_F28Repeat = 8;

        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing or reading this property. The same holds for
        /// each property below except FirstTurnoutModule.
        /// </summary>
        [XmlIgnore]
        public int TrackPolarity
        {
            get { return _TrackPolarity; }
            // The inequality test makes assigning the current value again a no-op: no field write,
            // no event and no CommandStation.PropertyChange calls. The literal name passed here
            // must match the property name for bindings to find it.
            set { if (_TrackPolarity != value) NotifyPropertyChanged(ref _TrackPolarity, value, "TrackPolarity"); }
        }

        [XmlIgnore]
        public bool AutoPolarity
        {
            get { return _AutoPolarity; }
            set { if (_AutoPolarity != value) NotifyPropertyChanged(ref _AutoPolarity, value, "AutoPolarity"); }
        }

        [XmlIgnore]
        public bool LDT_Decoders
        {
            get { return _LDT_Decoders; }
            set { if (_LDT_Decoders != value) NotifyPropertyChanged(ref _LDT_Decoders, value, "LDT_Decoders"); }
        }

        [XmlIgnore]
        public bool RailComCutout
        {
            get { return _RailComCutout; }
            set { if (_RailComCutout != value) NotifyPropertyChanged(ref _RailComCutout, value, "RailComCutout"); }
        }

        /// <summary>
        /// The five Refresh flags are independent booleans; nothing in this class ties them to each
        /// other or to the repeat counts below.
        /// </summary>
        [XmlIgnore]
        public bool RefreshFL_F4
        {
            get { return _RefreshFL_F4; }
            set { if (_RefreshFL_F4 != value) NotifyPropertyChanged(ref _RefreshFL_F4, value, "RefreshFL_F4"); }
        }

        [XmlIgnore]
        public bool RefreshF5_F8
        {
            get { return _RefreshF5_F8; }
            set { if (_RefreshF5_F8 != value) NotifyPropertyChanged(ref _RefreshF5_F8, value, "RefreshF5_F8"); }
        }

        [XmlIgnore]
        public bool RefreshF9_F12
        {
            get { return _RefreshF9_F12; }
            set { if (_RefreshF9_F12 != value) NotifyPropertyChanged(ref _RefreshF9_F12, value, "RefreshF9_F12"); }
        }

        [XmlIgnore]
        public bool RefreshF13_F20
        {
            get { return _RefreshF13_F20; }
            set { if (_RefreshF13_F20 != value) NotifyPropertyChanged(ref _RefreshF13_F20, value, "RefreshF13_F20"); }
        }

        [XmlIgnore]
        public bool RefreshF21_F28
        {
            get { return _RefreshF21_F28; }
            set { if (_RefreshF21_F28 != value) NotifyPropertyChanged(ref _RefreshF21_F28, value, "RefreshF21_F28"); }
        }

        [XmlIgnore]
        public int MaxTrackCurrent
        {
            get { return _MaxTrackCurrent; }
            set { if (_MaxTrackCurrent != value) NotifyPropertyChanged(ref _MaxTrackCurrent, value, "MaxTrackCurrent"); }
        }

        [XmlIgnore]
        public int ShortCircuitDelay
        {
            get { return _ShortCircuitDelay; }
            set { if (_ShortCircuitDelay != value) NotifyPropertyChanged(ref _ShortCircuitDelay, value, "ShortCircuitDelay"); }
        }

        [XmlIgnore]
        public int LastShortAddress
        {
            get { return _LastShortAddress; }
            set { if (_LastShortAddress != value) NotifyPropertyChanged(ref _LastShortAddress, value, "LastShortAddress"); }
        }

        [XmlIgnore]
        public int DefaultSpeedSteps
        {
            get { return _DefaultSpeedSteps; }
            set { if (_DefaultSpeedSteps != value) NotifyPropertyChanged(ref _DefaultSpeedSteps, value, "DefaultSpeedSteps"); }
        }

        /// <summary>
        /// This is the only property without XmlIgnore, hence the only setting this class persists
        /// through XmlSerializer. A deserialized value other than 1 goes through this setter and so
        /// triggers the CommandStation calls.
        /// </summary>
        public int FirstTurnoutModule
        {
            get { return _FirstTurnoutModule; }
            set { if (_FirstTurnoutModule != value) NotifyPropertyChanged(ref _FirstTurnoutModule, value, "FirstTurnoutModule"); }
        }

        [XmlIgnore]
        public int MaxTurnoutOnTime
        {
            get { return _MaxTurnoutOnTime; }
            set { if (_MaxTurnoutOnTime != value) NotifyPropertyChanged(ref _MaxTurnoutOnTime, value, "MaxTurnoutOnTime"); }
        }

        [XmlIgnore]
        public int MinTurnoutOnTime
        {
            get { return _MinTurnoutOnTime; }
            set { if (_MinTurnoutOnTime != value) NotifyPropertyChanged(ref _MinTurnoutOnTime, value, "MinTurnoutOnTime"); }
        }

        [XmlIgnore]
        public int TurnoutRepeat
        {
            get { return _TurnoutRepeat; }
            set { if (_TurnoutRepeat != value) NotifyPropertyChanged(ref _TurnoutRepeat, value, "TurnoutRepeat"); }
        }

        [XmlIgnore]
        public int PreambleBits
        {
            get { return _PreambleBits; }
            set { if (_PreambleBits != value) NotifyPropertyChanged(ref _PreambleBits, value, "PreambleBits"); }
        }

        [XmlIgnore]
        public int SpeedRepeat
        {
            get { return _SpeedRepeat; }
            set { if (_SpeedRepeat != value) NotifyPropertyChanged(ref _SpeedRepeat, value, "SpeedRepeat"); }
        }

        [XmlIgnore]
        public int FL_F4Repeat
        {
            get { return _FL_F4Repeat; }
            set { if (_FL_F4Repeat != value) NotifyPropertyChanged(ref _FL_F4Repeat, value, "FL_F4Repeat"); }
        }

        [XmlIgnore]
        public int F5_F8Repeat
        {
            get { return _F5_F8Repeat; }
            set { if (_F5_F8Repeat != value) NotifyPropertyChanged(ref _F5_F8Repeat, value, "F5_F8Repeat"); }
        }

        [XmlIgnore]
        public int F9_F12Repeat
        {
            get { return _F9_F12Repeat; }
            set { if (_F9_F12Repeat != value) NotifyPropertyChanged(ref _F9_F12Repeat, value, "F9_F12Repeat"); }
        }

        [XmlIgnore]
        public int F13_F20Repeat
        {
            get { return _F13_F20Repeat; }
            set { if (_F13_F20Repeat != value) NotifyPropertyChanged(ref _F13_F20Repeat, value, "F13_F20Repeat"); }
        }

        [XmlIgnore]
        public int F21_F28Repeat
        {
            get { return _F21_F28Repeat; }
            set { if (_F21_F28Repeat != value) NotifyPropertyChanged(ref _F21_F28Repeat, value, "F21_F28Repeat"); }
        }

        /// <summary>
        /// Raised after the backing field is written, so a handler reading the property sees the
        /// new value. The argument carries only the property name, not the old or new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared by all setters, each of which has already checked that the value differs. Returns
        /// newval, which every setter in this class discards.
        /// </summary>
        private T NotifyPropertyChanged<T>(ref T setval, T newval, string info)
        {
            // Called with true before the field write and with false after the event, so each
            // change, including every handler it triggers, runs between the two CommandStation
            // calls.
            CommandStation.PropertyChange(true);
            setval = newval;
            // With no handler attached, the value is still stored and both CommandStation calls
            // still happen.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            CommandStation.PropertyChange(false);
            return newval;
        }
    }
}
