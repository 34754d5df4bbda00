using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TELNOTEC
{
    /// <summary>
    /// Base of the turntable settings panels: a header over ContentPanel. Clicking the header
    /// folds the panel to the header alone or unfolds it to the header and ContentPanel, never
    /// taller than MaximumSize allows. Hidden keeps a panel that does not fit the controller type
    /// out of sight. Edits follow the Tag convention of PropertyForm (see ControlTags) and are
    /// passed up to the window as its IsDirty.
    /// </summary>
    public class Expander : UserControl
    {
        private IContainer components = null;
        protected Label HeaderLabel;
        protected Panel ContentPanel;
        protected ToolTip TheToolTip;
        private bool _Expanded = true;
        private bool _Hidden = false;
        private bool _IsDirty = false;
        /// <summary>
        /// Set by OnLoad. Until then a subclass may still be building its controls, which its
        /// MaximumSize can depend on, so the height is left as designed.
        /// </summary>
        private bool _loaded = false;
        private PropertyForm _propertyForm;

        public Expander()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True shows the header and ContentPanel, false only the header. A change takes effect at
        /// once.
        /// </summary>
        [DefaultValue(true)]
        public bool Expanded
        {
            get
            {
                return _Expanded;
            }
            set
            {
                _Expanded = value;
                SetHeight();
            }
        }

        /// <summary>
        /// True keeps the panel invisible, whatever Visible is set to meanwhile.
        /// </summary>
        public bool Hidden
        {
            get
            {
                return _Hidden;
            }
            set
            {
                _Hidden = value;
                Visible = !value;
                // Set again whenever the controller type changes, so the height also follows a
                // MaximumSize that depends on the type.
                SetHeight();
            }
        }

        /// <summary>
        /// True is passed up to the window. It goes back to false when the window's IsDirty does.
        /// </summary>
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
                    if (_propertyForm != null && _IsDirty) _propertyForm.IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Scrolls the nearest auto-scrolling ancestor so that control, a part of this panel, is in
        /// view.
        /// </summary>
        protected void ScrollIntoView(Control control)
        {
            for (Control c = this.Parent; c != null; c = c.Parent)
            {
                if (c is ScrollableControl && (c as ScrollableControl).AutoScroll)
                {
                    (c as ScrollableControl).ScrollControlIntoView(control);
                    break;
                }
            }
        }

        /// <summary>
        /// Runs before OnLoad, where subclasses fill their binding sources.
        /// </summary>
        protected override void OnCreateControl()
        {
            ControlTags.Prepare(this);
            base.OnCreateControl();
        }

        /// <summary>
        /// Subclasses fill their binding sources before they call this.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _propertyForm = FindForm() as PropertyForm;
            if (_propertyForm != null) _propertyForm.PropertyChanged += new PropertyChangedEventHandler(_propertyForm_PropertyChanged);
            ControlTags.Hook(this, typeof(Expander), delegate { IsDirty = true; });
            _loaded = true;
            IsDirty = false;
            // Called once directly so the height and the Never-mode bindings are right at once.
            ShowValues();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            ShowValues();
        }

        private void ShowValues()
        {
            if (Visible && _loaded)
            {
                SetHeight();
                ControlTags.ReadValues(this, typeof(Expander));
                ControlTags.Refresh(this);
            }
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value && !_Hidden);
        }

        void _propertyForm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsDirty") if (!_propertyForm.IsDirty) IsDirty = false;
        }

        private void HeaderLabel_Click(object sender, EventArgs e)
        {
            Expanded = !Expanded;
        }

        private void SetHeight()
        {
            if (!_loaded) return;
            int height = _Expanded ? ContentPanel.Bottom : HeaderLabel.Bottom;
            // A MaximumSize height of 0 means no limit.
            if (MaximumSize.Height > 0 && height > MaximumSize.Height) height = MaximumSize.Height;
            Height = height;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.HeaderLabel = new System.Windows.Forms.Label();
            this.ContentPanel = new System.Windows.Forms.Panel();
            this.TheToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.HeaderLabel.Location = new System.Drawing.Point(0, 0);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.HeaderLabel.Size = new System.Drawing.Size(300, 24);
            this.HeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.HeaderLabel.Click += new System.EventHandler(this.HeaderLabel_Click);
            // 
            // ContentPanel
            // 
            this.ContentPanel.BackColor = System.Drawing.Color.White;
            this.ContentPanel.ForeColor = System.Drawing.Color.RoyalBlue;
            this.ContentPanel.Location = new System.Drawing.Point(0, 24);
            this.ContentPanel.Name = "ContentPanel";
            this.ContentPanel.Size = new System.Drawing.Size(300, 100);
            // 
            // Expander
            // 
            this.Controls.Add(this.ContentPanel);
            this.Controls.Add(this.HeaderLabel);
            this.Name = "Expander";
            this.Size = new System.Drawing.Size(300, 124);
            this.ResumeLayout(false);
        }
    }
}
