/*
 * Edits the turntable setup held in CommandStation.Instance.tt and sends it to the controller as
 * text commands over WriteCOMPort. Showing the form sends two commands built from the bridge block
 * and feedback numbers. LoadFromTELNOTEC may roll tt back to the undoConfig snapshot, then asks a
 * 5052-family controller for its configuration. SaveToTELNOTEC refreshes the snapshot, stores tt
 * in the registry and, for that family, writes general values, detector settings, turntable
 * parameters, every exit in angle order, four bridge signals and the bridge light. The expand
 * button widens or narrows the form, and collapsing it applies pending edits.
 */
namespace TELNOTEC {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Settings dialog for the turntable. It is bound to CommandStation.Instance.tt and writes that
    /// setup to the registry and over the COM port. undoConfig holds the setup loaded at start, then
    /// the last saved one, which is used to roll back edits that were cancelled.
    /// </summary>
    public class Turntable_Props : PropertyForm {
        private IContainer components = null;
        private BindingSource TurntableBindingSource;
        protected Button RemoveButton;
        protected Button AddButton;
        protected Button DownButton;
        protected Button UpButton;
        public TurntablePanel TurntablePanel;
        private string undoConfig = null;
        /// <summary>
        /// Set by CancelForm and cleared by SaveToTELNOTEC; LoadFromTELNOTEC reads it only when
        /// undoConfig is not empty.
        /// </summary>
        private bool wasDirty = false;

        public Turntable_Props() {
            InitializeComponent();
            // Lets Instance_PropertyChanged point the binding source at the new object whenever
            // CommandStation reports a replaced tt.
            CommandStation.Instance.PropertyChanged += Instance_PropertyChanged;
            TurntableBindingSource.Add(CommandStation.Instance.tt);
            undoConfig = CommandStation.Instance.tt.ToString();
            // Wired here rather than in InitializeComponent; the handler first forwards to the
            // panel's own handler, then resizes this form.
            TurntablePanel.ExpandButton.CheckedChanged += ExpandButton_CheckedChanged;
            TurntablePanel.Visible = true;
        }

        /// <summary>
        /// The base position is restored first, then the one stored under Control/Location, which
        /// OnVisibleChanged saves.
        /// </summary>
        public override void RestorePosition() {
            base.RestorePosition();
            Utils.RestorePosition("Control/Location", this);
        }

        protected override void OnVisibleChanged(EventArgs e) {
            base.OnVisibleChanged(e);
            if (Visible) {
                // The picture takes focus only outside edit mode.
                if (!TurntablePanel.TurnTable.EditMode)
                    TurntablePanel.TurnTable.Select();
                // Called with empty args so the Add, Remove, Up and Down buttons match whatever
                // tab was left selected.
                TurntablePanel_SelectedTabPageChanged(this, EventArgs.Empty);
                // Both numbers go out one lower than stored: a BridgeBlock of 5 is sent as 4.
                // SaveToTELNOTEC subtracts one in the same way from the turnout, feedback and step
                // numbers it sends.
                CommandStation.Instance.WriteCOMPort("DR.Q:F:" + (CommandStation.Instance.tt.BridgeBlock - 1), "[DEM]");
                CommandStation.Instance.WriteCOMPort("DR.Q:F:" + (CommandStation.Instance.tt.BridgeFeedback - 1), "[DEM]");
                } 
            // Runs on both show and hide, under the same key that RestorePosition reads.
            Utils.SavePosition("Control/Location", this);
        }

        protected override void CancelForm() {
            // IsDirty is read before the base call runs, so the next LoadFromTELNOTEC knows whether
            // unsaved edits were pending and restores undoConfig only then.
            wasDirty = IsDirty;
            base.CancelForm();
        }

