/*
 * Holds feedback-bus settings: which of 128 modules are present, the first contact number, and a
 * contact table derived from a contact count. Setters follow the compare-then-notify pattern, each
 * change passing through NotifyPropertyChanged between CommandStation.PropertyChange(true) and
 * PropertyChange(false). Setting RS_ContactCount to a new value rebuilds RS_Contacts from the
 * modules marked true in RS_Modules, so those modules must be marked first. ContainsContact
 * answers membership from RS_Modules and RS_FirstContact alone. Only the six plain settings lack
 * XmlIgnore; the count, modules and contacts come from the initializer and the constructor each
 * time.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace TELNOTEC
{
    public class RSBus : INotifyPropertyChanged
    {
        private bool _RS_Enabled;
        private bool _RS_Timing;
        private bool _RS_ReportAfterPowerOn;
        private int _RS_ReportDelay = 900;
        private bool _RS_ScanAtPowerOff;
        private int _RS_FirstContact = 0;
        private decimal _RS_ContactCount = 1;
        private bool[] _RS_Modules;
        private ContactSet[] _RS_Contacts;

        /// <summary>
        /// Assigns through the properties, so NotifyPropertyChanged and both CommandStation calls
        /// run during construction, before any handler can be attached. The 29-entry table is set
        /// directly rather than derived from RS_ContactCount, so the two agree only after the count
        /// is set to a new value.
        /// </summary>
        internal RSBus()
        {
            RS_Contacts = new ContactSet[]
            {
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false},
                new ContactSet { Bit0 = true, Bit1 = false, Bit2 = false, Bit3 = true, Bit4 = true, Bit5 = false, Bit6 = true, Bit7 = false}
            };
            // ContainsContact's loop bound of 128 relies on this length. All entries start false,
            // so no module is present until a caller sets one through the getter.
            RS_Modules = new bool[128];
        }

        public bool RS_Enabled
        {
            get { return _RS_Enabled; }
            set { if (_RS_Enabled != value) NotifyPropertyChanged(ref _RS_Enabled, value, "RS_Enabled"); }
        }

        public bool RS_Timing
        {
            get { return _RS_Timing; }
            set { if (_RS_Timing != value) NotifyPropertyChanged(ref _RS_Timing, value, "RS_Timing"); }
        }

        public bool RS_ReportAfterPowerOn
        {
            get { return _RS_ReportAfterPowerOn; }
            set { if (_RS_ReportAfterPowerOn != value) NotifyPropertyChanged(ref _RS_ReportAfterPowerOn, value, "RS_ReportAfterPowerOn"); }
        }

        public int RS_ReportDelay
        {
            get { return _RS_ReportDelay; }
            set { if (_RS_ReportDelay != value) NotifyPropertyChanged(ref _RS_ReportDelay, value, "RS_ReportDelay"); }
        }

        public bool RS_ScanAtPowerOff
        {
            get { return _RS_ScanAtPowerOff; }
            set { if (_RS_ScanAtPowerOff != value) NotifyPropertyChanged(ref _RS_ScanAtPowerOff, value, "RS_ScanAtPowerOff"); }
        }

        public int RS_FirstContact
        {
            get { return _RS_FirstContact; }
            set { if (_RS_FirstContact != value) NotifyPropertyChanged(ref _RS_FirstContact, value, "RS_FirstContact"); }
        }

        [XmlIgnore]
        public decimal RS_ContactCount
        {
            get { return _RS_ContactCount; }
            set
            {
                if (_RS_ContactCount != value)
                {
                    // The count is stored and announced before the table is rebuilt, so
                    // RS_ContactCount handlers still see the old RS_Contacts. A second event, for
                    // RS_Contacts, follows at the end.
                    _RS_ContactCount = NotifyPropertyChanged(ref _RS_ContactCount, value, "RS_ContactCount");
                    // One set per eight contacts, rounded up. For example, a count of 13 gives
                    // 13/8 = 1, plus 1 for the remainder 5, so two sets. A count of 0 gives an
                    // empty table, and the loop does not run.
                    ContactSet[] c = new ContactSet[(int)value / 8 + (value % 8 != 0 ? 1 : 0)];
                    int m = 0;
                    for (int i = 0; i != c.Length;i++)
                    {
                        // Sets take enabled modules in ascending order, one module each. Sets
                        // beyond the enabled modules get numbers past the last module (128 on).
                        while (m < RS_Modules.Length && !RS_Modules[m])
                            m++;
                        c[i] = new ContactSet { Mod = m };
                        // Only bits whose contact index lies below the count are cleared. With a
                        // count of 13, set 0 clears all eight bits (contacts 0 to 7), and set 1
                        // clears Bit0 to Bit4 (contacts 8 to 12), leaving Bit5 to Bit7 as
                        // ContactSet constructs them.
                        if (i * 8 < value)
                            c[i].Bit0 = false;
                        if (i * 8 + 1 < value)
                            c[i].Bit1 = false;
                        if (i * 8 + 2 < value)
                            c[i].Bit2 = false;
                        if (i * 8 + 3 < value)
                            c[i].Bit3 = false;
                        if (i * 8 + 4 < value)
                            c[i].Bit4 = false;
                        if (i * 8 + 5 < value)
                            c[i].Bit5 = false;
                        if (i * 8 + 6 < value)
                            c[i].Bit6 = false;
                        if (i * 8 + 7 < value)
                            c[i].Bit7 = false;
                        // Steps past the module just used so the next set takes the next enabled
                        // one; no two sets share a module.
                        m++;
                    }
                    // A freshly built array always differs by reference, so this assignment always
                    // raises RS_Contacts.
                    RS_Contacts = c;
                }
            }
        }

        [XmlIgnore]
        public bool[] RS_Modules
        {
            get { return _RS_Modules; }
            // This private setter is used only by the constructor. Callers change modules by
            // writing elements of the returned array, which raises no event and does not rebuild
            // RS_Contacts; that happens only when RS_ContactCount next changes.
            private set { if (_RS_Modules != value) NotifyPropertyChanged(ref _RS_Modules, value, "RS_Modules"); }
        }

        [XmlIgnore]
        public ContactSet[] RS_Contacts
        {
            get { return _RS_Contacts; }
            // Compares array references, so assigning the same instance again is ignored, and
            // contents edited in place are never announced.
            set { if (_RS_Contacts != value) NotifyPropertyChanged(ref _RS_Contacts, value, "RS_Contacts"); }
        }

        /// <summary>
        /// Module m covers the eight contacts from m*8 + RS_FirstContact up to, but not including,
        /// (m+1)*8 + RS_FirstContact. For example, with RS_FirstContact 1 and module 2 marked,
        /// contacts 17 to 24 are contained. RS_Enabled, RS_ContactCount and RS_Contacts play no
        /// part.
        /// </summary>
        public bool ContainsContact(int contact)
        {
            for (int m = 0; m != 128;m++)
                if (RS_Modules[m] && contact >= m * 8 + RS_FirstContact && contact < (m+1) * 8 + RS_FirstContact)
                    return true;
            return false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns newval so the RS_ContactCount setter can store it, though the ref write here has
        /// already stored the same value.
        /// </summary>
        private T NotifyPropertyChanged<T>(ref T setval, T newval, string info)
        {
            CommandStation.PropertyChange(true);
            setval = newval;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            CommandStation.PropertyChange(false);
            return newval;
        }
    }
}
