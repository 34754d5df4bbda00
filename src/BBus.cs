using System.ComponentModel;
using System.Xml.Serialization;

namespace TELNOTEC {
    /// <summary>
    /// BBus setup object
    /// </summary>
    public class BBus : INotifyPropertyChanged {
        /// <summary>
        /// initialize
        /// </summary>
        public BBus() {
        }

        /// <summary>
        /// Short circuit delay time;  default value 30
        /// </summary>
        public int ShortCircuitDelay {
            get { return _ShortCircuitDelay; }
            set {
                // Equal values return early, so re-setting the same delay raises no
                // PropertyChanged and no CommandStation.PropertyChange calls.
                if (_ShortCircuitDelay != value)
                    NotifyPropertyChanged<int>(ref _ShortCircuitDelay, value, "ShortCircuitDelay");
            }
        }
        /// <summary>
        /// The XmlSerializer only overwrites this when the element is present, so a settings file
        /// without it keeps 30.
        /// </summary>
        private int _ShortCircuitDelay = 30;

        #region These fields are status only and never serialized

        /// <summary>
        /// property indicating track power present, not connected or connection broken
        /// </summary>
        [XmlIgnore]
        public string Present {
            get { return _Present; }
            set {
                if (_Present != value)
                    NotifyPropertyChanged<string>(ref _Present, value, "Present");
            }
        }
        /// <summary>
        /// Status is not stored by the XmlSerializer, so every new or loaded object starts at "--"
        /// until a caller sets it.
        /// </summary>
        private string _Present = "--";

        /// <summary>
        /// property indicating track power available, shorted, not connected or connection broken
        /// </summary>
        [XmlIgnore]
        public string Shorted {
            get { return _Shorted; }
            set {
                if (_Shorted != value)
                    NotifyPropertyChanged<string>(ref _Shorted, value, "Shorted");
            }
        }
        private string _Shorted = "--";
        #endregion

        #region INotifyPropertyChanged members

        /// <summary>
        /// INotify interaface event required by INotifyPropertyClass, connected in TELNOTEC constructor
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// notify the main program, that any member of this class changed its value
        /// </summary>
        /// <typeparam name="T">passed value</typeparam>
        /// <param name="setval">refrence to value field in this class</param>
        /// <param name="newval">new value passed</param>
        /// <param name="info">property name as string</param>
        private T NotifyPropertyChanged<T>(ref T setval, T newval, string info) {
            // The field write and all PropertyChanged handlers run between PropertyChange(true)
            // and PropertyChange(false), in that order.
            CommandStation.PropertyChange(true);
            setval = newval;
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            CommandStation.PropertyChange(false);

            // The setters ignore this return value.
            return newval;
        }
        #endregion
    }
}