        public override void SaveToTELNOTEC() {
            // Because wasDirty is cleared here, the next LoadFromTELNOTEC keeps tt as it is until
            // a Cancel with unsaved edits sets the flag again.
            undoConfig = CommandStation.Instance.tt.ToString();
            wasDirty = false;
            CommandStation.Instance.tt.SaveToRegistry();
            CommandStation.Instance.tt.SaveStateToRegistry();
            // Only the five 5052 types send anything; the other listed cases are empty, and types
            // not listed match no case.
            switch (CommandStation.Instance.tt.ControllerType) {
                case TurntablePictureBox.ControllerType.Basic_5052:
                case TurntablePictureBox.ControllerType.BasicPlus_5052:
                case TurntablePictureBox.ControllerType.Profi_5052:
                case TurntablePictureBox.ControllerType.Stepper_5052:
                case TurntablePictureBox.ControllerType.ProfiStepper_5052: {

                        TurnTableGeneral.SetS88ContactCount();
                        CommandStation.Instance.WriteCOMPort("DR.C:S88 CC " + CommandStation.Instance.ext88.S88ContactCount, "[DEM]");
                        CommandStation.Delay(10);
                        // After the S88 contact count and first turnout module, the form kept in
                        // globalLabel.ClickForm, taken as Detector_Props, sends its own settings
                        // before the turntable commands.
                        CommandStation.Instance.WriteCOMPort("DR.C:DCC TB " + CommandStation.Instance.dcc.FirstTurnoutModule, "[DEM]");
                        CommandStation.Delay(10);
                        (CommandStation.Instance.TELNOTEC.globalLabel.ClickForm as Detector_Props).SaveToTELNOTEC();
                        CommandStation.Delay(10);

                        // Only Stepper_5052 and BasicPlus_5052 get Positions and step count forced
                        // by make: 24 for the small Fleischmann H0, Roco TT and Märklin Z, 48 for
                        // the four makes below. Custom and Roco_H0 set Positions to 0 and keep
                        // their step count; other makes leave both. These assignments come after
                        // the registry save and the undoConfig snapshot, so only the commands
                        // below carry them until the next save.
                        if (CommandStation.Instance.tt.ControllerType == TurntablePictureBox.ControllerType.Stepper_5052 ||
                            CommandStation.Instance.tt.ControllerType == TurntablePictureBox.ControllerType.BasicPlus_5052) {
                            switch (CommandStation.Instance.tt.TurnTableType) {
                                case TurntablePanel.TurnTableMake.Fleischmann_H0_small:
                                case TurntablePanel.TurnTableMake.Roco_TT:
                                case TurntablePanel.TurnTableMake.Marklin_Z:
                                    CommandStation.Instance.tt.Positions = 24;
                                    CommandStation.Instance.tt.BridgeMotorStepsPerRev = 24;
                                    break;
                                case TurntablePanel.TurnTableMake.Fleischmann_H0:
                                case TurntablePanel.TurnTableMake.Fleischmann_N:
                                case TurntablePanel.TurnTableMake.Marklin:
                                case TurntablePanel.TurnTableMake.Arnold_N:
                                    CommandStation.Instance.tt.Positions = 48;
                                    CommandStation.Instance.tt.BridgeMotorStepsPerRev = 48;
                                    break;
                                case TurntablePanel.TurnTableMake.Custom:
                                case TurntablePanel.TurnTableMake.Roco_H0:
                                    CommandStation.Instance.tt.Positions = 0;
                                    break;
                            }
                        }

                        // Angles are sent in tenths of a degree and truncated by the int cast: a
                        // RotationAngle of 7.5 gives RA 75, and 7.56 also gives 75. Enums are sent
                        // as their numeric values and CType as the character 1 or 0.
                        CommandStation.Instance.WriteCOMPort("DR.C:TT RA " + (int)(CommandStation.Instance.tt.RotationAngle * 10) +
                            " CA " + (int)(CommandStation.Instance.tt.CurrentAngle * 10) +
                            " TP " + (int)CommandStation.Instance.tt.ControlProtocol +
                            " TC " + (int)CommandStation.Instance.tt.ControllerType +
                            " TM " + (int)CommandStation.Instance.tt.TurnTableType +
                            " CT " + (CommandStation.Instance.tt.CType ? '1' : '0') +
                            " MM " + CommandStation.Instance.tt.MarklinMode +
                            " SD " + CommandStation.Instance.tt.BridgeMotorStepsPerRev +
                            " SB " + CommandStation.Instance.tt.BridgeMotorStepsBacklash +
                            " SM " + CommandStation.Instance.tt.BridgeMotorSensorMode +
                            " FD " + (int)(CommandStation.Instance.tt.BridgeMotorFastDegree * 10), "[DEM]");
                        CommandStation.Delay(10);
                        // The motor address, function, speed, ramp and PWM values are sent
                        // unscaled, as stored.
                        CommandStation.Instance.WriteCOMPort("DR.C:TT BA " + CommandStation.Instance.tt.BridgeMotorAddress +
                            " BF " + CommandStation.Instance.tt.BridgeMotorFunction +
                            " MF " + CommandStation.Instance.tt.BridgeMotorFastSpeed +
                            " MS " + CommandStation.Instance.tt.BridgeMotorSlowSpeed +
                            " ML " + CommandStation.Instance.tt.BridgeMotorLowSpeed +
                            " MC " + CommandStation.Instance.tt.BridgeMotorCompensation +
                            " MA " + CommandStation.Instance.tt.BridgeMotorAcceleration +
                            " MD " + CommandStation.Instance.tt.BridgeMotorDeceleration +
                            " MP " + CommandStation.Instance.tt.BridgeMotorPWMLowFreq, "[DEM]");
                        CommandStation.Delay(10);
                        // TF packs two values: the zero-based feedback, negated unless
                        // BridgeTurningStopped is 0. A feedback of 5 gives TF 4 when
                        // BridgeTurningStopped is 0 and TF -4 otherwise.
                        CommandStation.Instance.WriteCOMPort("DR.C:TT MW " + CommandStation.Instance.tt.BridgeMotorWait +
                            " PT " + CommandStation.Instance.tt.BridgePulseTime +
                            " PW " + CommandStation.Instance.tt.BridgePulseWait +
                            " TB " + (CommandStation.Instance.tt.TurnoutBaseAddres-1) +
                            " TE " + (CommandStation.Instance.tt.TurnoutBridgeEnterSignal-1) +
                            " TL " + (CommandStation.Instance.tt.TurnoutBridgeLeaveSignal-1) +
                            " TF " + (CommandStation.Instance.tt.BridgeTurningFeedback-1) * (CommandStation.Instance.tt.BridgeTurningStopped==0?1:-1) +
                            " EF " + (CommandStation.Instance.tt.EmergencyFeedback-1), "[DEM]");
                        CommandStation.Delay(10);
                        // The exit count is sent first, then one EE command for each exit.
                        CommandStation.Instance.WriteCOMPort("DR.C:TT EC " + CommandStation.Instance.tt.ExitEntries.Count, "[DEM]");
                        // Sorting a copy leaves tt.ExitEntries in its own order. EE numbers follow
                        // ascending angle, so exits at 90.0 and 45.5 go out as EE 0 AN 455 and EE
                        // 1 AN 900.
                        List<TurntablePictureBox.ExitEntry> exits = new List<TurntablePictureBox.ExitEntry>(CommandStation.Instance.tt.ExitEntries);
                        exits.Sort((TurntablePictureBox.ExitEntry x, TurntablePictureBox.ExitEntry y) => x.Angle < y.Angle ? -1 : 1);
                        for (int idx = 0; idx != exits.Count; ++idx) {
                            TurntablePictureBox.ExitEntry e = exits[idx];
                            CommandStation.Delay(10);
                            CommandStation.Instance.WriteCOMPort("DR.C:TT EE " + idx +
                                " AN " + (int)(e.Angle * 10) +
                                " PN " + e.Position +
                                " PO " + (int)e.Polarity +
                                " FL " + (e.FeedbackLeft - 1) +
                                " FR " + (e.FeedbackRight - 1) +
                                " SL " + (e.StepsLeft - 1) +
                                " SR " + (e.StepsRight - 1) +
                                " AC " + (e.Active ? '1' : '0'), "[DEM]");
                        }

                        // Indices 0 to 3 map to LL, LR, RL and RR, and each one assigns b; the
                        // bridge light follows as index 4.
                        for (int idx = 0; idx != 4; ++idx) {
                            TurntablePictureBox.BridgeSignal b = null;
                            switch (idx) {
                                case 0: b = CommandStation.Instance.tt.BridgeSignalLL; break;
                                case 1: b = CommandStation.Instance.tt.BridgeSignalLR; break;
                                case 2: b = CommandStation.Instance.tt.BridgeSignalRL; break;
                                case 3: b = CommandStation.Instance.tt.BridgeSignalRR; break;
                            }
                            CommandStation.Delay(10);
                            CommandStation.Instance.WriteCOMPort("DR.C:TT BX " + idx +
                                " ST " + (int)b.State +
                                " TA " + (b.Turnout-1) +
                                " DA " + b.Address +
                                " DF " + b.Function, "[DEM]");
                        }
                        CommandStation.Delay(10);
                        // Show is folded into the state as +2: State 1 with Show true sends ST 3,
                        // and with Show false sends ST 1.
                        int state = (int)CommandStation.Instance.tt.BridgeLight.State + (CommandStation.Instance.tt.BridgeLight.Show ? 2 : 0);
                        CommandStation.Instance.WriteCOMPort("DR.C:TT BX " + 4 +
                                " ST " + state +
                                " TA " + (CommandStation.Instance.tt.BridgeLight.Turnout-1) +
                                " DA " + CommandStation.Instance.tt.BridgeLight.Address +
                                " DF " + CommandStation.Instance.tt.BridgeLight.Function, "[DEM]");
                    }
                    break;

                case TurntablePictureBox.ControllerType.Profi_5000: {
                    }
                    break;

                case TurntablePictureBox.ControllerType.Fleischmann_TurnControl: {
                    }
                    break;

                case TurntablePictureBox.ControllerType.Märklin_7687: {
                    }
                    break;
            }
        }

