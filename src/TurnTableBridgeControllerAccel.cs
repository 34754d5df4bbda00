/*
 * Settings panel for bridge motor acceleration, PWM frequency and relay timing; the constructor
 * binds the PWM list, and MaximumSize shortens the panel for one controller type.
 */
using System.Windows.Forms;

namespace TELNOTEC {
	public partial class TurnTableBridgeControllerAccel : TurnTableBridgeControllerBase {
		#region Constructors (1) 

		public TurnTableBridgeControllerAccel()
			:
			base() {
				this.InitializeComponent();
				// The two PWM items are added in InitializeComponent, so this SelectedIndex
				// binding has to come after that call.
				this.PWMFrequency.DataBindings.Add(new Binding("SelectedIndex", this.TurntableBindingSource, "BridgeMotorPWMLowFreq", true, DataSourceUpdateMode.OnPropertyChanged));
				this.PWMFrequency.SelectedIndex = CommandStation.Instance.tt.BridgeMotorPWMLowFreq;
		}

		#endregion Constructors 

		public override System.Drawing.Size MaximumSize {
			get {
				if(!this.DesignMode && CommandStation.Instance.tt.ControllerType == TurntablePictureBox.ControllerType.BasicPlus_5052){
					// The height ends where RelayPulseTime begins, which cuts off that row and
					// anything laid out below it.
					return new System.Drawing.Size(base.MaximumSize.Width, this.ContentPanel.Location.Y + this.RelayPulseTime.Location.Y);
				} else {
					return base.MaximumSize;
				}
			}
			set {
				base.MaximumSize = value;
			}
		}

	}
}
