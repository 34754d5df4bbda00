/*
 * Holds a set of configuration values, a list of Booster objects, an array of ContactSet bit
 * groups and a group of LNCV-prefixed fields, each exposed as a property. Each setter compares the
 * incoming value with its backing field, and only when they differ does it call
 * NotifyPropertyChanged. That method stores the value and raises PropertyChanged with the
 * property's name, and it places both steps between CommandStation.PropertyChange(true) and
 * CommandStation.PropertyChange(false). Properties without XmlIgnore are the ones XmlSerializer
 * reads and writes; the booster list, the contact array and the LNCV fields stay out of the XML.
 * The internal constructor builds the contact array with every bit cleared and seeds two Booster
 * entries, so a freshly built instance has neither collection null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TELNOTEC {
    /// <summary>
    /// Implementing INotifyPropertyChanged lets subscribers learn, by property name, that a value
    /// changed. Every setter in the class routes through the single NotifyPropertyChanged helper at
    /// the end of the class, so the notification order is the same for all properties:
    /// CommandStation is told first, then the field is written, then the event fires, then
    /// CommandStation is told again.
    /// </summary>
    public class LNET : System.ComponentModel.INotifyPropertyChanged {
        #region Properties
        /// <summary>
        /// Backing field for Boosters. It is null until the constructor assigns a new list, and it
        /// holds a reference, so whoever reads the property shares the same list object with this
        /// instance.
        /// </summary>
        private List<Booster> _Boosters;
        /// <summary>
        /// XmlIgnore keeps the booster list out of serialized output and input, so its contents are
        /// never saved or restored through XmlSerializer; an instance gets its list only from the
        /// constructor or from a later assignment to this property.
        /// </summary>
        [XmlIgnore]
        public List<Booster> Boosters {
            // Returns the live list, not a copy. Callers that Add, Remove or edit entries change
            // this instance directly, and none of those edits raise PropertyChanged, because only
            // assigning the property itself passes through the setter.
            get {
                return this._Boosters;
            }
            set {
                // For a List the != operator compares references, not contents. Assigning a
                // different list with identical entries still raises the event, while assigning
                // the same list object back does nothing, so reassigning the current list cannot
                // be used to announce in-place edits.
                if (this._Boosters != value)
                    this.NotifyPropertyChanged(ref this._Boosters, value, "Boosters");
            }
        }
        /// <summary>
        /// Starts at 0, the same as the type default. XmlSerializer writes this public read-write
        /// property as an element named Purge_Time, and when reading it sets the value through the
        /// setter below, so a saved value other than 0 raises PropertyChanged and the
        /// CommandStation calls while the object is being filled.
        /// </summary>
        private int _Purge_Time = 0;
        public int Purge_Time {
            get {
                return this._Purge_Time;
            }
            set {
                // Plain integer comparison. On a fresh instance, setting Purge_Time to 0 matches
                // the initializer and so skips NotifyPropertyChanged entirely, with no event and
                // no CommandStation call; setting it to 5 runs the full sequence once, and setting
                // 5 again right after is ignored.
                if (this._Purge_Time != value)
                    this.NotifyPropertyChanged(ref this._Purge_Time, value, "Purge_Time");
            }
        }
        /// <summary>
        /// Starts at 0 and takes part in XML serialization, since it carries no XmlIgnore. The
        /// setter applies no range check, so any int, negative values included, is stored exactly
        /// as given.
        /// </summary>
        private int _FastClock_Rate = 0;
        public int FastClock_Rate {
            get {
                return this._FastClock_Rate;
            }
            set {
                // Only a real change reaches NotifyPropertyChanged. Going from 0 to 4 raises one
                // event named FastClock_Rate, and a following assignment of 4 is dropped by this
                // comparison before any CommandStation call.
                if (this._FastClock_Rate != value)
                    this.NotifyPropertyChanged(ref this._FastClock_Rate, value, "FastClock_Rate");
            }
        }
        /// <summary>
        /// No initializer, so the field starts false, the bool default. The first assignment of
        /// true is a change and triggers notification, while assigning false to a new instance does
        /// not.
        /// </summary>
        private bool _FRED_Timing;
        public bool FRED_Timing {
            get {
                return this._FRED_Timing;
            }
            set {
                // Booleans only ever flip between two states here, so every call that passes this
                // check is a toggle from the current value; repeated writes of the same value are
                // absorbed by the comparison.
                if (this._FRED_Timing != value)
                    this.NotifyPropertyChanged(ref this._FRED_Timing, value, "FRED_Timing");
            }
        }
        /// <summary>
        /// Starts at 0 and is serialized under its property name. Like the other integer settings
        /// it accepts any int, and the value is not clamped or validated on the way in.
        /// </summary>
        private int _Baudrate_Tuning = 0;
        public int Baudrate_Tuning {
            get {
                return this._Baudrate_Tuning;
            }
            set {
                // When the value passes this check, the name string passed on must match the
                // property name exactly, because subscribers identify the changed property only
                // through that string; renaming the property without also updating the string
                // would announce a name that no longer exists.
                if (this._Baudrate_Tuning != value)
                    this.NotifyPropertyChanged(ref this._Baudrate_Tuning, value, "Baudrate_Tuning");
            }
        }
        /// <summary>
        /// The only decimal setting, starting at 1.1M. It is serialized like the other unignored
        /// properties, and XmlSerializer writes decimals using invariant formatting.
        /// </summary>
        private decimal _Comparator_Tuning = 1.1M;
        public decimal Comparator_Tuning {
            get {
                return this._Comparator_Tuning;
            }
            set {
                // Decimal equality is numeric, so scale is ignored. Setting 1.10M on a fresh
                // instance compares equal to 1.1M, nothing is stored and no event fires, leaving
                // the field's original scale in place. Setting 1.2M differs, so the new value and
                // its own scale are stored.
                if (this._Comparator_Tuning != value)
                    this.NotifyPropertyChanged(ref this._Comparator_Tuning, value, "Comparator_Tuning");
            }
        }
        /// <summary>
        /// Starts false by default and, without XmlIgnore, is included when the object is written
        /// to or read from XML.
        /// </summary>
        private bool _LN_ReportAfterPowerOn;
        public bool LN_ReportAfterPowerOn {
            get {
                return this._LN_ReportAfterPowerOn;
            }
            set {
                // A true/false switch whose notification follows the same path as every other
                // setter: compare first, then hand the field, new value and name string to
                // NotifyPropertyChanged.
                if (this._LN_ReportAfterPowerOn != value)
                    this.NotifyPropertyChanged(ref this._LN_ReportAfterPowerOn, value, "LN_ReportAfterPowerOn");
            }
        }
        /// <summary>
        /// Unlike the other integer settings this one starts at -1, not 0. On a new instance,
        /// assigning 0 is therefore a change and raises PropertyChanged, while assigning -1 does
        /// nothing.
        /// </summary>
        private int _SenseReport = -1;
        public int SenseReport {
            get {
                return this._SenseReport;
            }
            set {
                // Compares against the current field, so after the initial -1 has been replaced,
                // setting -1 again is treated as an ordinary change and notified like any other
                // value.
                if (this._SenseReport != value)
                    this.NotifyPropertyChanged(ref this._SenseReport, value, "SenseReport");
            }
        }
        /// <summary>
        /// Starts at 0 and is serialized. No range check is applied, so values are stored as the
        /// caller supplies them.
        /// </summary>
        private int _RailComReport = 0;
        public int RailComReport {
            get {
                return this._RailComReport;
            }
            set {
                // Skips notification when the incoming int equals the stored one; otherwise the
                // field is updated and a RailComReport event is raised with the CommandStation
                // calls around it.
                if (this._RailComReport != value)
                    this.NotifyPropertyChanged(ref this._RailComReport, value, "RailComReport");
            }
        }
        /// <summary>
        /// Backing field for the contact array. It is null until the constructor runs and
        /// afterwards refers to the array built there. Because the array length is fixed at
        /// creation, the number of contact groups never changes unless the whole array is replaced
        /// from inside this class.
        /// </summary>
        private ContactSet[] _LN_Contacts;
        /// <summary>
        /// XmlIgnore excludes the contact bits from serialization, so their state is never
        /// persisted and always starts from the all-false values the constructor sets.
        /// </summary>
        [XmlIgnore]
        public ContactSet[] LN_Contacts {
            get {
                // Hands out the array itself. Callers may read or overwrite elements by index, and
                // an index outside the array's bounds throws IndexOutOfRangeException. Replacing
                // an element, or changing a ContactSet's bits through the reference obtained here,
                // does not pass through the setter below.
                return this._LN_Contacts;
            }
            // The private setter means only code inside LNET can swap in a different array;
            // outside code can reach the existing array but cannot replace it.
            private set {
                // Reference comparison on arrays: a new array object always counts as a change
                // even when every element matches, so any replacement inside the class always
                // raises LN_Contacts.
                if (this._LN_Contacts != value)
                    this.NotifyPropertyChanged(ref this._LN_Contacts, value, "LN_Contacts");
            }
        }
        /// <summary>
        /// Starts at 0. XmlIgnore keeps this and the other LNCV-prefixed fields out of the XML, so
        /// they hold working values for the current instance only and reset to their initializers
        /// on each construction.
        /// </summary>
        private int _LNCVProduct = 0;
        [XmlIgnore]
        public int LNCVProduct {
            get {
                return this._LNCVProduct;
            }
            set {
                // Integer comparison guards notification; assigning 0 to a fresh instance is
                // silent, any other value fires one LNCVProduct event.
                if (this._LNCVProduct != value)
                    this.NotifyPropertyChanged(ref this._LNCVProduct, value, "LNCVProduct");
            }
        }
        /// <summary>
        /// Starts at 1 rather than 0, so on a fresh instance writing 0 is a change and raises the
        /// event, while writing 1 is ignored. It is not serialized.
        /// </summary>
        private int _LNCVAddress = 1;
        [XmlIgnore]
        public int LNCVAddress {
            get {
                return this._LNCVAddress;
            }
            set {
                // Only a differing value reaches NotifyPropertyChanged; the stored value is not
                // checked against any range, so 0 or negative numbers are accepted as given.
                if (this._LNCVAddress != value)
                    this.NotifyPropertyChanged(ref this._LNCVAddress, value, "LNCVAddress");
            }
        }
        /// <summary>
        /// Starts at 0 and is excluded from the XML like the other LNCV fields.
        /// </summary>
        private int _LNCVCV = 0;
        [XmlIgnore]
        public int LNCVCV {
            get {
                return this._LNCVCV;
            }
            set {
                // Same compare-then-notify pattern as the neighbouring integer properties; an
                // event is raised under the name LNCVCV only when the stored number actually
                // changes.
                if (this._LNCVCV != value)
                    this.NotifyPropertyChanged(ref this._LNCVCV, value, "LNCVCV");
            }
        }
        /// <summary>
        /// Starts at 0 and is kept out of serialization, so a value held here is lost when the
        /// object is recreated.
        /// </summary>
        private int _LNCVValue = 0;
        [XmlIgnore]
        public int LNCVValue {
            get {
                return this._LNCVValue;
            }
            set {
                // Compares as an int before notifying; going from 0 to 255 raises one event, and
                // writing 255 a second time raises none.
                if (this._LNCVValue != value)
                    this.NotifyPropertyChanged(ref this._LNCVValue, value, "LNCVValue");
            }
        }
        /// <summary>
        /// Starts as the two-character string "--". Unlike the other fields it is a reference type
        /// that may be set to null, and null counts as different from "--", so that assignment
        /// raises the event.
        /// </summary>
        private string _LNCVStatus = "--";
        [XmlIgnore]
        public string LNCVStatus {
            get {
                return this._LNCVStatus;
            }
            set {
                // For strings the != operator compares contents ordinally, not references. A
                // separately built string with the same characters as the current one is treated
                // as equal and skipped; changing only letter case, such as "ok" to "OK", counts as
                // a change.
                if (this._LNCVStatus != value)
                    this.NotifyPropertyChanged(ref this._LNCVStatus, value, "LNCVStatus");
            }
        }
        #endregion

        /// <summary>
        /// Internal, so only code in the same assembly can create an instance. Collections are
        /// built here rather than in field initializers, which means they are assigned through
        /// their setters and go through the notification helper.
        /// </summary>
        internal LNET() {
            // Assigns through the private setter. Since _LN_Contacts is still null, the comparison
            // sees a change and NotifyPropertyChanged runs, so CommandStation.PropertyChange is
            // called with true and then false during construction; no one can have subscribed yet,
            // so PropertyChanged itself is not raised. Each element spells out all eight bits as
            // false.
            this.LN_Contacts = new ContactSet[] {
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
                new ContactSet() { Bit0 = false, Bit1 = false, Bit2 = false, Bit3 = false,
                    Bit4 = false, Bit5 = false, Bit6 = false, Bit7 = false },
            };

            // Runs after the contact array is in place, so CommandStation receives a second
            // true/false pair for Boosters once the first pair for LN_Contacts has finished. As
            // with the contacts, the null-to-list change passes the setter's check but has no
            // subscribers to notify yet.
            this.Boosters = new List<Booster>();
            // AddRange fills the list already stored in the field, after the assignment above has
            // completed, so adding these two entries raises no notification. They are preset with
            // Product 5033, Module 2 and 3, Current 31 and 18, and Temperature 25.8M and 24.0M;
            // 24.0M keeps its one decimal place of scale.
            this.Boosters.AddRange(new Booster[] {
                new Booster() { Product = 5033, Module = 2, Current = 31, Temperature = 25.8M },
                new Booster() { Product = 5033, Module = 3, Current = 18, Temperature = 24.0M },
            });
        }

        #region PropertyChanged Implementation
        /// <summary>
        /// Raised once for each accepted property change, carrying the property name. Subscribers
        /// are called synchronously inside the setter, so a handler runs before the assignment
        /// statement that triggered it returns.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Generic so one routine serves the int, bool, decimal, string, List and array properties
        /// alike; the ref parameter lets it write straight into the caller's backing field. It does
        /// no comparison of its own, so it relies on each setter's != check, and calling it with an
        /// equal value would still store and notify.
        /// </summary>
        private T NotifyPropertyChanged<T>(ref T setval, T newval, string info) {
            // The call with true comes before the field is written, so anything it does runs while
            // the old value is still in place.
            CommandStation.PropertyChange(true);
            // The value is stored before the event is raised, so handlers that read the property
            // back receive the new value.
            setval = newval;
            // With no subscribers the delegate is null and the event step is skipped, but both
            // CommandStation calls still happen, which is the case during construction.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            // The call with false runs only after every handler has returned normally. An
            // exception thrown from a handler leaves this method and the setter before this line
            // is reached, with the field already holding the new value.
            CommandStation.PropertyChange(false);
            // Returns the value just stored; the setters in this class discard the result.
            return newval;
        }
        #endregion PropertyChanged Implementation
    }
}
