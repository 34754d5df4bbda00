/*
 * Holds configuration settings for a module and its inputs as two change-notifying classes.
 * RailCom keeps module-wide values plus one RC_Input in Global and an array of RC_Input in Inputs.
 * Every setter in both classes compares the new value with the stored one and, only when they
 * differ, passes it to a private NotifyPropertyChanged helper. That helper places the assignment
 * and the PropertyChanged event between CommandStation.PropertyChange(true) and
 * CommandStation.PropertyChange(false). The XmlType attribute ties RC_Input to XmlSerializer
 * naming.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace TELNOTEC
{
    /// <summary>
    /// When RC_Input objects are serialized as items of an array such as RailCom.Inputs,
    /// XmlSerializer names each item element input by default.
    /// </summary>
    [XmlType(TypeName = "input")]
    public class RC_Input : INotifyPropertyChanged
    {
        #region Properties

            

        private int _FeedBackAddress;
        private bool _FeedBackEnabled;
        /// <summary>
        /// This field backs the FeedBackTimeout property and is spelled differently from it. The
        /// notification carries the property name FeedBackTimeout, so bindings must use that name.
        /// </summary>
        private int _FeedBackTimout;
        private int _BlockAddress;
        private bool _BlockEnabled;
        private bool _DirectionInvert;


        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its default of 0 or false and raises no notification.
        /// XmlSerializer needs a public parameterless constructor like this one to create
        /// instances.
        /// </summary>
        public RC_Input() {
        }

        #endregion

        #region public Methods

        #endregion

        #region private Methods

        #endregion

        #region Events
        /// <summary>
        /// Assigning the value already stored returns early, so repeating the same assignment
        /// raises at most one notification.
        /// </summary>
        public int FeedBackAddress
        {
            get { return _FeedBackAddress; }
            set { if (_FeedBackAddress != value) NotifyPropertyChanged(ref _FeedBackAddress, value, "FeedBackAddress"); }
        }
        public bool FeedBackEnabled
        {
            get { return _FeedBackEnabled; }
            set { if (_FeedBackEnabled != value) NotifyPropertyChanged(ref _FeedBackEnabled, value, "FeedBackEnabled"); }
        }

        public int FeedBackTimeout
        {
            get { return _FeedBackTimout; }
            set { if (_FeedBackTimout != value) NotifyPropertyChanged(ref _FeedBackTimout, value, "FeedBackTimeout"); }
        }

        public int BlockAddress
        {
            get { return _BlockAddress; }
            set { if (_BlockAddress != value) NotifyPropertyChanged(ref _BlockAddress, value, "BlockAddress"); }
        }
        public bool BlockEnabled
        {
            get { return _BlockEnabled; }
            set { if (_BlockEnabled != value) NotifyPropertyChanged(ref _BlockEnabled, value, "BlockEnabled"); }
        }


        public bool DirectionInvert
        {
            get { return _DirectionInvert; }
            set { if (_DirectionInvert != value) NotifyPropertyChanged(ref _DirectionInvert, value, "DirectionInvert"); }
        }

        /// <summary>
        /// Same helper as in RailCom and Loco. The field changes before PropertyChanged fires, and
        /// the whole step runs inside the PropertyChange(true) and PropertyChange(false) pair.
        /// </summary>
        private T NotifyPropertyChanged<T>(ref T setval, T newval, string info)
        {
            CommandStation.PropertyChange(true);
            setval = newval;
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            CommandStation.PropertyChange(false);
            return newval;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

    }

    /// <summary>
    /// Module-wide settings, with defaults taken from the field initializers below. For example, a
    /// new instance reports with ReportDelay 1000, SpeedDelta 3, QoSDelta 6 and QoSSuppress 11, and
    /// has ReportAfterPowerOn true and every other flag false.
    /// </summary>
    public class RailCom : INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Stays null until a caller or a deserializer assigns an array, so code that reads
        /// Inputs[i] must handle null.
        /// </summary>
        RC_Input[] _Inputs;
        RC_Input _Global;

        /// <summary>
        /// The field initializers run before the constructor body, so these defaults are in place
        /// before Global is assigned.
        /// </summary>
        int _ModuleNumber = 1;
        int _ReportDelay = 1000;
        bool _ReportAfterPowerOn = true;
        bool _Report7D = false;
        bool _ReportRX8 = false;
        bool _ReportSpeed = false;
        int _SpeedDelta = 3;
        bool _ReportQoS = false;
        int _QoSDelta = 6;
        int _QoSSuppress = 11;
        bool _ReportContainer = false;
        bool _LogDetection = false;
        bool _UseChannel2 = false;
        int _DetectCount = 15;
        int _PolarityCount = 2;
        int _PolarityDelay = 100;
        int _MuxTime = 33;
        


        #endregion

        #region Constructors
        /// <summary>
        /// Global is assigned through its property rather than its field, so construction already
        /// calls CommandStation.PropertyChange(true) and then PropertyChange(false). No handler can
        /// be attached yet, so no event is delivered.
        /// </summary>
        public RailCom() {
            Global = new RC_Input();
        }

        #endregion

        #region public Methods

        #endregion

        #region private Methods

        #endregion

        #region Events
        /// <summary>
        /// Each setter below follows the same compare-then-notify pattern. The event argument is
        /// the property name string, which must stay in step with the property if it is renamed.
        /// </summary>
        public int ModuleNumber
        {
            get { return _ModuleNumber; }
            set { if (_ModuleNumber != value) NotifyPropertyChanged(ref _ModuleNumber, value, "ModuleNumber"); }
        }
        public int ReportDelay
        {
            get { return _ReportDelay; }
            set { if (_ReportDelay != value) NotifyPropertyChanged(ref _ReportDelay, value, "ReportDelay"); }
        }
        public bool ReportAfterPowerOn
        {
            get { return _ReportAfterPowerOn; }
            set { if (_ReportAfterPowerOn != value) NotifyPropertyChanged(ref _ReportAfterPowerOn, value, "ReportAfterPowerOn"); }
        }
        public bool Report7D
        {
            get { return _Report7D; }
            set { if (_Report7D != value) NotifyPropertyChanged(ref _Report7D, value, "Report7D"); }
        }
        public bool ReportRX8
        {
            get { return _ReportRX8; }
            set { if (_ReportRX8 != value) NotifyPropertyChanged(ref _ReportRX8, value, "ReportRX8"); }
        }
        public bool ReportSpeed
        {
            get { return _ReportSpeed; }
            set { if (_ReportSpeed != value) NotifyPropertyChanged(ref _ReportSpeed, value, "ReportSpeed"); }
        }
        /// <summary>
        /// SpeedDelta starts at 3. QoSDelta and QoSSuppress below start at 6 and 11.
        /// </summary>
        public int SpeedDelta
        {
            get { return _SpeedDelta; }
            set { if (_SpeedDelta != value) NotifyPropertyChanged(ref _SpeedDelta, value, "SpeedDelta"); }
        }
        public bool ReportQoS
        {
            get { return _ReportQoS; }
            set { if (_ReportQoS != value) NotifyPropertyChanged(ref _ReportQoS, value, "ReportQoS"); }
        }
        public int QoSDelta
        {
            get { return _QoSDelta; }
            set { if (_QoSDelta != value) NotifyPropertyChanged(ref _QoSDelta, value, "QoSDelta"); }
        }

        public int QoSSuppress
        {
            get { return _QoSSuppress; }
            set { if (_QoSSuppress != value) NotifyPropertyChanged(ref _QoSSuppress, value, "QoSSuppress"); }
        }

        public bool ReportContainer
        {
            get { return _ReportContainer; }
            set { if (_ReportContainer != value) NotifyPropertyChanged(ref _ReportContainer, value, "ReportContainer"); }
        }
        
        public bool LogDetection
        {
            get { return _LogDetection; }
            set { if (_LogDetection != value) NotifyPropertyChanged(ref _LogDetection, value, "LogDetection"); }
        }
        public bool UseChannel2
        {
            get { return _UseChannel2; }
            set { if (_UseChannel2 != value) NotifyPropertyChanged(ref _UseChannel2, value, "UseChannel2"); }
        }
        /// <summary>
        /// DetectCount starts at 15, PolarityCount at 2, PolarityDelay at 100 and MuxTime at 33.
        /// Setting any of them to the value it already holds raises nothing.
        /// </summary>
        public int DetectCount
        {
            get { return _DetectCount; }
            set { if (_DetectCount != value) NotifyPropertyChanged(ref _DetectCount, value, "DetectCount"); }
        }
        public int PolarityCount
        {
            get { return _PolarityCount; }
            set { if (_PolarityCount != value) NotifyPropertyChanged(ref _PolarityCount, value, "PolarityCount"); }
        }
        public int PolarityDelay
        {
            get { return _PolarityDelay; }
            set { if (_PolarityDelay != value) NotifyPropertyChanged(ref _PolarityDelay, value, "PolarityDelay"); }
        }
        public int MuxTime
        {
            get { return _MuxTime; }
            set { if (_MuxTime != value) NotifyPropertyChanged(ref _MuxTime, value, "MuxTime"); }
        }

        /// <summary>
        /// The comparison is by reference, so assigning a different array raises Inputs. Replacing
        /// or editing an element of the current array raises nothing on RailCom; each RC_Input
        /// raises only its own events.
        /// </summary>
        public RC_Input[] Inputs
        {
            get { return _Inputs; }
            set { if (_Inputs != value) NotifyPropertyChanged(ref _Inputs, value, "Inputs"); }
        }
        /// <summary>
        /// != on RC_Input compares references. Assigning a different instance therefore notifies
        /// even when both instances hold equal settings.
        /// </summary>
        public RC_Input Global
        {
            get { return _Global; }
            set { if (_Global != value) NotifyPropertyChanged(ref _Global, value, "Global"); }
        }

        /// <summary>
        /// The return value repeats newval. Handlers run while the PropertyChange(true) call is
        /// still in effect and before the matching PropertyChange(false) call.
        /// </summary>
        private T NotifyPropertyChanged<T>(ref T setval, T newval, string info)
        {
            CommandStation.PropertyChange(true);
            setval = newval;
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            CommandStation.PropertyChange(false);
            return newval;
        }

        /// <summary>
        /// Raised with the name of the changed RailCom property only. Changes inside Global or
        /// Inputs arrive through the RC_Input objects' own events.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion


    }
}
