/*
 * Shows a turntable picture box beside a tab control and keeps the shared model
 * `CommandStation.Instance.tt` in step with it through `TurntableBindingSource`. The constructor
 * copies the picture box's designer values into the model by reflection over its bindings, then
 * binds the model and may replace it with a stored one; a reported "tt" change rebinds the source
 * and rebuilds the rows. Add, AddFromPoint, Remove, Up and Down edit the model's exit entry list
 * or one entry's angle, renumber the later entries, redraw, and refill the row panels. The
 * `filling` flag is set while rows are rebuilt so row events from that work are ignored.
 * ExpandButton switches edit mode on and off, which swaps in the context menu and hides the power
 * and emergency controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
using System.Media;
using System.Windows.Forms;

namespace TELNOTEC
{
    public partial class TurntablePanel : UserControl
    {
        /// <summary>
        /// Chosen through TurnTableType, whose setter maps each make to images, a position count, a
        /// bridge length and a track gauge.
        /// </summary>
        public enum TurnTableMake
        {
            /// <summary>
            /// The members after Custom take the implicit values 1 to 8.
            /// </summary>
            Custom = 0,
            Fleischmann_H0,
            Fleischmann_H0_small,
            Fleischmann_N,
            Roco_H0,
			Roco_TT,
            Marklin,
            Marklin_Z,
            Arnold_N,

            /// <summary>
            /// Starting value of `_TurnTableType`, so the first real make assigned always differs
            /// and runs the setter's switches. No case in the first switch handles it, and the
            /// second switch gives it the default 310 length and 16.5 gauge.
            /// </summary>
            initial = 9999

        };

        /// <summary>
        /// Created and filled with designer defaults in InitializeComponent; the constructor copies
        /// those defaults into the model.
        /// </summary>
        public TurntablePictureBox TurnTable;

        /// <summary>
        /// Last make applied. The setter compares against it so that assigning the same make again
        /// does nothing.
        /// </summary>
        [Category("Turntable")]
        private TurnTableMake _TurnTableType = TurnTableMake.initial;
        /// <summary>
        /// True while rows are rebuilt or entries renumbered. Panel_ExitEntryChanged checks it and
        /// skips selection and redraw during that time. FillExitEntries resets it to false when it
        /// finishes.
        /// </summary>
        private bool filling = false;
        /// <summary>
        /// Raised from TabPages_SelectedIndexChanged with the tab control as sender.
        /// </summary>
        [Category("TurnTable")]
        public event EventHandler SelectedTabPageChanged;
        /// <summary>
        /// Raised by TurnTable_SelectedEntryChanged after the rows' selection flags are updated,
        /// and also directly by Up, Down and Remove.
        /// </summary>
        [Category("TurnTable")]
        public event TurntablePictureBox.ExitEntryEventHandler SelectedEntryChanged;

        #region Initialization

        public TurntablePanel()
        {
            // Must run first, because everything below uses the picture box, the binding source
            // and the expanders it creates.
            InitializeComponent();
            // In the designer, or when the program's key is null, only the designer values apply
            // and nothing is bound to the model.
            if (!DesignMode && Program.DR5000Key != null)
            {

                // This binding is added in code rather than in the designer. Adding it before the
                // loop means the designer's sixteen entries are copied into the model along with
                // the other values.
                Binding b = new Binding("ExitEntries", TurntableBindingSource, "ExitEntries", true, DataSourceUpdateMode.OnPropertyChanged);
                TurnTable.DataBindings.Add(b);

                // For each binding, the loop reads the control property named by `PropertyName`
                // and writes it to the model property named by the binding member, so the model
                // starts with the designer's values before it is bound. The names can differ:
                // `BridgeExitAperture` (7.5) goes into `AngleIncrement`, and
                // `BridgeMotorStepPerRev` (25600) goes into `BridgeMotorStepsPerRev`.
                foreach (Binding binding in TurnTable.DataBindings)
                {
                    // Every bound member name must exist as a property of TurnTable, because the
                    // result of GetProperty is used without a check.
                    System.Reflection.PropertyInfo modelProperty = typeof(TurnTable).GetProperty(binding.BindingMemberInfo.BindingMember);
                    System.Reflection.PropertyInfo controlProperty = TurnTable.GetType().GetProperty(binding.PropertyName);
                    modelProperty.SetValue(CommandStation.Instance.tt, controlProperty.GetValue(TurnTable, null), null);

                }

                // Power changes move the GO and Stop radio buttons. Property changes named "tt"
                // rebind the panel to a new model.
                CommandStation.Instance.PowerChanged += new CommandStation.PowerEventHandler(Instance_PowerChanged);
                CommandStation.Instance.PropertyChanged += new PropertyChangedEventHandler(Instance_PropertyChanged);

                // Binds the current model now, so the controls show the copied defaults even if no
                // stored model is found.
                TurntableBindingSource.Add(CommandStation.Instance.tt);

                // A stored model replaces the current one, and the rebinding then happens in
                // Instance_PropertyChanged, which also calls InitTT. A null result leaves the
                // current model in place, so InitTT is called here instead.
                TurnTable storedTT = CommandStation.Instance.tt.LoadFromRegistry();
                if (storedTT != null)
                    CommandStation.Instance.tt = storedTT;
                else 
                    InitTT();
                
                // Sets the right margin to the system's vertical scrollbar width, so
                // auto-scrolling leaves room for the scrollbar beside the rows.
                ExitEntriesScrollPanel.SetAutoScrollMargin(User32.GetSystemMetrics(User32.SystemMetric.SM_CXVSCROLL), 0);
                ExitEntriesScrollPanel.AutoScroll = true;

                SettingsTableLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
                // Same as for the exit rows, plus 5 extra pixels for the settings expanders.
                SettingsScrollPanel.SetAutoScrollMargin(User32.GetSystemMetrics(User32.SystemMetric.SM_CXVSCROLL) + 5, 0);
                SettingsScrollPanel.AutoScroll = true;

                // Called directly so that the settings expanders match the stored controller type
                // at startup. The event itself fires only when the user changes the type.
                GeneralExpander_ControllerTypeChanged(CommandStation.Instance.tt.ControllerType);

                // Removes the designer's sample row. Real rows are created by FillExitEntries:
                // when the entries change, when the model is rebound, or when edit mode starts
                // with an empty table.
                ExitEntriesTableLayout.Controls.Clear();

            }
        }

        /// <summary>
        /// Subscribed to the model's EntriesChanged in Instance_PropertyChanged. It rebuilds the
        /// rows and redraws the pit and exits.
        /// </summary>
        private void TT_EntriesChanged()
        {
            FillExitEntries();
            TurnTable.RedrawBackground();
        }

        /// <summary>
        /// Restores the saved state, then makes the current angle equal the stored rotation angle
        /// in both the model and the picture box, so the bridge is drawn where it was left. Finally
        /// it marks the model as initialized.
        /// </summary>
        private void InitTT()
        {
            CommandStation.Instance.tt.LoadStateFromRegistry();
            CommandStation.Instance.tt.CurrentAngle = CommandStation.Instance.tt.RotationAngle;
            // The chained assignment sets CurrentAngle first and then RotationAngle, both to the
            // model's rotation angle.
            TurnTable.RotationAngle = TurnTable.CurrentAngle = CommandStation.Instance.tt.RotationAngle;
            CommandStation.Instance.tt.Initialized = true;
        }

        private void Instance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a replacement of the whole model is handled here; other command station
            // property changes are ignored.
            if (e.PropertyName == "tt")
            {
                // Each reported "tt" change adds this handler to whichever model is current at
                // that moment.
                CommandStation.Instance.tt.EntriesChanged += new TurnTable.EntriesEventHandler(TT_EntriesChanged);
                // Binding stays suspended while the old model is cleared, the new one added and
                // InitTT run. ResetBindings(false) then makes the controls reread every value,
                // including the restored angles, because the property set has not changed.
                TurntableBindingSource.SuspendBinding();
				TurntableBindingSource.Clear();
                TurntableBindingSource.Add(CommandStation.Instance.tt);
                InitTT();
                TurntableBindingSource.ResetBindings(false);
                TurntableBindingSource.ResumeBinding();
                // Reads the picture box's ExitEntries, which gets the model's list through the
                // binding added in the constructor.
                FillExitEntries();
            }
        }

        /// <summary>
        /// The maximum width reaches the right edge of the tabs plus a margin equal to the
        /// turntable's left offset. For example, tabs at X 400 and 300 wide with the turntable at X
        /// 10 give 710. A height of 0 places no height limit. Until both controls exist, the base
        /// value is returned.
        /// </summary>
        public override Size MaximumSize
        {
            get
            {
                return TabPages != null && TurnTable != null
                    ? new Size(TabPages.Location.X + TabPages.Width + TurnTable.Location.X, 0)
                    : base.MaximumSize;
            }
            // Values are stored only once TabPages exists; earlier assignments made during
            // InitializeComponent are dropped.
            set
            {
                if (TabPages != null)
                    base.MaximumSize = value;
            }
        }

        /// <summary>
        /// The minimum width fits the turntable with equal margins on both sides. For example, a
        /// width of 440 at X 10 gives 460.
        /// </summary>
        public override Size MinimumSize
        {
            get
            {
                return TurnTable != null
                    ? new Size(TurnTable.Width + TurnTable.Location.X * 2, 0)
                    : base.MinimumSize;
            }
            // Stores a value only while TurnTable is still null, before InitializeComponent
            // creates it. After that the getter computes the size.
            set
            {
                if (TurnTable == null)
                    base.MinimumSize = value;
            }
        }

        #endregion Initialization

        #region Control Properties

        /// <summary>
        /// Applies a make's images and geometry to the picture box, and its positions, step count,
        /// bridge length and gauge to the model.
        /// </summary>
        public TurnTableMake TurnTableType
        {
            get
            {
                return _TurnTableType;
            }
            set
            {
                // The setter acts only when the picture box has been created and the make really
                // changes. Assignments made before creation are not stored.
                if (TurnTable.Created)
                {
                    if (_TurnTableType != value)
                    {
                        _TurnTableType = value;
                        // The first switch chooses the bridge, light, dummy, blank, rail and pit
                        // images, the signal location and the light rectangle, and sets the
                        // position count.
                        switch (value)
                        {
                            case TurnTableMake.Marklin:
                                TurnTable.BridgeImage = TurnTableResources.Draaischijf_Brug_MARKLIN;
                                TurnTable.BridgeLightImage = TurnTableResources.Draaischijf_Brug_Light_MARKLIN;
                                TurnTable.DummyImage = TurnTableResources.Draaischijf_Blind_Small;
                                TurnTable.BlankImage = TurnTableResources.Draaischijf_Loos_Small;
                                TurnTable.RailImage = TurnTableResources.Draaischijf_Rail_Small;
                                TurnTable.PitBackgroundImage = TurnTableResources.Draaischijf_Kuil_MARKLIN;
                                TurnTable.BridgeSignalLocation = new System.Drawing.Point(5, 5);
                                TurnTable.BridgeLightRect = new System.Drawing.Rectangle(73, 263, 48, 22);
                                CommandStation.Instance.tt.Positions = 48;
                                // The two stepper controller types keep their own steps per
                                // revolution. Every other type gets one step per position, here
                                // 48.
                                if (CommandStation.Instance.tt.ControllerType != TurntablePictureBox.ControllerType.Stepper_5052 && CommandStation.Instance.tt.ControllerType != TurntablePictureBox.ControllerType.ProfiStepper_5052 )
                                    CommandStation.Instance.tt.BridgeMotorStepsPerRev = 48;
                                break;
                            case TurnTableMake.Marklin_Z:
                                TurnTable.BridgeImage = TurnTableResources.Draaischijf_Brug_MARKLIN;
                                TurnTable.BridgeLightImage = TurnTableResources.Draaischijf_Brug_Light_MARKLIN;
                                TurnTable.DummyImage = TurnTableResources.Draaischijf_Loos24_Small;
                                TurnTable.BlankImage = TurnTableResources.Draaischijf_Loos24_Small;
                                TurnTable.RailImage = TurnTableResources.Draaischijf_Rail24_Small;
                                TurnTable.PitBackgroundImage = TurnTableResources.Draaischijf_Kuil_MARKLIN;
                                TurnTable.BridgeSignalLocation = new System.Drawing.Point(5, 5);
                                TurnTable.BridgeLightRect = new System.Drawing.Rectangle(73, 263, 48, 22);
                                CommandStation.Instance.tt.Positions = 24;
                                if (CommandStation.Instance.tt.ControllerType != TurntablePictureBox.ControllerType.Stepper_5052 && CommandStation.Instance.tt.ControllerType != TurntablePictureBox.ControllerType.ProfiStepper_5052)
                                    CommandStation.Instance.tt.BridgeMotorStepsPerRev = 24;
								break;
                            case TurnTableMake.Fleischmann_H0:
                                TurnTable.BridgeImage = TurnTableResources.Draaischijf_Brug_Small;
                                TurnTable.BridgeLightImage = TurnTableResources.Draaischijf_Brug_Light_Small;
                                TurnTable.DummyImage = TurnTableResources.Draaischijf_Blind_Small;
                                TurnTable.BlankImage = TurnTableResources.Draaischijf_Loos_Small;
                                TurnTable.RailImage = TurnTableResources.Draaischijf_Rail_Small;
                                TurnTable.PitBackgroundImage = TurnTableResources.Draaischijf_Kuil_Small;
                                TurnTable.BridgeSignalLocation = new System.Drawing.Point(5, 5);
                                TurnTable.BridgeLightRect = new System.Drawing.Rectangle(73, 263, 48, 22);
                                CommandStation.Instance.tt.Positions = 48;
                                if (CommandStation.Instance.tt.ControllerType != TurntablePictureBox.ControllerType.Stepper_5052 && CommandStation.Instance.tt.ControllerType != TurntablePictureBox.ControllerType.ProfiStepper_5052)
                                    CommandStation.Instance.tt.BridgeMotorStepsPerRev = 48;
                                break;
                            case TurnTableMake.Fleischmann_N:
                                TurnTable.BridgeImage = TurnTableResources.Draaischijf_Brug_Small;
                                TurnTable.BridgeLightImage = TurnTableResources.Draaischijf_Brug_Light_Small;
                                TurnTable.DummyImage = TurnTableResources.Draaischijf_Blind_Small;
                                TurnTable.BlankImage = TurnTableResources.Draaischijf_Loos_Small;
                                TurnTable.RailImage = TurnTableResources.Draaischijf_Rail_Small;
                                TurnTable.PitBackgroundImage = TurnTableResources.Draaischijf_Kuil_Small;
                                TurnTable.BridgeSignalLocation = new System.Drawing.Point(5, 5);
                                TurnTable.BridgeLightRect = new System.Drawing.Rectangle(73, 263, 48, 22);
                                CommandStation.Instance.tt.Positions = 48;
                                if (CommandStation.Instance.tt.ControllerType != TurntablePictureBox.ControllerType.Stepper_5052 && CommandStation.Instance.tt.ControllerType != TurntablePictureBox.ControllerType.ProfiStepper_5052)
                                    CommandStation.Instance.tt.BridgeMotorStepsPerRev = 48;
                                break;
                            case TurnTableMake.Arnold_N:
                                TurnTable.BridgeImage = TurnTableResources.Draaischijf_Brug_Small;
                                TurnTable.BridgeLightImage = TurnTableResources.Draaischijf_Brug_Light_Small;
                                TurnTable.DummyImage = TurnTableResources.Draaischijf_Blind_Small;
                                TurnTable.BlankImage = TurnTableResources.Draaischijf_Loos_Small;
                                TurnTable.RailImage = TurnTableResources.Draaischijf_Rail_Small;
                                TurnTable.PitBackgroundImage = TurnTableResources.Draaischijf_Kuil_Small;
                                TurnTable.BridgeSignalLocation = new System.Drawing.Point(5, 5);
                                TurnTable.BridgeLightRect = new System.Drawing.Rectangle(73, 263, 48, 22);
                                CommandStation.Instance.tt.Positions = 48;
                                if (CommandStation.Instance.tt.ControllerType != TurntablePictureBox.ControllerType.Stepper_5052 && CommandStation.Instance.tt.ControllerType != TurntablePictureBox.ControllerType.ProfiStepper_5052)
                                    CommandStation.Instance.tt.BridgeMotorStepsPerRev = 48;
                                break;
                            // These two makes share this case: the same images, a different light
                            // rectangle and 24 positions.
                            case TurnTableMake.Fleischmann_H0_small:
                            case TurnTableMake.Roco_TT:
                                TurnTable.BridgeImage = TurnTableResources.Draaischijf_Brug_FLM6154;
                                TurnTable.BridgeLightImage = TurnTableResources.Draaischijf_Brug_Light_FLM6154;
                                TurnTable.DummyImage = TurnTableResources.Draaischijf_Blind24_Small;
                                TurnTable.BlankImage = TurnTableResources.Draaischijf_Loos24_Small;
                                TurnTable.RailImage = TurnTableResources.Draaischijf_Rail24_Small;
                                TurnTable.PitBackgroundImage = TurnTableResources.Draaischijf_Kuil_Small;
                                TurnTable.BridgeSignalLocation = new System.Drawing.Point(5, 5);
                                TurnTable.BridgeLightRect = new System.Drawing.Rectangle(83, 169, 43, 22);
                                CommandStation.Instance.tt.Positions = 24;
                                if (CommandStation.Instance.tt.ControllerType != TurntablePictureBox.ControllerType.Stepper_5052 && CommandStation.Instance.tt.ControllerType != TurntablePictureBox.ControllerType.ProfiStepper_5052)
                                    CommandStation.Instance.tt.BridgeMotorStepsPerRev = 24;
                                break;
                            // This make sets 0 positions and leaves the step count unchanged;
                            // Custom below does the same.
                            case TurnTableMake.Roco_H0:
                                TurnTable.BridgeImage = TurnTableResources.Draaischijf_Brug_ROCO;
                                TurnTable.BridgeLightImage = TurnTableResources.Draaischijf_Brug_Light_ROCO;
                                TurnTable.DummyImage = TurnTableResources.Draaischijf_BlindR_Small;
                                TurnTable.BlankImage = TurnTableResources.Draaischijf_PitOuter_Small;
                                TurnTable.RailImage = TurnTableResources.Draaischijf_RailR_Small;
                                TurnTable.PitBackgroundImage = TurnTableResources.Draaischijf_Kuil_Small;
                                TurnTable.BridgeSignalLocation = new System.Drawing.Point(10, 5);
                                TurnTable.BridgeLightRect = new System.Drawing.Rectangle(79, 172, 34, 21);
                                CommandStation.Instance.tt.Positions = 0;
                                break;
                            case TurnTableMake.Custom:
                                TurnTable.BridgeImage = TurnTableResources.Draaischijf_Brug_Small;
                                TurnTable.BridgeLightImage = TurnTableResources.Draaischijf_Brug_Light_Small;
                                TurnTable.DummyImage =  TurnTableResources.Draaischijf_Blind_Small;
                                TurnTable.BlankImage = TurnTableResources.Draaischijf_PitOuter_Small;
                                TurnTable.RailImage = TurnTableResources.Draaischijf_Rail_Small;
                                TurnTable.PitBackgroundImage = TurnTableResources.Draaischijf_Kuil_Small;
                                TurnTable.BridgeSignalLocation = new System.Drawing.Point(5, 5);
                                TurnTable.BridgeLightRect = new System.Drawing.Rectangle(73, 263, 48, 22);
                                CommandStation.Instance.tt.Positions = 0;
                                break;
                        }
                        // The second switch sets bridge length and track gauge. Makes without
                        // their own case, including Custom and the initial value, fall to 310 and
                        // 16.5.
                        switch (value)
                        {
                            case TurnTableMake.Fleischmann_H0_small:
                                CommandStation.Instance.tt.BridgeLength = 183.0F;
                                CommandStation.Instance.tt.TrackGauge = 16.5F;
                                break;
                            case TurnTableMake.Fleischmann_N:
                                CommandStation.Instance.tt.BridgeLength = 183.0F;
                                CommandStation.Instance.tt.TrackGauge = 9.0F;
                                break;
                            case TurnTableMake.Arnold_N:
                                CommandStation.Instance.tt.BridgeLength = 180.0F;
                                CommandStation.Instance.tt.TrackGauge = 9.0F;
                                break;
                            case TurnTableMake.Roco_H0:
                                CommandStation.Instance.tt.BridgeLength = 253.0F;
                                CommandStation.Instance.tt.TrackGauge = 16.5F;
                                break;
                            case TurnTableMake.Marklin_Z:
                                CommandStation.Instance.tt.BridgeLength = 133.0F;
                                CommandStation.Instance.tt.TrackGauge = 6.5F;
                                break;
                            case TurnTableMake.Roco_TT:
                                CommandStation.Instance.tt.BridgeLength = 183.0F;
                                CommandStation.Instance.tt.TrackGauge = 12.0F;
                                break;
                            default:
                                CommandStation.Instance.tt.BridgeLength = 310.0F;
                                CommandStation.Instance.tt.TrackGauge = 16.5F;
                                break;
                        }
                        // Redraws after the images and geometry change, since the background
                        // depends on both.
                        TurnTable.RedrawBackground();
                    }
                }
            }
        }

        /// <summary>
        /// The getter returns the table index of the first row panel marked Selected, or -1 if no
        /// row is marked. The row flags are set by TurnTable_SelectedEntryChanged, not by this
        /// setter.
        /// </summary>
        [Category("Turntable")]
        public int SelectedIndex
        {
            get
            {
                for (int pos = 0; pos != ExitEntriesTableLayout.Controls.Count; pos++)
                {
                    Control c = ExitEntriesTableLayout.Controls[pos];
                    if (c is ExitEntry_Panel && (c as ExitEntry_Panel).Selected)
                        return pos;
                }
                return -1;
            }
            set
            {
                // Setting -1 clears the selection. An index within the row count selects that
                // row's entry. An index past the end is ignored, so the selection stays as it was.
                if (value == -1)
                    TurnTable.SelectedEntry = null;
                else if (value < ExitEntriesTableLayout.Controls.Count)
                {
                    TurnTable.SelectedEntry = (ExitEntriesTableLayout.Controls[value] as ExitEntry_Panel).ExitEntry;
                }
            }
        }

        #endregion //Control Properties

        #region Methods

        #region ExitEntry Methods

        /// <summary>
        /// Decides whether a new exit fits after the given entry, or after the last entry when null
        /// is passed. The list must be empty or the free arc up to the next entry must be at least
        /// one angle increment. Example with increment 7.5: last entry at 195 and the next entry
        /// (wrapping) at 345 gives CanUp 142.5, so adding is allowed.
        /// </summary>
        public bool CanAdd(TurntablePictureBox.ExitEntry entry)
        {
            if (entry == null && CommandStation.Instance.tt.ExitEntries.Count != 0)
                entry = CommandStation.Instance.tt.ExitEntries[CommandStation.Instance.tt.ExitEntries.Count - 1];
            return (entry == null || CanUp(entry) >= CommandStation.Instance.tt.AngleIncrement);
        }

        /// <summary>
        /// TurnRight, Rotate180 and TurnLeft forward straight to the picture box.
        /// </summary>
        public void TurnRight(ThrownClosed target)
        {
            TurnTable.TurnRight(target);
        }

        public void Rotate180(ThrownClosed direction)
        {
            TurnTable.Rotate180(direction);
        }

        public void TurnLeft(ThrownClosed target)
        {
            TurnTable.TurnLeft(target);
        }

        /// <summary>
        /// Inserts a new entry after the selected row, or appends one when nothing is selected. It
        /// then renumbers the entries that follow, refills the rows, selects the new entry and
        /// marks the parent PropertyForm as dirty.
        /// </summary>
        public void Add()
        {
            filling = true;
            TurntablePictureBox.ExitEntry newEntry = new TurntablePictureBox.ExitEntry();
            TurntablePictureBox.ExitEntry lastEntry = TurnTable.SelectedEntry;
            int index = SelectedIndex;
            // With no selection, the new entry is still based on the last entry, but index stays
            // -1, so it is appended.
            if ((index == -1 || lastEntry == null) && CommandStation.Instance.tt.ExitEntries.Count != 0)
                lastEntry = CommandStation.Instance.tt.ExitEntries[CommandStation.Instance.tt.ExitEntries.Count - 1];
            if (lastEntry != null)
            {
                // The new entry follows its base by one position and one angle increment and takes
                // its polarity. For example, 195 plus 7.5 gives 202.5.
                newEntry.Position = lastEntry.Position + 1;
                newEntry.Angle = lastEntry.Angle + CommandStation.Instance.tt.AngleIncrement;
                newEntry.Polarity = lastEntry.Polarity;
                if (CommandStation.Instance.tt.IsPlusController)
                {
                    // Feedbacks rise by 1, or by 9 when the base's right feedback is a multiple of
                    // 8, which skips to the next block of eight. Trace from the designer data:
                    // left 16 and right 8 give 25 and 17, and left 10 and right 2 give 11 and 3.
                    newEntry.FeedbackLeft = lastEntry.FeedbackLeft + (lastEntry.FeedbackRight % 8 == 0  ? 9 : 1);
                    newEntry.FeedbackRight = lastEntry.FeedbackRight + (lastEntry.FeedbackRight % 8 == 0 ? 9 : 1);
                  
                }
                // Stepper controllers copy the base's feedbacks and step counts unchanged. This
                // block runs after the previous one, so its values win if both flags are true.
                if (CommandStation.Instance.tt.IsStepperController)
                {
                    newEntry.FeedbackLeft = lastEntry.FeedbackLeft;
                    newEntry.FeedbackRight = lastEntry.FeedbackRight;
                    newEntry.StepsLeft = lastEntry.StepsLeft;
                    newEntry.StepsRight = lastEntry.StepsRight;
                }

            }
            if (index == -1)
                CommandStation.Instance.tt.ExitEntries.Add(newEntry);
            else
            {
                CommandStation.Instance.tt.ExitEntries.Insert(index + 1, newEntry);
                // Starts just after the inserted entry. Each later entry moves up one position,
                // and the active ones on a plus controller also move their feedbacks up by one.
                for (int posAhead = index + 2; posAhead < CommandStation.Instance.tt.ExitEntries.Count; posAhead++)
                {
                    CommandStation.Instance.tt.ExitEntries[posAhead].Position++;
                    if (CommandStation.Instance.tt.IsPlusController && CommandStation.Instance.tt.ExitEntries[posAhead].Active)
                    {
                        CommandStation.Instance.tt.ExitEntries[posAhead].FeedbackLeft++;
                        CommandStation.Instance.tt.ExitEntries[posAhead].FeedbackRight++;
                    }
                }
            }
            // Rows are refilled before selecting, so that SelectedIndex indexes the new row
            // layout.
            TurnTable.RedrawBackground();
            FillExitEntries();
            // FillExitEntries has just reset `filling`, so it is raised again while the selection
            // is set.
            filling = true;
            // Selects the new entry: the last row after an append, or the row after the old
            // selection. The containing form must be a PropertyForm for the cast that follows.
            SelectedIndex = index == -1 ? CommandStation.Instance.tt.ExitEntries.Count - 1 : index + 1;
            ((PropertyForm)FindForm()).IsDirty = true;
            filling = false;
        }

        /// <summary>
        /// Adds an exit at the blank slot under a screen point. The point is converted to picture
        /// box coordinates, and a result of -1 from BlankAngleFromPoint means there is no slot, so
        /// nothing is added.
        /// </summary>
        public void AddFromPoint(Point point)
        {
            float angle;
            if ((angle = TurnTable.BlankAngleFromPoint(TurnTable.PointToClient(point))) == -1)
                return;

            TurntablePictureBox.ExitEntry newEntry = new TurntablePictureBox.ExitEntry { Angle = angle };
            // The new entry goes after the entry that precedes its angle and takes that entry's
            // position, polarity and feedback rules as in Add. When there is no previous entry,
            // index is -1 and the entry is inserted at 0.
            TurntablePictureBox.ExitEntry prevEntry = TurnTable.ExitEntryPrev(angle);
            if (prevEntry != null)
            {
                newEntry.Position = prevEntry.Position + 1;
                newEntry.Polarity = prevEntry.Polarity;
                if (CommandStation.Instance.tt.IsPlusController)
                {
                    // Same feedback numbering as in Add: +1, or +9 after a right feedback
                    // divisible by 8.
                    newEntry.FeedbackLeft = prevEntry.FeedbackLeft + (prevEntry.FeedbackRight %8 == 0 ? 9 : 1);
                    newEntry.FeedbackRight = prevEntry.FeedbackRight + (prevEntry.FeedbackRight %8 == 0 ? 9 : 1);
                 
                }
                if (CommandStation.Instance.tt.IsStepperController)
                {
                    newEntry.FeedbackLeft = prevEntry.FeedbackLeft;
                    newEntry.FeedbackRight = prevEntry.FeedbackRight;
                    newEntry.StepsLeft = prevEntry.StepsLeft;
                    newEntry.StepsRight = prevEntry.StepsRight;
                }

            }
            int index = prevEntry != null ? CommandStation.Instance.tt.ExitEntries.IndexOf(prevEntry) : - 1;
            CommandStation.Instance.tt.ExitEntries.Insert(index + 1, newEntry);
            // Shifts the later entries exactly as Add does.
            for (int posAhead = index + 2; posAhead < CommandStation.Instance.tt.ExitEntries.Count; posAhead++)
            {
                CommandStation.Instance.tt.ExitEntries[posAhead].Position++;
                if (CommandStation.Instance.tt.IsPlusController && CommandStation.Instance.tt.ExitEntries[posAhead].Active)
                {
                    CommandStation.Instance.tt.ExitEntries[posAhead].FeedbackLeft++;
                    CommandStation.Instance.tt.ExitEntries[posAhead].FeedbackRight++;
                }
            }
            TurnTable.RedrawBackground();
            FillExitEntries();
            SelectedIndex = index == -1 ? CommandStation.Instance.tt.ExitEntries.Count - 1 : index + 1;
            ((PropertyForm)FindForm()).IsDirty = true;
        }

        /// <summary>
        /// Any non-null entry may be removed.
        /// </summary>
        public bool CanRemove(TurntablePictureBox.ExitEntry entry)
        {
            return (entry != null);
        }

        /// <summary>
        /// Removes the selected entry and its row, renumbers the entries after it, and then selects
        /// the entry that now holds that index, or the next one by angle.
        /// </summary>
        public void Remove()
        {
            filling = true;
            int index;
            if ((index = SelectedIndex) != -1)
            {
                // The angle is saved so that the next exit by angle can be found if no row is left
                // at this index.
                float removedAngle = CommandStation.Instance.tt.ExitEntries[index].Angle;
                // The row is unsubscribed and disposed before the entry is removed. Disposing also
                // takes it out of the table, so rows and entries stay equal in count without a
                // refill.
                ExitEntry_Panel ep = ExitEntriesTableLayout.Controls[index] as ExitEntry_Panel;
                // Only the removal of an active entry shifts the later feedbacks on a plus
                // controller.
                bool isActive = ep.ExitEntry.Active;
                ep.SelectedEntryChanged -= Panel_SelectedEntryChanged;
                ep.ExitEntryChanged -= Panel_ExitEntryChanged;
                ep.Dispose();
                CommandStation.Instance.tt.ExitEntries.RemoveAt(index);
                // Entries from the removed index onward move down one position.
                for (int posAhead = index; posAhead < CommandStation.Instance.tt.ExitEntries.Count; posAhead++)
                {
                    CommandStation.Instance.tt.ExitEntries[posAhead].Position--;
                    if (CommandStation.Instance.tt.IsPlusController & isActive)
                    {
                      
                            CommandStation.Instance.tt.ExitEntries[posAhead].FeedbackLeft--;
                            CommandStation.Instance.tt.ExitEntries[posAhead].FeedbackRight--;
                        
                    }
                }
                TurnTable.RedrawBackground();
                // Tries to select the row that moved into the removed index. If the last row was
                // removed, for example index 15 of 16, the setter ignores the index and no row is
                // marked, so the branch below runs.
                SelectedIndex = index;
                if (SelectedIndex == -1)
                {
                    // Picks the next exit after the removed angle and announces it. When no
                    // entries remain, both angles return to 0.
                    TurntablePictureBox.ExitEntry nextEntry = TurnTable.ExitEntryNext(removedAngle);
                    if (SelectedEntryChanged != null)
                        SelectedEntryChanged(this, new TurntablePictureBox.ExitEntryEventArgs { ExitEntry = nextEntry });
                    TurnTable.SelectedEntry = nextEntry;
                    if (nextEntry == null)
                        TurnTable.CurrentAngle = TurnTable.RotationAngle = 0;
                }
            }
            ((PropertyForm)FindForm()).IsDirty = true;
            filling = false;
        }

        /// <summary>
        /// Returns the free arc between this entry's upper half-increment edge and the next entry's
        /// lower edge, folded to the shorter way round. It returns 0 for null and 360 when there is
        /// no next entry. Example with increment 7.5: 345 and then 0 gives 348.75 against -3.75, a
        /// difference of 352.5, which folds to 7.5.
        /// </summary>
        public float CanUp(TurntablePictureBox.ExitEntry entry)
        {
            if (entry == null)
                return 0;

            TurntablePictureBox.ExitEntry next = TurnTable.ExitEntryNext(entry.Angle);

            if (next == null)
                return 360;

            float currentUp = entry.Angle + CommandStation.Instance.tt.AngleIncrement / 2;
            float nextDown = next.Angle - CommandStation.Instance.tt.AngleIncrement / 2;

            // Folds the difference into 0 to 180. Neighbours at 0 and 7.5 give 3.75 against 3.75,
            // that is 0, so the entry cannot move.
            float overlap = Math.Abs(nextDown - currentUp) % 360;
            if (overlap > 180)
                overlap = 360 - overlap;

            return overlap;
        }

        /// <summary>
        /// Uses the picture box's selection. Up(entry) needs a non-null entry.
        /// </summary>
        public void Up()
        {
            Up(TurnTable.SelectedEntry);
        }

        public void Up(TurntablePictureBox.ExitEntry entry)
        {
            // Moves by one increment, or by less when the free arc is smaller, and wraps at 360.
            // For example, 352.5 plus 7.5 gives 0.
            entry.Angle = (entry.Angle + Math.Min(CanUp(entry), CommandStation.Instance.tt.AngleIncrement)) % 360;
            TurnTable.RedrawBackground();
            // Clearing and then reassigning makes SelectedEntry really change even when the moved
            // entry was already selected.
            TurnTable.SelectedEntry = null;
            TurnTable.SelectedEntry = entry;
            if (SelectedEntryChanged != null)
                SelectedEntryChanged(this, new TurntablePictureBox.ExitEntryEventArgs { ExitEntry = entry });
            ((PropertyForm)FindForm()).IsDirty = true;
        }

        /// <summary>
        /// Mirror of CanUp: the free arc between this entry's lower edge and the previous entry's
        /// upper edge. It returns 0 for null and 360 when there is no previous entry.
        /// </summary>
        public float CanDown(TurntablePictureBox.ExitEntry entry)
        {
            if (entry == null)
                return 0;

            TurntablePictureBox.ExitEntry prev = TurnTable.ExitEntryPrev(entry.Angle);

            if (prev == null)
                return 360;

            float currentDown = entry.Angle - CommandStation.Instance.tt.AngleIncrement / 2;
            float prevUp = prev.Angle + CommandStation.Instance.tt.AngleIncrement / 2;

            float overlap = Math.Abs(currentDown - prevUp) % 360;
            if (overlap > 180)
                overlap = 360 - overlap;

            return overlap;
        }

        public void Down()
        {
            Down(TurnTable.SelectedEntry);
        }

        public void Down(TurntablePictureBox.ExitEntry entry)
        {
            // C# `%` keeps the sign of the dividend, so negative results are corrected. For
            // example, 0 minus 7.5 gives -7.5, which becomes 352.5.
            float newAngle = (entry.Angle - Math.Min(CanDown(entry), CommandStation.Instance.tt.AngleIncrement)) % 360;
            if (newAngle < 0)
                newAngle += 360;
            entry.Angle = newAngle;
            TurnTable.RedrawBackground();
            TurnTable.SelectedEntry = null;
            TurnTable.SelectedEntry = entry;
            if (SelectedEntryChanged != null)
                SelectedEntryChanged(this, new TurntablePictureBox.ExitEntryEventArgs { ExitEntry = entry });
            ((PropertyForm)FindForm()).IsDirty = true;
        }

        /// <summary>
        /// Makes the table's row count equal the entry count. It drops surplus rows from the end,
        /// reuses the existing ones, creates the missing ones, and then gives each row its entry
        /// and selection flag.
        /// </summary>
        private void FillExitEntries()
        {
            filling = true;
            ExitEntriesTableLayout.SuspendLayout();
            // Only disposing a panel shrinks the table, so this loop relies on every row being an
            // ExitEntry_Panel.
            while (ExitEntriesTableLayout.Controls.Count > TurnTable.ExitEntries.Count)
            {
                ExitEntry_Panel ep = ExitEntriesTableLayout.Controls[ExitEntriesTableLayout.Controls.Count - 1] as ExitEntry_Panel;
                if (ep != null)
                {
                    ep.SelectedEntryChanged -= Panel_SelectedEntryChanged;
                    ep.ExitEntryChanged -= Panel_ExitEntryChanged;
                    ep.Dispose();
                }
            }
            for (int pos = 0; pos != TurnTable.ExitEntries.Count; pos++)
            {
                ExitEntry_Panel ep;
                if (ExitEntriesTableLayout.Controls.Count <= pos)
                {
                    ep = new ExitEntry_Panel();
                    // New rows go in column 0 at their own row index. Their handlers are attached
                    // once here and detached when the row is disposed.
                    ExitEntriesTableLayout.Controls.Add(ep, 0, pos);
                    ep.SelectedEntryChanged += new TurntablePictureBox.ExitEntryEventHandler(Panel_SelectedEntryChanged);
                    ep.ExitEntryChanged += new TurntablePictureBox.ExitEntryEventHandler(Panel_ExitEntryChanged);
                }
                else
                    ep = ExitEntriesTableLayout.Controls[pos] as ExitEntry_Panel;

                // Reused rows get their entry reassigned on every fill, so they follow inserts,
                // removals and reordering.
                ep.ExitEntry = TurnTable.ExitEntries[pos];
                ep.Selected = TurnTable.ExitEntries[pos].Selected;
            }
            ExitEntriesTableLayout.ResumeLayout();
            filling = false;
        }

        #endregion ExitEntry Methods

        #region SettingsPanel methods

        /// <summary>
        /// Shows only the expanders that apply to the chosen controller type. The signals expander
        /// appears for the three Profi types, and the stepper expander for the two stepper types.
        /// </summary>
        private void GeneralExpander_ControllerTypeChanged(TurntablePictureBox.ControllerType type)
        {
            BridgeSignalsExpander.Hidden = !(type == TurntablePictureBox.ControllerType.Profi_5052 || type == TurntablePictureBox.ControllerType.ProfiStepper_5052 || type == TurntablePictureBox.ControllerType.Profi_5000);
            ProfiMotorBaseExpander.Hidden = (type != TurntablePictureBox.ControllerType.Profi_5052 );
            ProfiMotor5000Expander.Hidden = (type != TurntablePictureBox.ControllerType.Profi_5000);
            BasicMotorExpander.Hidden = (type != TurntablePictureBox.ControllerType.Basic_5052 && type != TurntablePictureBox.ControllerType.BasicPlus_5052 );
            StepperMotorExpander.Hidden = (type != TurntablePictureBox.ControllerType.Stepper_5052 && type != TurntablePictureBox.ControllerType.ProfiStepper_5052);
            // Only these two types force a control protocol; every other type keeps the current
            // protocol.
            switch (type)
            {
                case TurntablePictureBox.ControllerType.Fleischmann_TurnControl:
                    CommandStation.Instance.tt.ControlProtocol = TurntablePictureBox.Protocol.Fleischmann;
                    break;
                case TurntablePictureBox.ControllerType.Märklin_7687:
                    CommandStation.Instance.tt.ControlProtocol = TurntablePictureBox.Protocol.Märklin;
                    break;
            }
        }
        #endregion //SettingsPanel methods

        #region Turntable Control events

        /// <summary>
        /// Changes reported while rows are being filled do not select or redraw.
        /// </summary>
        void Panel_ExitEntryChanged(object sender, TurntablePictureBox.ExitEntryEventArgs e)
        {
            if (!filling)
            {
                TurnTable.SelectedEntry = e.ExitEntry;
                TurnTable.RedrawBackground();
            }
        }

        /// <summary>
        /// Selection from a row goes straight to the picture box, which echoes it back through
        /// TurnTable_SelectedEntryChanged.
        /// </summary>
        void Panel_SelectedEntryChanged(object sender, TurntablePictureBox.ExitEntryEventArgs e)
        {
            TurnTable.SelectedEntry = e.ExitEntry;
        }

        /// <summary>
        /// Clicks on bridge parts switch to the first tab, the settings page, and open the matching
        /// expander.
        /// </summary>
        private void TurnTable_BridgeLightClicked(object sender, TurntablePictureBox.BridgeLightEventArgs e)
        {
            TabPages.SelectedIndex = 0;
            BridgeSignalsExpander.SelectLight();
        }

        private void TurnTable_BridgeCenterClicked(object sender, EventArgs e)
        {
            TabPages.SelectedIndex = 0;
            GeneralExpander.Expanded = true;
        }

        private void TurnTable_BridgeSignalClicked(object sender, TurntablePictureBox.BridgeSignalEventArgs e)
        {
            TabPages.SelectedIndex = 0;
            BridgeSignalsExpander.SelectSignal(e.Signal);
        }

        /// <summary>
        /// Clears every row's flag, then marks each row whose entry is the selected one. The second
        /// loop assumes every row is an ExitEntry_Panel. A non-null entry brings the exit entries
        /// tab, index 1, to the front.
        /// </summary>
        private void TurnTable_SelectedEntryChanged(object sender, TurntablePictureBox.ExitEntryEventArgs e)
        {
            foreach (Control c in ExitEntriesTableLayout.Controls)
            {
                ExitEntry_Panel ep = c as ExitEntry_Panel;
                if (ep != null)
                    ep.Selected = false;
            }
            if (e.ExitEntry != null)
            {
                foreach (Control c in ExitEntriesTableLayout.Controls)
                {
                    ExitEntry_Panel ep = c as ExitEntry_Panel;
                    if (ep.ExitEntry == e.ExitEntry)
                        ep.Selected = true;
                }
            }
            if (e.ExitEntry != null)
                TabPages.SelectedIndex = 1;
            // The event is forwarded with the picture box as sender.
            if( SelectedEntryChanged != null)
                SelectedEntryChanged(sender, e);
        }

        /// <summary>
        /// Toggles edit mode. On a plus controller it first writes two commands to the command
        /// station. It tints the turntable and polarity box Azure while editing, and it attaches
        /// the add/remove context menu.
        /// </summary>
        public void ExpandButton_CheckedChanged(object sender, EventArgs e)
        {
            if (CommandStation.Instance.tt.IsPlusController)
            {
                CommandStation.Instance.WriteCOMPort("DR.TT:FR 0", "[DEM]");
                CommandStation.Instance.WriteCOMPort("DR.TT:FL 0", "[DEM]");
            }
            PolarityCheckBox.BackColor = TurnTable.BackColor = ExpandButton.Checked ? Color.Azure : Color.Transparent;
            if (ExpandButton.Checked)
            {
                TurnTable.EditMode = true;
                TurnTable.ContextMenuStrip = AddRemoveContextMenuStrip;
                // Rows are built on demand, since the constructor leaves the table empty.
                if (ExitEntriesTableLayout.Controls.Count == 0)
                    FillExitEntries();
            }
            else
            {
                // On leaving edit mode the selection is cleared and focus returns to the picture
                // box.
                TurnTable.ContextMenuStrip = null;
                TurnTable.SelectedEntry = null;
                TurnTable.EditMode = false;
                TurnTable.Select();
            }
            // The query command is sent only when entering edit mode while the parent form reports
            // no unsaved changes.
            if (ExpandButton.Checked && (!((PropertyForm)ParentForm).IsDirty))
                CommandStation.Instance.WriteCOMPort("DR.Q:C:TT", "[DEM]");

            // The power and emergency controls are visible only outside edit mode.
            PowerPanel.Visible = GO_Button.Visible = Stop_Button.Visible = EmergencyButton.Visible = !ExpandButton.Checked;
        }

        /// <summary>
        /// The checkbox binding never writes back to the model, so this handler does it. In edit
        /// mode it changes only the picture box's display; otherwise it sets the model's
        /// ShowPolarity.
        /// </summary>
        private void PolarityCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (TurnTable.EditMode == true)
                TurnTable.BridgeShowPolarity = PolarityCheckBox.Checked;
            else
                CommandStation.Instance.tt.ShowPolarity = PolarityCheckBox.Checked;
        }

        private void TabPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedTabPageChanged != null)
                SelectedTabPageChanged(sender, e);
        }

        #endregion //Turntable Control events

        #region ContextMenu events

        /// <summary>
        /// The menu location is in screen coordinates, which AddFromPoint converts.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddFromPoint(AddRemoveContextMenuStrip.Location);
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Remove();
        }

        /// <summary>
        /// Add is enabled only when nothing is selected, and Remove only when something is. CanUp
        /// and CanDown return 0 for null, so both rotate items are disabled without a selection.
        /// </summary>
        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            addToolStripMenuItem.Enabled = TurnTable.SelectedEntry == null;
            removeToolStripMenuItem.Enabled = TurnTable.SelectedEntry != null;
            rotateLeftCCWToolStripMenuItem.Enabled = CanDown(TurnTable.SelectedEntry) != 0;
            rotateRightCWToolStripMenuItem.Enabled = CanUp(TurnTable.SelectedEntry) != 0;
        }

        private void rotateLeftCCWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Down(TurnTable.SelectedEntry);
        }

        private void rotateRightCWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Up(TurnTable.SelectedEntry);
        }



        /// <summary>
        /// Requests from the picture box are checked first, and the system Hand sound plays when
        /// the request is not allowed.
        /// </summary>
        private void TurnTable_AddEntry(object sender, TurntablePictureBox.ExitEntryEventArgs e)
        {
            if (CanAdd(e.ExitEntry))
                Add();
            else
                SystemSounds.Hand.Play();
        }

        /// <summary>
        /// The check uses the event's entry, but the move applies to the picture box's current
        /// selection.
        /// </summary>
        private void TurnTable_DownEntry(object sender, TurntablePictureBox.ExitEntryEventArgs e)
        {
            if (CanDown(e.ExitEntry) != 0)
                Down(TurnTable.SelectedEntry);
            else
                SystemSounds.Hand.Play();
        }

        private void TurnTable_RemoveEntry(object sender, TurntablePictureBox.ExitEntryEventArgs e)
        {
            if (CanRemove(e.ExitEntry))
                Remove();
            else
                SystemSounds.Hand.Play();
        }

        private void TurnTable_UpEntry(object sender, TurntablePictureBox.ExitEntryEventArgs e)
        {
            if (CanUp(e.ExitEntry) != 0)
                Up(TurnTable.SelectedEntry);
            else
                SystemSounds.Hand.Play();
        }


        #endregion //ContextMenu events

        /// <summary>
        /// Image 1 is the pressed emergency image and image 0 the released one.
        /// </summary>
        private void EmergencyButton_CheckedChanged(object sender, EventArgs e)
        {
            EmergencyButton.ImageIndex =EmergencyButton.Checked ? 1 : 0;
        }

        /// <summary>
        /// The button has AutoCheck off, so a click does not toggle it. The click asks for the
        /// opposite of the shown state, and the check mark follows the model through its binding
        /// and TurnTable_PropertyChanged.
        /// </summary>
        private void EmergencyButton_Click(object sender, EventArgs e)
        {
            TurnTable.Emergency(!EmergencyButton.Checked);
        }

        /// <summary>
        /// Only EmergencyStop is mirrored, keeping the button in step with the picture box's state.
        /// </summary>
        private void TurnTable_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "EmergencyStop":
                    EmergencyButton.Checked = TurnTable.EmergencyStop;
                    break;
                default:
                    break;
            }
        }
        #endregion //Methods

        #region RailPower
        /// <summary>
        /// Setting Checked in code raises CheckedChanged but not Click, so reporting a power change
        /// does not send a power command back.
        /// </summary>
        private void Instance_PowerChanged(string sender, OnOff state)
        {
            if (state == OnOff.On)
                GO_Button.Checked = true;
            else
                Stop_Button.Checked = true;
        }

        /// <summary>
        /// The command is sent only if the click left the button checked.
        /// </summary>
        private void GO_Button_Click(object sender, EventArgs e)
        {
            if (GO_Button.Checked)
                CommandStation.Instance.WriteCOMPort("DR.P:ON", "[DEM]");

        }

        private void Stop_Button_Click(object sender, EventArgs e)
        {
            if (Stop_Button.Checked)
                CommandStation.Instance.WriteCOMPort("DR.P:OFF", "[DEM]");

        }

        /// <summary>
        /// The images use indices 1 and 0 for GO and 3 and 2 for Stop. The checked button shows
        /// white text and the other silver.
        /// </summary>
        private void GO_CheckChanged(object sender, EventArgs e)
        {
            GO_Button.ImageIndex = GO_Button.Checked ? 1 : 0;
            GO_Button.ForeColor = GO_Button.Checked ? Color.White : Color.Silver;
        }

        private void Stop_CheckedChanged(object sender, EventArgs e)
        {
            Stop_Button.ImageIndex = Stop_Button.Checked ? 3 : 2;
            Stop_Button.ForeColor = Stop_Button.Checked ? Color.White : Color.Silver;
        }
        #endregion //Rail Power

    }
}
