using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TELNOTEC
{
    /// <summary>
    /// Base of the settings windows (the *_Props forms). It creates the controls their designers
    /// use before their InitializeComponent runs: MainGroup with comingSoon, Property_Image,
    /// Button_Panel with Apply_Button and Cancel_Button, TheTooltip and CommandStationBindingSource,
    /// which holds CommandStation.Instance. A window is created once and then only shown and
    /// hidden: Cancel and the close box hide it.
    /// </summary>
    public class PropertyForm : Form, INotifyPropertyChanged
    {
        /// <summary>
        /// Every settings window. CommandStation passes LoadFromTELNOTEC and SaveToTELNOTEC on to
        /// each of them.
        /// </summary>
        public static readonly List<PropertyForm> Forms = new List<PropertyForm>();

        private IContainer components = null;
        protected GroupBox MainGroup;
        protected PictureBox Property_Image;
        protected BindingSource CommandStationBindingSource;
        protected PictureBox comingSoon;
        protected ToolTip TheTooltip;
        protected Panel Button_Panel;
        protected Button Apply_Button;
        protected Button Cancel_Button;
        private bool _IsDirty = false;
        private bool _HasApplyButton = true;

        static PropertyForm()
        {
            // Mono's bindings do not follow the model's PropertyChanged, so the bound controls are
            // read again after each change (see ControlTags.Refresh).
            CommandStation.PropertyChanging += changing => { if (!changing) ControlTags.ScheduleRefresh(); };
        }

        public PropertyForm()
        {
            InitializeComponent();
            CommandStationBindingSource.Add(CommandStation.Instance);
            Forms.Add(this);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// True once the window holds edits not yet applied. Expanders on the window set it, and
        /// clear their own flag when it goes back to false.
        /// </summary>
        [Browsable(false)]
        public bool IsDirty
        {
            get
            {
                return _IsDirty;
            }
            set
            {
                if (value != _IsDirty)
                {
                    _IsDirty = value;
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("IsDirty"));
                }
            }
        }

        /// <summary>
        /// False hides Apply_Button, for windows whose changes take effect at once. Only the setter
        /// touches the button, so a subclass may show or hide it itself later.
        /// </summary>
        [DefaultValue(true)]
        public bool HasApplyButton
        {
            get
            {
                return _HasApplyButton;
            }
            set
            {
                _HasApplyButton = value;
                Apply_Button.Visible = value;
            }
        }

        /// <summary>
        /// Reads the window's settings back from the unit (usually it only sends the queries).
        /// </summary>
        public virtual void LoadFromTELNOTEC()
        {
        }

        /// <summary>
        /// Writes the window's settings to the unit.
        /// </summary>
        public virtual void SaveToTELNOTEC()
        {
        }

        /// <summary>
        /// Runs on every window before SaveToTELNOTEC when imported settings are written, so a
        /// window can first bring its controls up to date with the imported values.
        /// </summary>
        public virtual void SaveToDR5000ForImport()
        {
        }

        /// <summary>
        /// Moves the window to a position saved earlier. HoverLabel calls it before showing it.
        /// </summary>
        public virtual void RestorePosition()
        {
        }

        /// <summary>
        /// Apply: saves, and the window stays open.
        /// </summary>
        protected virtual void ApplyForm()
        {
            SaveToTELNOTEC();
            IsDirty = false;
        }

        /// <summary>
        /// Cancel: drops the edits by reading the settings again, and hides the window.
        /// </summary>
        protected virtual void CancelForm()
        {
            LoadFromTELNOTEC();
            IsDirty = false;
            Hide();
        }

        /// <summary>
        /// Runs before OnLoad, where subclasses fill their binding sources.
        /// </summary>
        protected override void OnCreateControl()
        {
            ControlTags.Prepare(this);
            base.OnCreateControl();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Mono's BindingSource.EndInit, which the subclass designers call, empties the source.
            if (CommandStationBindingSource.Count == 0) CommandStationBindingSource.Add(CommandStation.Instance);
            ControlTags.Bind(this);
            base.OnLoad(e);
            ControlTags.Hook(this, typeof(PropertyForm), delegate { IsDirty = true; });
            IsDirty = false;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                ControlTags.ReadValues(this, typeof(PropertyForm));
                ControlTags.Refresh(this);
            }
        }

        /// <summary>
        /// The close box cancels like Cancel_Button. The window is hidden and not closed, because
        /// it is shown again later. Closing for any other reason, such as the owner closing, goes
        /// ahead.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                CancelForm();
            }
            base.OnFormClosing(e);
        }

        private void Apply_Button_Click(object sender, EventArgs e)
        {
            ApplyForm();
        }

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            CancelForm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            Forms.Remove(this);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Default layout. The subclasses' resources move and size these controls. Button_Panel
        /// keeps to the bottom and its buttons to the right of any window size; a subclass that
        /// moves the buttons by hand anchors them to the left in its resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainGroup = new System.Windows.Forms.GroupBox();
            this.comingSoon = new System.Windows.Forms.PictureBox();
            this.Property_Image = new System.Windows.Forms.PictureBox();
            this.CommandStationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.TheTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.Button_Panel = new System.Windows.Forms.Panel();
            this.Apply_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.MainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comingSoon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).BeginInit();
            this.Button_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroup
            // 
            this.MainGroup.Controls.Add(this.comingSoon);
            this.MainGroup.ForeColor = System.Drawing.Color.RoyalBlue;
            this.MainGroup.Location = new System.Drawing.Point(12, 12);
            this.MainGroup.Name = "MainGroup";
            this.MainGroup.Size = new System.Drawing.Size(300, 236);
            this.MainGroup.TabStop = false;
            // 
            // comingSoon
            // 
            this.comingSoon.Location = new System.Drawing.Point(6, 19);
            this.comingSoon.Name = "comingSoon";
            this.comingSoon.Size = new System.Drawing.Size(288, 211);
            this.comingSoon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.comingSoon.TabStop = false;
            this.comingSoon.Visible = false;
            // 
            // Property_Image
            // 
            this.Property_Image.Location = new System.Drawing.Point(318, 18);
            this.Property_Image.Name = "Property_Image";
            this.Property_Image.Size = new System.Drawing.Size(70, 70);
            this.Property_Image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Property_Image.TabStop = false;
            // 
            // CommandStationBindingSource
            // 
            this.CommandStationBindingSource.DataSource = typeof(TELNOTEC.CommandStation);
            // 
            // Button_Panel
            // 
            this.Button_Panel.Controls.Add(this.Apply_Button);
            this.Button_Panel.Controls.Add(this.Cancel_Button);
            this.Button_Panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Button_Panel.Location = new System.Drawing.Point(0, 254);
            this.Button_Panel.Name = "Button_Panel";
            this.Button_Panel.Size = new System.Drawing.Size(400, 46);
            // 
            // Apply_Button
            // 
            this.Apply_Button.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Apply_Button.BackColor = System.Drawing.Color.RoyalBlue;
            this.Apply_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Apply_Button.ForeColor = System.Drawing.Color.White;
            this.Apply_Button.Location = new System.Drawing.Point(226, 10);
            this.Apply_Button.Name = "Apply_Button";
            this.Apply_Button.Size = new System.Drawing.Size(80, 26);
            this.Apply_Button.Text = "Apply";
            this.Apply_Button.UseVisualStyleBackColor = false;
            this.Apply_Button.Click += new System.EventHandler(this.Apply_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Cancel_Button.BackColor = System.Drawing.Color.RoyalBlue;
            this.Cancel_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cancel_Button.ForeColor = System.Drawing.Color.White;
            this.Cancel_Button.Location = new System.Drawing.Point(312, 10);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(80, 26);
            this.Cancel_Button.Text = "Cancel";
            this.Cancel_Button.UseVisualStyleBackColor = false;
            this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
            // 
            // PropertyForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.Button_Panel);
            this.Controls.Add(this.Property_Image);
            this.Controls.Add(this.MainGroup);
            this.ForeColor = System.Drawing.Color.RoyalBlue;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyForm";
            this.ShowInTaskbar = false;
            this.MainGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comingSoon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).EndInit();
            this.Button_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// The Tag convention of the settings windows and expanders, applied to the control fields a
    /// subclass declares. A value change in a focused control marks its owner dirty, unless the
    /// control's Tag contains "NotDirty". A bound input control whose Tag does not contain
    /// "Update" gets ControlUpdateMode.Never, so it shows the data only when ReadValues reads it,
    /// that is whenever the owner becomes visible. It also makes the bindings behave as on .NET
    /// where Mono's differ (Prepare, Refresh).
    /// </summary>
    internal static class ControlTags
    {
        /// <summary>
        /// Set while CommandStation pushes a model change, so the bound controls it updates do not
        /// mark their owner dirty.
        /// </summary>
        private static bool propertyIsChanging = false;

        static ControlTags()
        {
            CommandStation.PropertyChanging += changing => propertyIsChanging = changing;
        }

        /// <summary>
        /// The controls held in fields declared by owner's type and its bases below baseType. The
        /// private fields of each class are read from that class itself.
        /// </summary>
        private static IEnumerable<Control> Fields(Control owner, Type baseType)
        {
            for (Type t = owner.GetType(); t != baseType && t != null; t = t.BaseType)
            {
                foreach (FieldInfo fi in t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    Control ctrl = fi.GetValue(owner) as Control;
                    if (ctrl != null) yield return ctrl;
                }
            }
        }

        internal static void Hook(Control owner, Type baseType, Action markDirty)
        {
            // Counts only edits in a focused control whose parent is visible, so binding refreshes
            // and code-driven value changes do not mark the owner dirty.
            EventHandler changed = delegate (object sender, EventArgs e)
            {
                Control c = sender as Control;
                if (!propertyIsChanging && c != null && c.Focused && c.Parent.Visible) markDirty();
            };
            foreach (Control ctrl in Fields(owner, baseType))
            {
                CountEdits(ctrl);
                // Mono validates a control only at the next focus change, so a Refresh before it
                // would overwrite the typed value. Leaving the control writes it, as .NET does; like
                // .NET's validation, it skips a control whose CausesValidation is false.
                ctrl.Leave += delegate
                {
                    if (ctrl.CausesValidation) foreach (Binding b in ctrl.DataBindings)
                        if (b.IsBinding && b.DataSourceUpdateMode != DataSourceUpdateMode.Never) b.WriteValue();
                };
                string s = ctrl.Tag as string;
                bool update = s != null && s.Contains("Update");
                bool notDirty = s != null && s.Contains("NotDirty");
                if (!notDirty)
                {
                    if (ctrl is NumericUpDown)
                    {
                        (ctrl as NumericUpDown).ValueChanged += changed;
                        (ctrl as NumericUpDown).TextChanged += changed;
                    }
                    if (ctrl is TextBox) (ctrl as TextBox).TextChanged += changed;
                    if (ctrl is CheckBox) (ctrl as CheckBox).CheckedChanged += changed;
                    if (ctrl is RadioButton) (ctrl as RadioButton).CheckedChanged += changed;
                    if (ctrl is ComboBox)
                    {
                        (ctrl as ComboBox).TextChanged += changed;
                        (ctrl as ComboBox).SelectionChangeCommitted += changed;
                    }
                }
                if (!update &&
                    (ctrl is NumericUpDown || ctrl is TextBox || ctrl is RichTextBox ||
                    ctrl is MaskedTextBox || ctrl is CheckBox || ctrl is ComboBox || ctrl is RadioButton || ctrl is TrackBar))
                {
                    // ReadOnly is looked up by reflection because not every control type has it. A
                    // control without it counts as editable.
                    PropertyInfo p = ctrl.GetType().GetProperty("ReadOnly", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                    if (p == null || !(bool)p.GetValue(ctrl, null))
                    {
                        foreach (Binding b in ctrl.DataBindings) b.ControlUpdateMode = ControlUpdateMode.Never;
                    }
                }
            }
        }

        /// <summary>
        /// Set while a Refresh is queued.
        /// </summary>
        private static bool refreshPending = false;

        private static readonly bool isMono = Type.GetType("Mono.Runtime") != null;

        private static readonly PropertyInfo changingText = typeof(UpDownBase).GetProperty("ChangingText", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Mono's up-down control keeps ChangingText set when the program writes its text
        /// unchanged, where .NET clears it, so the user's next keystroke would not count as an
        /// edit and Value would keep the old number. Entering the control clears it, on Mono only.
        /// </summary>
        internal static void CountEdits(Control ctrl)
        {
            if (isMono && ctrl is UpDownBase) ctrl.Enter += delegate { changingText.SetValue(ctrl, false, null); };
        }

        /// <summary>
        /// Makes every binding below root keep the control's value where .NET's binding would
        /// leave it unchanged but Mono's changes it or throws: a ComboBox SelectedItem that is not
        /// one of its items, or a NumericUpDown value outside its range. Called before the
        /// owner's binding sources get their items.
        /// </summary>
        internal static void Prepare(Control root)
        {
            // Mono draws the right-aligned text of an up-down control outside its box.
            if (isMono && root is UpDownBase && (root as UpDownBase).TextAlign == HorizontalAlignment.Right)
                (root as UpDownBase).TextAlign = HorizontalAlignment.Left;
            foreach (Binding b in root.DataBindings)
            {
                b.Format -= KeepValue;
                b.Format += KeepValue;
            }
            foreach (Control ctrl in root.Controls) Prepare(ctrl);
        }

        /// <summary>
        /// Gives each control below root whose bindings have no binding manager yet its parent's
        /// BindingContext, as .NET does. Mono passes the context down only to controls that have
        /// not looked it up before, which can leave the controls of a tab page not shown at load
        /// unbound.
        /// </summary>
        internal static void Bind(Control root)
        {
            foreach (Control ctrl in root.Controls)
            {
                if (ctrl.DataBindings.Count > 0 && ctrl.DataBindings[0].BindingManagerBase == null)
                    ctrl.BindingContext = root.BindingContext;
                Bind(ctrl);
            }
        }

        private static void KeepValue(object sender, ConvertEventArgs e)
        {
            Binding b = (Binding)sender;
            ComboBox combo = b.Control as ComboBox;
            NumericUpDown nud = b.Control as NumericUpDown;
            if (combo != null && b.PropertyName == "SelectedItem" && e.Value != null && !combo.Items.Contains(e.Value))
            {
                e.Value = combo.SelectedItem;
            }
            else if (nud != null && b.PropertyName == "Value" && e.Value is IConvertible && !(e.Value is string))
            {
                decimal value = Convert.ToDecimal(e.Value);
                if (value < nud.Minimum || value > nud.Maximum) e.Value = nud.Value;
            }
        }

        /// <summary>
        /// Queues one Refresh of the visible windows, for a model change made on their UI
        /// thread; further changes before it runs are covered by the same Refresh.
        /// </summary>
        internal static void ScheduleRefresh()
        {
            if (refreshPending || Application.OpenForms.Count == 0) return;
            Form first = Application.OpenForms[0];
            if (!first.IsHandleCreated || first.InvokeRequired) return;
            refreshPending = true;
            first.BeginInvoke(new MethodInvoker(delegate
            {
                refreshPending = false;
                foreach (Form form in Application.OpenForms)
                    if (form.Visible && !form.InvokeRequired) Refresh(form);
            }));
        }

        /// <summary>
        /// Reads the model into root and the controls below it, for the bindings that follow the
        /// model's changes (as .NET's bindings do by themselves). An input control that has the
        /// focus is left as the user is editing it.
        /// </summary>
        internal static void Refresh(Control root)
        {
            if (!(root.ContainsFocus && (root is TextBoxBase || root is UpDownBase || root is ComboBox)))
            {
                foreach (Binding b in root.DataBindings)
                {
                    if (b.IsBinding && b.ControlUpdateMode == ControlUpdateMode.OnPropertyChanged && b.BindingManagerBase.Count > 0)
                    {
                        b.Format -= KeepValue;
                        b.Format += KeepValue;
                        b.ReadValue();
                    }
                }
            }
            foreach (Control ctrl in root.Controls) Refresh(ctrl);
        }

        internal static void ReadValues(Control owner, Type baseType)
        {
            foreach (Control ctrl in Fields(owner, baseType))
            {
                foreach (Binding b in ctrl.DataBindings)
                    if (b.ControlUpdateMode == ControlUpdateMode.Never)
                        b.ReadValue();
            }
        }
    }
}
