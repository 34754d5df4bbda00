using System.ComponentModel;

namespace TELNOTEC
{
    /// <summary>
    /// FB-bus feedback range. No window edits it; it travels in the exported settings. Every
    /// setter compares before writing, so assigning the current value raises nothing.
    /// </summary>
    public class XNET : INotifyPropertyChanged
    {
        private int _R_BusFirstContact = 0;
        private int _R_BusContactCount = 0;

        public int R_BusFirstContact
        {
            get { return _R_BusFirstContact; }
            set { if (_R_BusFirstContact != value) NotifyPropertyChanged(ref _R_BusFirstContact, value, "R_BusFirstContact"); }
        }

        public int R_BusContactCount
        {
            get { return _R_BusContactCount; }
            set { if (_R_BusContactCount != value) NotifyPropertyChanged(ref _R_BusContactCount, value, "R_BusContactCount"); }
        }

        /// <summary>
        /// True when contact lies from R_BusFirstContact up to, not including, R_BusFirstContact +
        /// R_BusContactCount. With the default count of 0 it holds no contact.
        /// </summary>
        public bool ContainsContact(int contact)
        {
            return contact >= R_BusFirstContact && contact < R_BusFirstContact + R_BusContactCount;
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
    }
}
