using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TELNOTEC
{
    /// <summary>
    /// This class is the graphical interface to define the feedbacks for the Bridge of the turntable.
    /// It's an offspring of the <see cref="Expander"/> class.
    /// </summary>
    public partial class TurnTableBridgeFeedback : Expander
    {
        /// <summary>
        /// This private boolean variable is set to true when this instance sets a new value to the global RailCom feedback and block addresses.
        /// </summary>
        private bool settingGlobal = false;

        /// <summary>
        /// The constructor for this class.
        /// It initialized all controls with the data from <see cref="CommandStation"/>
        /// </summary>
        public TurnTableBridgeFeedback()
        {
            // Binding SelectedIndex is added in code and its initial value is copied from tt
            // directly, since the binding source holds no item until OnLoad. The combo box has two
            // items, so BridgeTurningStopped must be 0 or 1 (or -1 for none), or setting
            // SelectedIndex throws.
            InitializeComponent();

            TurningStopped.DataBindings.Add("SelectedIndex", TurntableBindingSource, "BridgeTurningStopped", true, DataSourceUpdateMode.OnPropertyChanged);
            TurningStopped.SelectedIndex = CommandStation.Instance.tt.BridgeTurningStopped;

            CommandStation.Instance.rc.Global.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Global_PropertyChanged);
        }

        /// <summary>
        /// The event handler that executes whenever a property within the <see cref="RailComConfiguration.Global"/> class fires the PropertyChanged event.
        /// It checks that the changed value was not issued by this instance, and subsequently updates the occupied FeedBack and occupied block.
        /// </summary>
        /// <param name="sender">the sender of the event</param>
        /// <param name="e"><see cref="System.ComponentModel.PropertyChangedEventArgs"/> the arguments including the name of the changed property.</param>
        private void Global_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // OccupiedFeedBack_ValueChanged and OccupiedBlock_ValueChanged raise this event by
            // writing Global themselves. This flag skips those echoes so only changes made
            // elsewhere are copied back.
            if (!settingGlobal)
            {
                if (e.PropertyName == "BlockAddress")
                {
                    // One chained assignment keeps the control, tt and Global holding the same
                    // block address. The address must lie within 0 to 4096, or setting Value
                    // throws. If the value differs from the control's, OccupiedBlock_ValueChanged
                    // runs and sends RailComConfig.
                    OccupiedBlock.Value = CommandStation.Instance.tt.BridgeBlock = CommandStation.Instance.rc.Global.BlockAddress;
                }

                if (e.PropertyName == "FeedBackAddress")
                {
                    // Same rule as the block address: 0 to 4096. A differing value triggers
                    // OccupiedFeedBack_ValueChanged.
                    OccupiedFeedBack.Value = CommandStation.Instance.tt.BridgeFeedback = CommandStation.Instance.rc.Global.FeedBackAddress;
                }
            }
        }

        /// <summary>
        /// This function is executed when the window is loaded. It loads the status of the current instance of <see cref="CommandStation"/> into the main window.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(System.EventArgs e)
        {
            CommandStation.Instance.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Instance_PropertyChanged);

            // Bindings resolve only after tt is added here, which is why the constructor seeds
            // TurningStopped by hand.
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
                // tt may be replaced by a new object. Bindings are suspended while the old object
                // is swapped out, so no control writes into it or reads an empty list.
                this.TurntableBindingSource.SuspendBinding();
                this.TurntableBindingSource.Clear();
                this.TurntableBindingSource.Add(CommandStation.Instance.tt);
                this.TurntableBindingSource.ResetBindings(false);
                this.TurntableBindingSource.ResumeBinding();
            }
        }

        /// <summary>
        /// This function is executed when the occupied FeedBack is updated. 
        /// Checks the global FeedBack parameters and updates the configuration.
        /// </summary>
        /// <param name="sender">the object that sent the event</param>
        /// <param name="e">the arguments attached to the event</param>
        private void OccupiedFeedBack_ValueChanged(object sender, System.EventArgs e)
        {
            // Set before writing Global so Global_PropertyChanged ignores the change this method
            // makes.
            settingGlobal = true;

            CommandStation.Instance.rc.Global.FeedBackAddress = CommandStation.Instance.tt.BridgeFeedback = (int)OccupiedFeedBack.Value;
            // Address 0 means disabled; any other address enables the feedback. For example, 0
            // gives FeedBackEnabled false and 201 gives true.
            CommandStation.Instance.rc.Global.FeedBackEnabled = CommandStation.Instance.tt.BridgeFeedback != 0;

            // Sent only after both address and enabled flag are set, so the station receives a
            // consistent pair.
            CommandStation.Instance.RailComConfig();

            settingGlobal = false;
        }

        /// <summary>
        /// This function is executed when the Occupied Block is updated.
        /// Checks the global ocupied block parameters and updates the configuration.
        /// </summary>
        /// <param name="sender">the object that sent the event</param>
        /// <param name="e">the arguments attached to the event</param>
        private void OccupiedBlock_ValueChanged(object sender, System.EventArgs e)
        {
            settingGlobal = true;

            CommandStation.Instance.rc.Global.BlockAddress = CommandStation.Instance.tt.BridgeBlock = (int)OccupiedBlock.Value;
            // Block 0 disables the block; any other value enables it.
            CommandStation.Instance.rc.Global.BlockEnabled = CommandStation.Instance.tt.BridgeBlock != 0;

            CommandStation.Instance.RailComConfig();

            settingGlobal = false;
        }
    }
}