        public override void LoadFromTELNOTEC() {
            // The constructor takes the first snapshot, so even the first Cancel restores it. Only
            // if that failed does a load take it here, and then nothing is restored.
            if (string.IsNullOrEmpty(undoConfig)) {
                undoConfig = CommandStation.Instance.tt.ToString();
            }
            else if (wasDirty) {
                // FromString parses the snapshot into a new TurnTable; if it returns null, tt and
                // the picture are left as they are.
                TurnTable restoredTT = CommandStation.Instance.tt.FromString(undoConfig);
                if (restoredTT!=null) {
                    ((ISupportInitialize)TurntablePanel.TurnTable).BeginInit();
                    // The picture gets the restored exits first, as the panel refills its rows from
                    // them when tt changes.
                    TurntablePanel.TurnTable.ExitEntries = restoredTT.ExitEntries;
                    CommandStation.Instance.tt = restoredTT;
                    ((ISupportInitialize)TurntablePanel.TurnTable).EndInit();
                }
            }
            // Runs after any rollback. For the 5052 family it queries the DCC, RC and TT
            // configuration, then waits 50, longer than the 10 used between writes on save.
            switch (CommandStation.Instance.tt.ControllerType) {
                case TurntablePictureBox.ControllerType.Basic_5052:
                case TurntablePictureBox.ControllerType.BasicPlus_5052:
                case TurntablePictureBox.ControllerType.Profi_5052:
                case TurntablePictureBox.ControllerType.Stepper_5052:
                case TurntablePictureBox.ControllerType.ProfiStepper_5052: {
                        CommandStation.Instance.WriteCOMPort("DR.Q:C:DCC", "[DEM]");
                        CommandStation.Instance.WriteCOMPort("DR.Q:C:RC", "[DEM]");
                        CommandStation.Instance.WriteCOMPort("DR.Q:C:TT", "[DEM]");
                        CommandStation.Delay(50);
                    }
                    break;

                case TurntablePictureBox.ControllerType.Profi_5000: {
                    }
                    break;
            }
        }

