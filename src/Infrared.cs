using System.ComponentModel;

namespace TELNOTEC {
    /// <summary>
    /// Infrared setup object
    /// </summary>
    public class Infrared : INotifyPropertyChanged {
        /// <summary>
        /// initialize
        /// </summary>
        public Infrared() {
        }

        /// <summary>
        /// Infrared enabled
        /// </summary>
        public bool Enabled {
            // Defaults to true; the field is initialised with the other defaults at the end of the
            // class.
            get { return _Enabled; }
            set {
                // Equal values return early, so no PropertyChanged event and no
                // CommandStation.PropertyChange calls happen for an unchanged setting.
                if (_Enabled != value)
                    NotifyPropertyChanged<bool>(ref _Enabled, value, "Enabled");
            }
        }
        /// <summary>
        /// Loco address for remote A
        /// </summary>
        public int LocoAddress_A {
            // Loco and turnout addresses of the same remote are separate fields, so changing
            // LocoAddress_A leaves TurnoutAddress_A as it is.
            get { return _LocoAddress_A; }
            set {
                // Any int is accepted; this setter enforces no address range.
                if (_LocoAddress_A != value)
                    NotifyPropertyChanged<int>(ref _LocoAddress_A, value, "LocoAddress_A");
            }
        }
        /// <summary>
        /// Loco address for remote B
        /// </summary>
        public int LocoAddress_B {
            get { return _LocoAddress_B; }
            set {
                if (_LocoAddress_B != value)
                    NotifyPropertyChanged<int>(ref _LocoAddress_B, value, "LocoAddress_B");
            }
        }
        /// <summary>
        /// Loco address for remote C
        /// </summary>
        public int LocoAddress_C {
            get { return _LocoAddress_C; }
            set {
                if (_LocoAddress_C != value)
                    NotifyPropertyChanged<int>(ref _LocoAddress_C, value, "LocoAddress_C");
            }
        }
        /// <summary>
        /// Loco address for remote D
        /// </summary>
        public int LocoAddress_D {
            get { return _LocoAddress_D; }
            set {
                if (_LocoAddress_D != value)
                    NotifyPropertyChanged<int>(ref _LocoAddress_D, value, "LocoAddress_D");
            }
        }

        /// <summary>
        /// Accesory decoder address for remote A
        /// </summary>
        public int TurnoutAddress_A {
            get { return _TurnoutAddress_A; }
            set {
                if (_TurnoutAddress_A != value)
                    NotifyPropertyChanged<int>(ref _TurnoutAddress_A, value, "TurnoutAddress_A");
            }
        }
        /// <summary>
        /// Accesory decoder address for remote B
        /// </summary>
        public int TurnoutAddress_B {
            get { return _TurnoutAddress_B; }
            set {
                if (_TurnoutAddress_B != value)
                    NotifyPropertyChanged<int>(ref _TurnoutAddress_B, value, "TurnoutAddress_B");
            }
        }
        /// <summary>
        /// Accesory decoder address for remote C
        /// </summary>
        public int TurnoutAddress_C {
            get { return _TurnoutAddress_C; }
            set {
                if (_TurnoutAddress_C != value)
                    NotifyPropertyChanged<int>(ref _TurnoutAddress_C, value, "TurnoutAddress_C");
            }
        }
        /// <summary>
        /// Accesory decoder address for remote D
        /// </summary>
        public int TurnoutAddress_D {
            get { return _TurnoutAddress_D; }
            set {
                if (_TurnoutAddress_D != value)
                    NotifyPropertyChanged<int>(ref _TurnoutAddress_D, value, "TurnoutAddress_D");
            }
        }

        #region INotifyPropertyChanged members

        /// <summary>
        /// INotify interaface event required by INotifyPropertyClass, connected in TELNOTEC constructor
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// notify the main program, that any of the above properties changed its value
        /// </summary>
        /// <typeparam name="T">passed value</typeparam>
        /// <param name="setval">refrence to value field in this class</param>
        /// <param name="newval">new value passed</param>
        /// <param name="info">property name as string</param>
        private T NotifyPropertyChanged<T>(ref T setval, T newval, string info) {
            // The field is written and every PropertyChanged handler runs between
            // PropertyChange(true) and PropertyChange(false); handlers already see the new value.
            CommandStation.PropertyChange(true);
            setval = newval;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            CommandStation.PropertyChange(false);

            // The setters ignore this return value.
            return newval;
        }
        #endregion
        #region Private members
        // initialize to default values
        private bool _Enabled = true;

        /// <summary>
        /// Remotes A to D default to loco addresses 3, 4, 5 and 6.
        /// </summary>
        private int _LocoAddress_A = 3;
        private int _LocoAddress_B = 4;
        private int _LocoAddress_C = 5;
        private int _LocoAddress_D = 6;

        /// <summary>
        /// Turnout defaults reuse the same numbers, 3 to 6, as the loco defaults of the same
        /// remote.
        /// </summary>
        private int _TurnoutAddress_A = 3;
        private int _TurnoutAddress_B = 4;
        private int _TurnoutAddress_C = 5;
        private int _TurnoutAddress_D = 6;
        #endregion
    }
}
