/*
 * Holds the state of one locomotive: address, direction, speed, 29 function flags and consist
 * data. Each setter stores a value only when it differs from the current one, and then raises
 * PropertyChanged with the property's name. Every such change is wrapped between
 * CommandStation.PropertyChange(true) and CommandStation.PropertyChange(false).
 */
using System.ComponentModel;

namespace TELNOTEC
{
	public class Loco : INotifyPropertyChanged
	{
		private int _Address;
		private Direction _Direction;
		private int _Speed;
		/// <summary>
		/// Indexes 0 to 28 give 29 flags, and a new instance starts with all of them false.
		/// </summary>
		private bool[] _Functions = new bool[29];
		private string _ConsistMode = string.Empty;
		private int _ConsistedWith = 0;

		public int Address
		{
			get { return _Address; }
			set { if (_Address != value) NotifyPropertyChanged(ref _Address, value, "Address");}
		}
		public Direction Direction
		{
			get { return _Direction; }
			set { if (_Direction != value) NotifyPropertyChanged(ref _Direction, value, "Direction");}
		}
		public int Speed
		{
			get { return _Speed; }
			set { if (_Speed != value) NotifyPropertyChanged(ref _Speed, value, "Speed"); }
		}

		public bool[] Functions
		{
			get { return _Functions; }
			// The != here compares array references, so only assigning a new array notifies.
			// Writing Functions[3] = true changes state in place without any event.
			set { if (_Functions != value) NotifyPropertyChanged(ref _Functions, value, "Functions"); }
		}
		public string ConsistMode
		{
			get { return _ConsistMode; }
			set { if (_ConsistMode != value) NotifyPropertyChanged(ref _ConsistMode, value, "ConsistMode"); }
		}
		public int ConsistedWith
		{
			get { return _ConsistedWith; }
			set { if (_ConsistedWith != value) NotifyPropertyChanged(ref _ConsistedWith, value, "ConsistedWith"); }
		}



		/// <summary>
		/// The field is written before the event fires, so handlers that read the property already
		/// see the new value.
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

	}
}
