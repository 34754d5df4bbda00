/*
 * Edits one turntable exit entry in a bordered panel whose controls are bound through two
 * BindingSources, one holding the entry and one holding the station's current turntable. The
 * turntable source is filled on load, and the station's and turntable's change events keep it and
 * the panel height in step with the controller type. Edit handlers write Position, Angle, Polarity
 * and Active into the entry and raise ExitEntryChanged, while focus or a left click raises
 * SelectedEntryChanged. OnLoad walks the control fields by reflection to wire dirty tracking and
 * to put untagged bindings on manual reads. Dirty state is passed up to a hosting PropertyForm and
 * cleared when that form clears its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows;
using System.Security.Permissions;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace TELNOTEC
{
    public partial class ExitEntry_Panel : UserControl
    {
        /// <summary>
        /// Height after designer layout, the base from which SetHeight subtracts.
        /// </summary>
        int _initialHeight;
        Padding _initialMargin;
        /// <summary>
        /// Set near the end of OnLoad; until then the ExitEntry setter skips the manual binding
        /// read.
        /// </summary>
        bool _loaded;
        private bool _IsDirty = false;
        /// <summary>
        /// Starts true so that values set by InitializeComponent and the binding setup neither mark
        /// the panel dirty nor reach the entry through the Position and Active handlers; OnLoad
        /// clears it.
        /// </summary>
        private bool propertyIsChanging = true;
        /// <summary>
        /// True while the entry or turntable is being swapped, so the Angle, Position and Active
        /// handlers do not copy half-rebound control values back into the entry.
        /// </summary>
        private bool _reBinding = false;

        public ExitEntry_Panel()
        {
            InitializeComponent();
            // Tabbing into any editing field requests selection of this entry, the same as a left
            // click does.
            Position.GotFocus += new EventHandler(ExitEntry_Panel_GotFocus);
            Angle.GotFocus += new EventHandler(ExitEntry_Panel_GotFocus);
            Polarity.GotFocus += new EventHandler(ExitEntry_Panel_GotFocus);
            FeedbackLeft.GotFocus += new EventHandler(ExitEntry_Panel_GotFocus);
            FeedbackRight.GotFocus += new EventHandler(ExitEntry_Panel_GotFocus);
            StepsLeft.GotFocus += new EventHandler(ExitEntry_Panel_GotFocus);
            StepsRight.GotFocus += new EventHandler(ExitEntry_Panel_GotFocus);
            // The items are the enum values themselves, so Polarity_SelectedIndexChanged can cast
            // SelectedItem straight to Polarity and the bound Polarity property matches an item.
            Polarity.Items.Add(TurntablePictureBox.Polarity.Normal);
            Polarity.Items.Add(TurntablePictureBox.Polarity.Reversed);
            // The panel's own entry, so that List[0] exists before the ExitEntry setter replaces it.
            ExitEntryBindingSource.Add(_ExitEntry);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        [Browsable(false)]
        public bool IsDirty
        {
            get
            {
                return _IsDirty;
            }
            set
            {
                // A request to set true while propertyIsChanging is dropped, while false is always
                // accepted. Only true is passed on to the form; clearing comes back from the form
                // through _propertyForm_PropertyChanged.
                if (value && propertyIsChanging) return;
                if (value != _IsDirty)
                {
                    _IsDirty = value;
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("IsDirty"));
                    if (_propertyForm != null && _IsDirty) _propertyForm.IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Hook for subclasses, called after a user edit has marked the panel dirty.
        /// </summary>
        protected virtual void OnControlValueChanged(object sender, EventArgs e)
        {
        }

        private void Expander_ControlValueChanged(object sender, EventArgs e)
        {
            // Only a focused control in a visible parent counts as a user edit, so values written
            // by bindings, by Active_Click or during setup leave IsDirty alone.
            if (sender is System.Windows.Forms.Control && ((sender as System.Windows.Forms.Control).Parent.Visible && (sender as System.Windows.Forms.Control).Focused))
            {
                IsDirty = true;
                OnControlValueChanged(sender, e);
            }
        }

        private void Instance_PropertyChanging(bool changing)
        {
            propertyIsChanging = changing;
        }

        PropertyForm _propertyForm;
        protected override void OnLoad(EventArgs e)
        {
            // Dispose removes these same handlers; the turntable is put into its binding source
            // before base.OnLoad runs.
            CommandStation.Instance.PropertyChanged += new PropertyChangedEventHandler(Instance_PropertyChanged);
            CommandStation.Instance.tt.PropertyChanged += new PropertyChangedEventHandler(Tt_PropertyChanged);
            TurntableBindingSource.Add(CommandStation.Instance.tt);
            base.OnLoad(e);
            // Null when the panel is hosted in any other form; dirty state then stays local to the
            // panel.
            _propertyForm = FindForm() as PropertyForm;
            if (_propertyForm != null) _propertyForm.PropertyChanged += new PropertyChangedEventHandler(_propertyForm_PropertyChanged);

            _initialHeight = this.Height;
            _initialMargin = this.Margin;
            _loaded = true;
            // Only private instance fields of the runtime type are walked, which reaches the
            // designer's control fields.
            FieldInfo[] myFieldInfo = this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | BindingFlags.Instance);
            foreach (FieldInfo fi in myFieldInfo)
            {
                Control ctrl = fi.GetValue(this) as Control;
                if (ctrl != null)
                {
                    ControlTags.CountEdits(ctrl);
                    // Tag words: "Update" keeps a control's bindings pushing source changes to the
                    // control, "NotDirty" keeps its edits out of dirty tracking. In the designer
                    // the numeric fields and Polarity carry "Update" and Active does not, so
                    // Active's Checked binding becomes manual.
                    string s = ctrl.Tag as string;
                    bool update = s != null && s.Contains("Update");
                    bool notDirty = s != null && s.Contains("NotDirty");
                    if (!notDirty)
                    {
                        if (ctrl is NumericUpDown)
                        {
                            (ctrl as NumericUpDown).ValueChanged += new EventHandler(Expander_ControlValueChanged);
                            (ctrl as NumericUpDown).TextChanged += new EventHandler(Expander_ControlValueChanged);
                        }
                        if (ctrl is TextBox) (ctrl as TextBox).TextChanged += new EventHandler(Expander_ControlValueChanged);
                        if (ctrl is CheckBox) (ctrl as CheckBox).CheckedChanged += new EventHandler(Expander_ControlValueChanged);
                        if (ctrl is RadioButton) (ctrl as RadioButton).CheckedChanged += new EventHandler(Expander_ControlValueChanged);
                        if (ctrl is ComboBox)
                        {
                            (ctrl as ComboBox).TextChanged += new EventHandler(Expander_ControlValueChanged);
                            (ctrl as ComboBox).SelectionChangeCommitted += new EventHandler(Expander_ControlValueChanged);
                        }
                    }
                    // For an editing control without "Update" that is not read-only, every binding
                    // is set to ControlUpdateMode.Never, so it follows the source only when
                    // Expander_VisibleChanged calls ReadValue. A control with no ReadOnly
                    // property, such as CheckBox, counts as editable.
                    if (ctrl.DataBindings != null && 
                        (ctrl is NumericUpDown || ctrl is TextBox || ctrl is RichTextBox || 
                        ctrl is MaskedTextBox || ctrl is CheckBox || ctrl is ComboBox || ctrl is RadioButton || ctrl is TrackBar))
                    {
                        // Set Manual_Update:
                        if (!update)
                        {
                            PropertyInfo p = ctrl.GetType().GetProperty("ReadOnly", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                            if (p == null || !(bool)p.GetValue(ctrl, null))
                            {
                                foreach (Binding b in ctrl.DataBindings) b.ControlUpdateMode = ControlUpdateMode.Never;
                            }
                        }
                    }
                }
            }
            // Setup is over: user edits may now mark dirty and Position and Active write through.
            // Clearing IsDirty discards any earlier state, and the last call does the first manual
            // read and sets the height.
            propertyIsChanging = false;
            this.Visible = true;
            IsDirty = false;
            Expander_VisibleChanged(this, e);
        }

        void _propertyForm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the form's clearing is mirrored; the form being set dirty is not copied down.
            if (e.PropertyName == "IsDirty") if (!_propertyForm.IsDirty) IsDirty = false;
        }

        /// <summary>
        /// Does nothing while hidden; otherwise resizes and pulls source values into every binding
        /// left in Never mode. Labels are scanned here too, though OnLoad never puts their bindings
        /// in that mode.
        /// </summary>
        private void Expander_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                SetHeight();
                FieldInfo[] myFieldInfo = this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | BindingFlags.Instance);
                foreach (FieldInfo fi in myFieldInfo)
                {
                    Control ctrl = fi.GetValue(this) as Control;
                    if (ctrl != null)
                    {
                        if (ctrl.DataBindings != null && 
                            (ctrl is NumericUpDown || ctrl is Label || ctrl is TextBox || ctrl is RichTextBox || 
                            ctrl is MaskedTextBox || ctrl is CheckBox || ctrl is ComboBox || ctrl is RadioButton || ctrl is TrackBar))
                        {
                            // Read Manual_Update:
                            foreach (Binding b in ctrl.DataBindings)
                                if (b.ControlUpdateMode == ControlUpdateMode.Never)
                                    b.ReadValue();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The field initializer runs before the constructor body, so the entry the constructor
        /// adds to the binding source is never null.
        /// </summary>
        private TurntablePictureBox.ExitEntry _ExitEntry = new TurntablePictureBox.ExitEntry();

        [Category("TurnTable"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TurntablePictureBox.ExitEntry ExitEntry
        {
            get
            {
                return _ExitEntry;
            }
            set
            {
                // Null or the same instance is ignored, so no rebinding or event happens.
                if (value != null && _ExitEntry != value)
                {
                    _reBinding = true;
                    _ExitEntry = value;
                    // Replacing item 0 instead of adding keeps the source at one item, so the
                    // bindings stay on the current entry.
                    ExitEntryBindingSource.List[0] = value;
                    // The Never-mode bindings ignore the swap, so a loaded panel reads them here.
                    if (_loaded) Expander_VisibleChanged(this, EventArgs.Empty);
                    _reBinding = false;
                }
            }
        }

        [Category("TurnTable")]
        bool _Selected=false;
        public bool Selected
        {
            get { return _Selected; }
            set 
            {
                if (_Selected != value)
                {
                    this._Selected = value;
                    // Selected panels get a blue frame around an azure inner panel; deselected
                    // ones return to white.
                    this.BackColor = value ? Color.CornflowerBlue : Color.White;
                    BorderPanel.BackColor = value ? Color.Azure : Color.White;
                    if (value)
                    {
                        Focus();
                        // Only the nearest ancestor with AutoScroll scrolls this panel into view;
                        // outer ancestors are left alone.
                        for (Control c = this.Parent; c != null; c = c.Parent)
                        {
                            if (c is ScrollableControl && (c as ScrollableControl).AutoScroll)
                            {
                                (c as ScrollableControl).ScrollControlIntoView(this);
                                break;
                            }
                        }
                    }
                }
                // Runs on every assignment, even an unchanged one, so setting Selected also
                // refreshes the entry bindings.
                ExitEntryBindingSource.ResetBindings(false);
            }
        }

        [Category("TurnTable")]
        public event TurntablePictureBox.ExitEntryEventHandler SelectedEntryChanged;
        [Category("TurnTable")]
        public event TurntablePictureBox.ExitEntryEventHandler ExitEntryChanged;

        void Instance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Unsubscribes from the turntable still held in the source, because
            // CommandStation.Instance.tt already points at the new one; then the source is
            // refilled with one item and the new turntable subscribed.
            if (e.PropertyName == "tt")
            {
                _reBinding = true;
                if (TurntableBindingSource.List.Count != 0 && TurntableBindingSource.List[0] is TurnTable)
                    (TurntableBindingSource.List[0] as TurnTable).PropertyChanged -= new PropertyChangedEventHandler(Tt_PropertyChanged);
                TurntableBindingSource.Clear();
                TurntableBindingSource.Add(CommandStation.Instance.tt);
                TurntableBindingSource.ResetBindings(false);
                CommandStation.Instance.tt.PropertyChanged += new PropertyChangedEventHandler(Tt_PropertyChanged);
                _reBinding = false;
            }
        }

        void Tt_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two properties feed SetHeight, so other turntable changes leave the
            // height as is.
            if (e.PropertyName == "ControllerType" || e.PropertyName == "BridgeMotorSensorMode") SetHeight();
        }

        private void ExitEntry_Panel_GotFocus(object sender, EventArgs e)
        {
            // Raised only while not selected; whether Selected then changes is up to the
            // subscriber.
            if (!Selected && SelectedEntryChanged != null) SelectedEntryChanged(this, new TurntablePictureBox.ExitEntryEventArgs() { ExitEntry = this.ExitEntry });
        }

        private void ExitEntry_Panel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!Selected && SelectedEntryChanged != null) SelectedEntryChanged(this, new TurntablePictureBox.ExitEntryEventArgs() { ExitEntry = this.ExitEntry });
            }
        }

        private void Polarity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Polarity binding never updates the source, so this handler alone writes the
            // choice into the entry; unlike the other handlers it is not guarded by _reBinding or
            // propertyIsChanging.
            ExitEntry.Polarity = (TurntablePictureBox.Polarity)Polarity.SelectedItem;
            if (ExitEntryChanged != null) ExitEntryChanged(this, new TurntablePictureBox.ExitEntryEventArgs() { ExitEntry = this.ExitEntry });
        }
        private void Angle_ValueChanged(object sender, EventArgs e)
        {
            if (!_reBinding)
            {
                // The decimal is narrowed to float; the designer limits it to 0 through 360 with
                // one decimal place.
                ExitEntry.Angle = (float)Angle.Value;
                if (ExitEntryChanged != null) ExitEntryChanged(this, new TurntablePictureBox.ExitEntryEventArgs() { ExitEntry = this.ExitEntry });
            }
        }

        private void Position_ValueChanged(object sender, EventArgs e)
        {
            // The propertyIsChanging check keeps the designer's initial Value of 1 from
            // overwriting the entry before OnLoad ends; the limits come from the turntable's
            // MinPositions and MaxPositions.
            if (!_reBinding && !propertyIsChanging)
            {
                ExitEntry.Position = (int)Position.Value;
                if (ExitEntryChanged != null) ExitEntryChanged(this, new TurntablePictureBox.ExitEntryEventArgs() { ExitEntry = this.ExitEntry });
            }
        }

        private void Active_CheckedChanged(object sender, EventArgs e)
        {
           if (!_reBinding && !propertyIsChanging)
           {
               // Guarded as Position is, so setup and rebinding do not change the entry's Active
               // flag.
               ExitEntry.Active = Active.Checked;
               if (ExitEntryChanged != null) ExitEntryChanged(this, new TurntablePictureBox.ExitEntryEventArgs() { ExitEntry = this.ExitEntry });
           }
        }

        private void SetHeight()
        {
            // Example with _initialHeight 200: stepper with BridgeMotorSensorMode 0 gives 130,
            // stepper in any other mode 200, plus controller 165, any other controller 130.
            if (CommandStation.Instance.tt.IsStepperController)
                this.Height = _initialHeight - (CommandStation.Instance.tt.BridgeMotorSensorMode == 0 ? 70 : 0);
            else if (CommandStation.Instance.tt.IsPlusController) this.Height = _initialHeight - 35;
            else this.Height = _initialHeight - 70;
        }

        private void Active_Click(object sender, EventArgs e)
        {
            // When a click leaves the box unchecked, both feedback and both step values go to 0;
            // they are not focused, so this does not mark the panel dirty through them.
            if (!Active.Checked)
                FeedbackLeft.Value = FeedbackRight.Value = StepsLeft.Value = StepsRight.Value = 0;
        }

        private void FeedbackLeft_Enter(object sender, EventArgs e)
        {
            // On a plus controller, entering the left feedback field sends FR 0 before FL 1, and
            // leaving it sends both 0; the right field below mirrors this with the sides swapped.
            if (CommandStation.Instance.tt.IsPlusController)
            {
                CommandStation.Instance.WriteCOMPort("DR.TT:FR 0", "[DEM]");
                CommandStation.Instance.WriteCOMPort("DR.TT:FL 1", "[DEM]");
            }
        }

        private void FeedbackLeft_Leave(object sender, EventArgs e)
        {
            if (CommandStation.Instance.tt.IsPlusController)
            {
                CommandStation.Instance.WriteCOMPort("DR.TT:FR 0", "[DEM]");
                CommandStation.Instance.WriteCOMPort("DR.TT:FL 0", "[DEM]");
            }
        }

        private void FeedbackRight_Enter(object sender, EventArgs e)
        {
            if (CommandStation.Instance.tt.IsPlusController)
            {
                CommandStation.Instance.WriteCOMPort("DR.TT:FL 0", "[DEM]");
                CommandStation.Instance.WriteCOMPort("DR.TT:FR 1", "[DEM]");
            }
        }

        private void FeedbackRight_Leave(object sender, EventArgs e)
        {
            if (CommandStation.Instance.tt.IsPlusController)
            {
                CommandStation.Instance.WriteCOMPort("DR.TT:FR 0", "[DEM]");
                CommandStation.Instance.WriteCOMPort("DR.TT:FL 0", "[DEM]");
            }
        }
    }
}
