using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TELNOTEC
{
    /// <summary>
    /// S88 bus and 88N control-module settings. Every setter compares before writing, so assigning
    /// the current value raises no PropertyChanged and makes no CommandStation.PropertyChange calls.
    /// </summary>
    public class ext88 : INotifyPropertyChanged
    {
        private int _S88FirstContact = 0;
        private int _S88ContactCount = 0;
        private bool _S88ReportAfterPowerOn;
        private int _S88ReportDelay = 700;
        private bool _S88ScanAtPowerOff;
        private int _ext88ControlModules = 0;
        private ContactSet[] _S88Contacts = new ContactSet[0];

        public int S88FirstContact
        {
            get { return _S88FirstContact; }
            set { if (_S88FirstContact != value) NotifyPropertyChanged(ref _S88FirstContact, value, "S88FirstContact"); }
        }

        /// <summary>
        /// Replacing the count rebuilds S88Contacts with one set per started group of eight
        /// contacts (20 contacts give 3 sets). Every bit starts null, no state reported yet.
        /// </summary>
        public int S88ContactCount
        {
            get { return _S88ContactCount; }
            set
            {
                if (_S88ContactCount != value)
                {
                    NotifyPropertyChanged(ref _S88ContactCount, value, "S88ContactCount");
                    ContactSet[] c = new ContactSet[(value + 7) / 8];
                    for (int i = 0; i != c.Length; i++)
                        c[i] = new ContactSet();
                    S88Contacts = c;
                }
            }
        }

        public bool S88ReportAfterPowerOn
        {
            get { return _S88ReportAfterPowerOn; }
            set { if (_S88ReportAfterPowerOn != value) NotifyPropertyChanged(ref _S88ReportAfterPowerOn, value, "S88ReportAfterPowerOn"); }
        }

        /// <summary>
        /// In milliseconds; the unit receives it in tenths of this value.
        /// </summary>
        public int S88ReportDelay
        {
            get { return _S88ReportDelay; }
            set { if (_S88ReportDelay != value) NotifyPropertyChanged(ref _S88ReportDelay, value, "S88ReportDelay"); }
        }

        public bool S88ScanAtPowerOff
        {
            get { return _S88ScanAtPowerOff; }
            set { if (_S88ScanAtPowerOff != value) NotifyPropertyChanged(ref _S88ScanAtPowerOff, value, "S88ScanAtPowerOff"); }
        }

        /// <summary>
        /// Contact states as last reported; not part of the exported settings.
        /// </summary>
        [XmlIgnore]
        public ContactSet[] S88Contacts
        {
            get { return _S88Contacts; }
            set { if (_S88Contacts != value) NotifyPropertyChanged(ref _S88Contacts, value, "S88Contacts"); }
        }

        /// <summary>
        /// The number of control modules. It only stores the value: whoever adds or removes
        /// modules keeps ext88Modules the same length.
        /// </summary>
        public int ext88ControlModules
        {
            get { return _ext88ControlModules; }
            set { if (_ext88ControlModules != value) NotifyPropertyChanged(ref _ext88ControlModules, value, "ext88ControlModules"); }
        }

        /// <summary>
        /// Starts empty, so XmlSerializer's adding to it on load gives exactly the saved modules.
        /// </summary>
        public List<ext88Module> ext88Modules { get; set; } = new List<ext88Module>();

        /// <summary>
        /// True when contact lies from S88FirstContact up to, not including, S88FirstContact +
        /// S88ContactCount; S88Contacts then holds it at [(contact - S88FirstContact) / 8].
        /// </summary>
        public bool ContainsContact(int contact)
        {
            return contact >= S88FirstContact && contact < S88FirstContact + S88ContactCount;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Brackets each change between CommandStation.PropertyChange(true) and (false), with
        /// handlers running synchronously in between.
        /// </summary>
        private void NotifyPropertyChanged<T>(ref T setval, T newval, string info)
        {
            CommandStation.PropertyChange(true);
            setval = newval;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            CommandStation.PropertyChange(false);
        }

        /// <summary>
        /// One 88N control module: 16 channels, each switching a turnout.
        /// </summary>
        public class ext88Module
        {
            /// <summary>
            /// Sent as its number ("MT").
            /// </summary>
            public enum ModuleType_t
            {
                DR4088 = 0
            }

            private int _moduleBase = 0;

            public ModuleType_t moduleType { get; set; }

            /// <summary>
            /// The first turnout of the module. Changing it moves every channel's turnout along,
            /// so channels keep their offset from the base (a new module's channels get 0 to 15).
            /// Declared before controls, so on load the saved controls replace the moved ones.
            /// </summary>
            public int moduleBase
            {
                get { return _moduleBase; }
                set
                {
                    foreach (ext88Control control in controls)
                        control.turnout += value - _moduleBase;
                    _moduleBase = value;
                }
            }

            public ext88Control[] controls { get; set; } = NewControls();

            private static ext88Control[] NewControls()
            {
                ext88Control[] c = new ext88Control[16];
                for (int p = 0; p != 16; p++)
                    c[p] = new ext88Control { turnout = p };
                return c;
            }
        }

        /// <summary>
        /// One channel of a control module: when its input is triggered the unit sets turnout to
        /// thrown or closed.
        /// </summary>
        public class ext88Control
        {
            /// <summary>
            /// Sent as its number.
            /// </summary>
            public enum ControlType_t
            {
                None = 0,
                Turnout = 1
            }

            public ControlType_t controlType { get; set; }
            public int turnout { get; set; }
            public bool thrown { get; set; }
        }
    }
}