        private void Instance_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "tt") {
                // Binding is suspended while the list is briefly empty, so bound controls such as
                // the panel's TurnTableType are not updated mid-swap. ResetBindings(false) then
                // rereads the values, because the set of properties is unchanged.
                TurntableBindingSource.SuspendBinding();
                TurntableBindingSource.Clear();
                TurntableBindingSource.Add(CommandStation.Instance.tt);
                TurntableBindingSource.ResetBindings(false);
                TurntableBindingSource.ResumeBinding();
            }
        }

        private void ExpandButton_CheckedChanged(object sender, EventArgs e) {
            TurntablePanel.ExpandButton_CheckedChanged(sender, e);
            this.Refresh();
            TurntablePanel.Refresh();

            // Diff is the panel's width range. For example, a MaximumSize of 600 and a MinimumSize
            // of 400 give 200, and the image, Cancel and Apply move and the group and form grow or
            // shrink by that amount. The two branches undo each other, so they stay in step only
            // if this runs once for each change of the check state.
            int Diff = TurntablePanel.MaximumSize.Width - TurntablePanel.MinimumSize.Width;

            if (TurntablePanel.ExpandButton.CheckState == CheckState.Checked) {
                TurntablePanel.ExpandButton.ImageIndex = 0;
                this.Property_Image.Location = new Point(Property_Image.Location.X + Diff, Property_Image.Location.Y);
                this.Cancel_Button.Location = new Point(Cancel_Button.Location.X + Diff, Cancel_Button.Location.Y);
                this.Apply_Button.Location = new Point(Apply_Button.Location.X + Diff, Apply_Button.Location.Y);
                this.MainGroup.Size = new Size(MainGroup.Size.Width + Diff, MainGroup.Size.Height);
                this.Size = new Size(Size.Width + Diff, Size.Height);
                this.Refresh();
                this.MainGroup.Refresh();
                this.TurntablePanel.Refresh();
                // Re-evaluates the Add, Remove, Up and Down enabled states for the entry already
                // selected, as expanding does not change the selection.
                TurntablePanel_SelectedEntryChanged(this, new TurntablePictureBox.ExitEntryEventArgs() { ExitEntry = TurntablePanel.TurnTable.SelectedEntry });
                Apply_Button.Visible = true;
            } else {
                Apply_Button.Visible = false;
                // The collapsed view hides Apply and drops the picture's context menu.
                TurntablePanel.TurnTable.ContextMenuStrip = null;
                TurntablePanel.ExpandButton.ImageIndex = 1;
                this.Property_Image.Location = new Point(Property_Image.Location.X - Diff, Property_Image.Location.Y);
                this.Cancel_Button.Location = new Point(Cancel_Button.Location.X - Diff, Cancel_Button.Location.Y);
                this.Apply_Button.Location = new Point(Apply_Button.Location.X - Diff, Apply_Button.Location.Y);
                this.MainGroup.Size = new Size(MainGroup.Size.Width - Diff, MainGroup.Size.Height);
                this.Size = new Size(Size.Width - Diff, Size.Height);
            }

            this.Refresh();
            TurntablePanel.Refresh();
            TurntablePanel.TurnTable.RedrawBackground();

            // Collapsing commits pending edits through ApplyForm and clears IsDirty, so a later
            // CancelForm records wasDirty as false and the next load does not roll them back.
            if (IsDirty && TurntablePanel.ExpandButton.CheckState != CheckState.Checked) {
                ApplyForm();
                IsDirty = false;
            }
        }

        private void TurntablePanel_SelectedEntryChanged(object sender, TurntablePictureBox.ExitEntryEventArgs e) {
            AddButton.Enabled = TurntablePanel.CanAdd(e.ExitEntry);
            RemoveButton.Enabled = TurntablePanel.CanRemove(e.ExitEntry);
            // CanUp and CanDown return a number; any nonzero value enables the button.
            UpButton.Enabled = TurntablePanel.CanUp(e.ExitEntry) != 0;
            DownButton.Enabled = TurntablePanel.CanDown(e.ExitEntry) != 0;
        }

        /// <summary>
        /// Add, Remove, Up and Down only delegate to the panel; whether each can be clicked is set
        /// in TurntablePanel_SelectedEntryChanged.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e) {
            TurntablePanel.Add();
        }

        private void RemoveButton_Click(object sender, EventArgs e) {
            TurntablePanel.Remove();
        }

        private void UpButton_Click(object sender, EventArgs e) {
            TurntablePanel.Up();
        }

        private void DownButton_Click(object sender, EventArgs e) {
            TurntablePanel.Down();
        }

        /// <summary>
        /// The four list buttons are shown only while the panel's TabPages.SelectedIndex is 1, and
        /// hidden on every other tab.
        /// </summary>
        private void TurntablePanel_SelectedTabPageChanged(object sender, EventArgs e) {
            AddButton.Visible =
                RemoveButton.Visible =
                    UpButton.Visible = DownButton.Visible =
                        TurntablePanel.TabPages.SelectedIndex == 1;
        }

        /// <summary>
        /// components owns TurntableBindingSource, which is created with it in InitializeComponent,
        /// so disposing the container also releases the binding source.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel's TurnTableType is bound to TurntableBindingSource with OnPropertyChanged, so
        /// a make picked in the panel is written to the bound TurnTable as soon as it changes. The
        /// tab and selected-entry events are wired here, while ExpandButton is wired in the
        /// constructor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Turntable_Props));
            this.TurntablePanel = new TELNOTEC.TurntablePanel();
            this.TurntableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.AddButton = new System.Windows.Forms.Button();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.UpButton = new System.Windows.Forms.Button();
            this.DownButton = new System.Windows.Forms.Button();
            this.MainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).BeginInit();
            this.Button_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // MainGroup
            // 
            resources.ApplyResources(this.MainGroup, "MainGroup");
            this.MainGroup.Controls.Add(this.TurntablePanel);
            this.TheTooltip.SetToolTip(this.MainGroup, resources.GetString("MainGroup.ToolTip"));
            this.MainGroup.Controls.SetChildIndex(this.comingSoon, 0);
            this.MainGroup.Controls.SetChildIndex(this.TurntablePanel, 0);
            // 
            // Property_Image
            // 
            resources.ApplyResources(this.Property_Image, "Property_Image");
            this.TheTooltip.SetToolTip(this.Property_Image, resources.GetString("Property_Image.ToolTip"));
            // 
            // comingSoon
            // 
            resources.ApplyResources(this.comingSoon, "comingSoon");
            this.TheTooltip.SetToolTip(this.comingSoon, resources.GetString("comingSoon.ToolTip"));
            // 
            // Button_Panel
            // 
            resources.ApplyResources(this.Button_Panel, "Button_Panel");
            this.Button_Panel.Controls.Add(this.DownButton);
            this.Button_Panel.Controls.Add(this.UpButton);
            this.Button_Panel.Controls.Add(this.RemoveButton);
            this.Button_Panel.Controls.Add(this.AddButton);
            this.TheTooltip.SetToolTip(this.Button_Panel, resources.GetString("Button_Panel.ToolTip"));
            this.Button_Panel.Controls.SetChildIndex(this.Cancel_Button, 0);
            this.Button_Panel.Controls.SetChildIndex(this.Apply_Button, 0);
            this.Button_Panel.Controls.SetChildIndex(this.AddButton, 0);
            this.Button_Panel.Controls.SetChildIndex(this.RemoveButton, 0);
            this.Button_Panel.Controls.SetChildIndex(this.UpButton, 0);
            this.Button_Panel.Controls.SetChildIndex(this.DownButton, 0);
            // 
            // Apply_Button
            // 
            resources.ApplyResources(this.Apply_Button, "Apply_Button");
            this.Apply_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Apply_Button.FlatAppearance.BorderSize = 0;
            this.Apply_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.Apply_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.TheTooltip.SetToolTip(this.Apply_Button, resources.GetString("Apply_Button.ToolTip"));
            // 
            // Cancel_Button
            // 
            resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
            this.Cancel_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Cancel_Button.FlatAppearance.BorderSize = 0;
            this.Cancel_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.Cancel_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.TheTooltip.SetToolTip(this.Cancel_Button, resources.GetString("Cancel_Button.ToolTip"));
            // 
            // TurntablePanel
            // 
            resources.ApplyResources(this.TurntablePanel, "TurntablePanel");
            this.TurntablePanel.BackColor = System.Drawing.Color.Transparent;
            this.TurntablePanel.DataBindings.Add(new System.Windows.Forms.Binding("TurnTableType", this.TurntableBindingSource, "TurnTableType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurntablePanel.ForeColor = System.Drawing.Color.RoyalBlue;
            this.TurntablePanel.Name = "TurntablePanel";
            this.TurntablePanel.SelectedIndex = -1;
            this.TheTooltip.SetToolTip(this.TurntablePanel, resources.GetString("TurntablePanel.ToolTip"));
            this.TurntablePanel.TurnTableType = TELNOTEC.TurntablePanel.TurnTableMake.initial;
            this.TurntablePanel.SelectedTabPageChanged += new System.EventHandler(this.TurntablePanel_SelectedTabPageChanged);
            this.TurntablePanel.SelectedEntryChanged += new TELNOTEC.TurntablePictureBox.ExitEntryEventHandler(this.TurntablePanel_SelectedEntryChanged);
            // 
            // TurntableBindingSource
            // 
            this.TurntableBindingSource.DataSource = typeof(TELNOTEC.TurnTable);
            // 
            // AddButton
            // 
            resources.ApplyResources(this.AddButton, "AddButton");
            this.AddButton.FlatAppearance.BorderSize = 0;
            this.AddButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.AddButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.AddButton.Image = global::TELNOTEC.TELNOTEC_Properties.Resources.add;
            this.AddButton.Name = "AddButton";
            this.TheTooltip.SetToolTip(this.AddButton, resources.GetString("AddButton.ToolTip"));
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // RemoveButton
            // 
            resources.ApplyResources(this.RemoveButton, "RemoveButton");
            this.RemoveButton.FlatAppearance.BorderSize = 0;
            this.RemoveButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.RemoveButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.RemoveButton.Image = global::TELNOTEC.TELNOTEC_Properties.Resources.forbidden;
            this.RemoveButton.Name = "RemoveButton";
            this.TheTooltip.SetToolTip(this.RemoveButton, resources.GetString("RemoveButton.ToolTip"));
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // UpButton
            // 
            resources.ApplyResources(this.UpButton, "UpButton");
            this.UpButton.FlatAppearance.BorderSize = 0;
            this.UpButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.UpButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.UpButton.Image = global::TELNOTEC.TELNOTEC_Properties.Resources.rotate_right;
            this.UpButton.Name = "UpButton";
            this.TheTooltip.SetToolTip(this.UpButton, resources.GetString("UpButton.ToolTip"));
            this.UpButton.UseVisualStyleBackColor = true;
            this.UpButton.Click += new System.EventHandler(this.UpButton_Click);
            // 
            // DownButton
            // 
            resources.ApplyResources(this.DownButton, "DownButton");
            this.DownButton.FlatAppearance.BorderSize = 0;
            this.DownButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.DownButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.DownButton.Image = global::TELNOTEC.TELNOTEC_Properties.Resources.rotate_left;
            this.DownButton.Name = "DownButton";
            this.TheTooltip.SetToolTip(this.DownButton, resources.GetString("DownButton.ToolTip"));
            this.DownButton.UseVisualStyleBackColor = true;
            this.DownButton.Click += new System.EventHandler(this.DownButton_Click);
            // 
            // Turntable_Props
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "Turntable_Props";
            this.TheTooltip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.MainGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).EndInit();
            this.Button_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
