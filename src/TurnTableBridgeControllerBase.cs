using System;
using System.Windows.Forms;

namespace TELNOTEC
{
    /// <summary>
    /// This class is the graphical interface for the Turntable Bridge Controller.
    /// This class is the base class for parameter settings of the Turntable Bridge.
    /// </summary>
    public partial class TurnTableBridgeControllerBase : Expander  {

        /// <summary>
        /// This is the constructor for this parameter screen.
        /// It does nothing out of the ordinary.
        /// </summary>
        public TurnTableBridgeControllerBase()
        {
            InitializeComponent();
        }


        /// <summary>
        /// This function is executed when the window is loaded. It loads the status of the current instance of <see cref="CommandStation"/> into the main window.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(System.EventArgs e)
        {
            // Bound controls follow tt, so a replaced tt instance must be rebound. This
            // subscription triggers that rebinding.
            CommandStation.Instance.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Instance_PropertyChanged);

            // The bound speed, angle and compensation controls show values only once tt is added
            // here.
            TurntableBindingSource.Add(CommandStation.Instance.tt);

            base.OnLoad(e);
        }

        /// <summary>
        /// This function is executed when changing hardware devices.
        /// To prevent sync errors, it suspends bindings before updating the TurntableBindingSource.
        /// </summary>
        /// <param name="sender">The object that triggered the PropertyChanged event.</param>
        /// <param name="e">The arguments of the PropertyChanged event.</param>
        private void Instance_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "tt")
            {
                // Suspend, swap the object, then reset and resume. In this order, no control
                // writes into the old tt or reads an empty list while the binding source is
                // replaced.
                this.TurntableBindingSource.SuspendBinding();
                this.TurntableBindingSource.Clear();
                this.TurntableBindingSource.Add(CommandStation.Instance.tt);
                this.TurntableBindingSource.ResetBindings(false);
                this.TurntableBindingSource.ResumeBinding();
            }
        }

    }
}
