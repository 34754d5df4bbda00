/*
 * Holds command-station startup settings: flags for saving and restoring slots and for powering on
 * at startup, a startup delay, and two lists of per-address entries. AddressStep and SavedSlot are
 * list items that order themselves by Address through CompareTo, so sorting a list of them
 * arranges it by ascending address. Each CMD setter that gets a different value goes through
 * NotifyPropertyChanged. That method stores the field and raises PropertyChanged between paired
 * CommandStation.PropertyChange(true) and (false) calls. The two lists carry XmlArray attributes
 * so XML serialization writes them as arrays of their item type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TELNOTEC {

    public class AddressStep : IComparable {
        public AddressStep() {
            Address = 0;
            Steps = "Auto steps";
        }
        public int Address { get; set; }
        public string Steps { get; set; }

        /// <summary>
        /// Orders by Address alone, so Steps plays no part: addresses 3 and 10 give -1, and two
        /// entries with address 5 give 0. A null argument also gives 0.
        /// </summary>
        public int CompareTo(object obj) {
            AddressStep o = obj as AddressStep;
		    if(obj == null) return 0;
		    if (Address == o.Address) return 0;
		    if (Address < o.Address) return -1;
		    if (Address > o.Address) return 1;
            return 0;
        }
    }


    public class SavedSlot : IComparable {
        public SavedSlot() {
            Address = 0;
            Direction = Direction.Forward;
            Speed = 0;
            Consist = string.Empty;
            // Room for 29 on/off function flags, indexed 0 to 28; a new slot starts with all of
            // them false.
            Functions = new bool[29];
            }

        public int Address { get; set; }
        public Direction Direction { get; set; }
        public int Speed { get; set; }
        public string Consist { get; set; }
        public bool[] Functions { get; set; }

        /// <summary>
        /// Same ordering as AddressStep: Direction, Speed, Consist and Functions never affect the
        /// result.
        /// </summary>
        public int CompareTo(object obj) {
            SavedSlot o = obj as SavedSlot;
		    if(obj == null) return 0;
		    if (Address == o.Address) return 0;
		    if (Address < o.Address) return -1;
		    if (Address > o.Address) return 1;
            return 0;
        }
    }

    public class CMD : INotifyPropertyChanged {
        private bool _SaveRestoreSlots, _PowerOnAtStartup;
        private int _StartupDelay = 3000;	// default 3000 msec
        private List<AddressStep> _AddressSteps;
        private List<SavedSlot> _SavedSlots;

        /// <summary>
        /// The lists are assigned through the properties, so NotifyPropertyChanged and its
        /// CommandStation calls already run here, before any handler can be attached.
        /// </summary>
        internal CMD() {
            AddressSteps = new List<AddressStep>();
            SavedSlots = new List<SavedSlot>();
        }
        public bool SaveRestoreSlots {
            get { return _SaveRestoreSlots; }
            set {
                if (_SaveRestoreSlots != value)
                    NotifyPropertyChanged<bool>(ref _SaveRestoreSlots, value, "SaveRestoreSlots");
            }
        }
        public bool PowerOnAtStartup {
            get { return _PowerOnAtStartup; }
            set {
                if (_PowerOnAtStartup != value)
                    NotifyPropertyChanged<bool>(ref _PowerOnAtStartup, value, "PowerOnAtStartup");
            }
        }
        public int StartupDelay {
            get { return _StartupDelay; }
            set {
                if (_StartupDelay != value)
                    NotifyPropertyChanged<int>(ref _StartupDelay, value, "StartupDelay");
            }
        }
        [XmlArray]
        [XmlArrayItem(typeof(AddressStep))]
        public List<AddressStep> AddressSteps {
            get { return _AddressSteps; }
            set {
                // Compares references: assigning the same list instance again raises nothing, and
                // adding or removing items inside the list raises no PropertyChanged either.
                if(_AddressSteps != value)
                    NotifyPropertyChanged<List<AddressStep>>(ref _AddressSteps, value, "AddressSteps");
            }
        }
        [XmlArray]
        [XmlArrayItem(typeof(SavedSlot))]
        public List<SavedSlot> SavedSlots {
            get { return _SavedSlots; }
            set {
                if(_SavedSlots != value)
                    NotifyPropertyChanged<List<SavedSlot>>(ref _SavedSlots, value, "SavedSlots");
            }
        }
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
            // The field is written before the event fires, so a handler that reads the property
            // sees the new value.
            CommandStation.PropertyChange(true);
            setval = newval;
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            CommandStation.PropertyChange(false);

            // Returns the value just stored; the setters ignore it.
            return newval;
        }
        #endregion
    }
}
