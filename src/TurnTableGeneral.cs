/*
 * Edits the turntable settings held in CommandStation.Instance.tt, plus one DCC setting, through
 * WinForms data binding inside an expandable panel. The constructor binds the combo box indices to
 * integer properties of the turntable. OnLoad subscribes to the station's PropertyChanged and puts
 * the current turntable into the binding source; Instance_PropertyChanged rebinds whenever "tt" is
 * replaced. User commits on the combo boxes write enum values straight into the turntable, then
 * adjust the base address, the S88 contact count and the visibility of dependent controls. Dispose
 * removes the PropertyChanged subscription again.
 */
namespace TELNOTEC
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;

    public class TurnTableGeneral : Expander
    {
        private ComboBox TableType;
        protected Label typeLabel;
        private Label label1;
        private NumericUpDown Positions;
        private BindingSource TurntableBindingSource;
        private Label label3;
        private NumericUpDown BaseAddress;
        private ComboBox ControlProtocol;
        protected Label label2;
        private ComboBox ControllerType;
        protected Label label4;
        private NumericUpDown TurnoutBase;
        private BindingSource dccBindingSource;
        private Label TurnoutBaseLabel;
        private CheckBox CType;
        private ComboBox mMode;
        private Label mMode_label;

        /// <summary>
        /// Wird ausgelöst, wenn der ControllerType sich ändert
        /// </summary>
        public event ControllerTypeChangedEventHandler ControllerTypeChanged;
        /// <summary>
        /// The value is the ControllerType combo's SelectedIndex cast to the enum, so the combo
        /// items must stay in enum order.
        /// </summary>
        public delegate void ControllerTypeChangedEventHandler(TurntablePictureBox.ControllerType type);


        private IContainer components = null;

        /// <summary>
        /// Wird beim generieren des Aufrufes aufgerufen
        /// </summary>
        public TurnTableGeneral()
        {
            this.InitializeComponent();
            // Start with no selection so nothing is shown until the bindings and the current
            // turntable values are applied below.
            this.TableType.SelectedIndex = -1;
            this.ControllerType.SelectedIndex = -1;

            // Controller und Protokoll
            this.ControlProtocol.Items.Add(TurntablePictureBox.Protocol.Fleischmann);
            this.ControlProtocol.Items.Add(TurntablePictureBox.Protocol.Märklin);

            // OnPropertyChanged writes each index change straight back to the turntable; the next
            // line sets the start index directly, because the binding source only gets its object
            // in OnLoad.
            this.TableType.DataBindings.Add("SelectedIndex",
                this.TurntableBindingSource, "TurnTableTypeInt", true, DataSourceUpdateMode.OnPropertyChanged);
            this.TableType.SelectedIndex = CommandStation.Instance.tt.TurnTableTypeInt;
            this.ControllerType.DataBindings.Add("SelectedIndex",
               this.TurntableBindingSource, "ControllerTypeInt", true, DataSourceUpdateMode.OnPropertyChanged);
            this.ControllerType.SelectedIndex = CommandStation.Instance.tt.ControllerTypeInt;
            this.mMode.DataBindings.Add("SelectedIndex",
               this.TurntableBindingSource, "MarklinMode", true, DataSourceUpdateMode.OnPropertyChanged);
            this.mMode.SelectedIndex = CommandStation.Instance.tt.MarklinMode;


            // The DCC source is filled once here, while the turntable source is refilled on load
            // and on every "tt" change.
            this.dccBindingSource.Add(CommandStation.Instance.dcc);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Removed again in Dispose; otherwise the station instance would keep calling into a
            // disposed control.
            CommandStation.Instance.PropertyChanged += Instance_PropertyChanged;

            // DataBinding immer erneuern
            this.TurntableBindingSource.Add(CommandStation.Instance.tt);

            base.OnLoad(e);
        }

        private void Instance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "tt")
            {
                // Wenn sich die Drehscheibe ändert dann DataBinding sofort neu erstellen
                // damit die Änderungen im Control auftauchen.
                TurntableBindingSource.SuspendBinding();
                // Clearing first removes the old turntable, so the added instance becomes the
                // current item and ResetBindings pushes its values into every bound control.
                TurntableBindingSource.Clear();
                this.TurntableBindingSource.Add(CommandStation.Instance.tt);
                TurntableBindingSource.ResetBindings(false);
                TurntableBindingSource.ResumeBinding();
            }
        }

        private void TableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Positions stays editable only for indices 0 and 4. For example, index 2 disables
            // Positions and shows CType, while index 4 enables Positions, hides CType and shows
            // the mode selector.
            switch (this.TableType.SelectedIndex)
            {
                case 1:
                case 2:
                case 3:
                case 5:
                case 6:
                case 7:
                case 8:
                    this.Positions.Enabled = false;
                    break;

                default:
                    this.Positions.Enabled = true;
                    break;
            }

            switch (this.TableType.SelectedIndex)
            {
                case 1:
                case 2:
                    this.CType.Visible = true;
                    break;

                case 3:
                    this.CType.Visible = true;
                    break;

                default:
                    this.CType.Visible = false;
                    break;
            }
            
            switch (this.TableType.SelectedIndex)
            {
                case 0:
                case 1:
                case 4:
                case 6:
                    this.mMode.Visible = true;
                    this.mMode_label.Visible = true;
                    break;

                default:
                    this.mMode.Visible = false;
                    this.mMode_label.Visible = false;
                    break;
            }
            // A hidden mode selector must not leave a mode in the model, so it is reset to 0.
            if (this.mMode.Visible == false)
                CommandStation.Instance.tt.MarklinMode = 0;
        }

        private void ControllerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no subscribers the change is not passed on.
            if (this.ControllerTypeChanged != null)
                ControllerTypeChanged((TurntablePictureBox.ControllerType)ControllerType.SelectedIndex);
        }

        private void ControlProtocol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The cast works because the combo holds only Protocol values.
            CommandStation.Instance.tt.ControlProtocol = (TurntablePictureBox.Protocol)ControlProtocol.SelectedItem;

            // Basisadresse wird angepasst

            if ((TurntablePictureBox.Protocol)ControlProtocol.SelectedItem == TurntablePictureBox.Protocol.Fleischmann)
                CommandStation.Instance.tt.TurnoutBaseAddres = 200;

            // Fleischmann sets base address 200 and Märklin sets 225; the bound BaseAddress field
            // shows the new value.
            if ((TurntablePictureBox.Protocol)ControlProtocol.SelectedItem == TurntablePictureBox.Protocol.Märklin)
                CommandStation.Instance.tt.TurnoutBaseAddres = 225;
        }

        /// <summary>
        /// Passt die S88 Kontaktanzahl an Hand der Steuerung an
        /// </summary>
        public static void SetS88ContactCount()
        {
            // Non-plus controllers get 0 contacts before the +1 check below.
            int cnt = 0;
            if (CommandStation.Instance.tt.IsPlusController)
            {
                int count = 0;
                foreach (TurntablePictureBox.ExitEntry item in CommandStation.Instance.tt.ExitEntries)
                    if (item.Active)
                        count++;
                int fullGroups = count / 8;
                int partialGroup;
                if (count % 8 == 0)
                    partialGroup = 0;
                else
                    partialGroup = 1;
                // Active exits are rounded up to groups of 8, with 16 contacts per group. For
                // example, 10 active exits give 1 full and 1 partial group, so 32.
                cnt = (fullGroups + partialGroup) * 16;
            }
            CommandStation.Instance.ext88.S88ContactCount = cnt;
            // One extra contact for Märklin or Roco H0 tables or either 5052 stepper. For example,
            // 10 active exits on a Märklin table give 33.
            if (CommandStation.Instance.tt.TurnTableType == TurntablePanel.TurnTableMake.Marklin
                || CommandStation.Instance.tt.TurnTableType == TurntablePanel.TurnTableMake.Roco_H0
                || CommandStation.Instance.tt.ControllerType == TurntablePictureBox.ControllerType.Stepper_5052
                || CommandStation.Instance.tt.ControllerType == TurntablePictureBox.ControllerType.ProfiStepper_5052)
                CommandStation.Instance.ext88.S88ContactCount++;
        }

        private void ControllerType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The S88 count depends on the controller type, so it is recomputed after every
            // commit.
            CommandStation.Instance.tt.ControllerType = (TurntablePictureBox.ControllerType)ControllerType.SelectedIndex;
            SetS88ContactCount();
        }

        private void TableType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The enum cast relies on the TableType items being in TurnTableMake order.
            CommandStation.Instance.tt.TurnTableType = (TurntablePanel.TurnTableMake)TableType.SelectedIndex;
            SetS88ContactCount();

            // Visibility here is derived from the enum. This handler sets only the combo's
            // visibility, not its label's.
            mMode.Visible = CommandStation.Instance.tt.TurnTableType == TurntablePanel.TurnTableMake.Custom
               || CommandStation.Instance.tt.TurnTableType == TurntablePanel.TurnTableMake.Fleischmann_H0
               || CommandStation.Instance.tt.TurnTableType == TurntablePanel.TurnTableMake.Roco_H0
               || CommandStation.Instance.tt.TurnTableType == TurntablePanel.TurnTableMake.Marklin;

            // A Märklin table never keeps mode 0; it is raised to 1, while hidden modes are forced
            // to 0.
            if (mMode.Visible == false)
                CommandStation.Instance.tt.MarklinMode = 0;
            else
                if (CommandStation.Instance.tt.TurnTableType == TurntablePanel.TurnTableMake.Marklin &&
                CommandStation.Instance.tt.MarklinMode == 0)
                CommandStation.Instance.tt.MarklinMode = 1;
        }

        protected override void Dispose(bool disposing)
        {
            // The container also holds both binding sources, so they are disposed here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing) CommandStation.Instance.PropertyChanged -= Instance_PropertyChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout with limits Positions 0–48, BaseAddress 1–1948 and TurnoutBase
        /// 0–1, the last bound to FirstTurnoutModule of the DCC source. TableType, ControllerType
        /// and mMode get their item texts from resources, and mMode is bound only in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TurnTableGeneral));
            this.TableType = new System.Windows.Forms.ComboBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Positions = new System.Windows.Forms.NumericUpDown();
            this.TurntableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ControlProtocol = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.BaseAddress = new System.Windows.Forms.NumericUpDown();
            this.ControllerType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TurnoutBase = new System.Windows.Forms.NumericUpDown();
            this.dccBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.TurnoutBaseLabel = new System.Windows.Forms.Label();
            this.CType = new System.Windows.Forms.CheckBox();
            this.mMode_label = new System.Windows.Forms.Label();
            this.mMode = new System.Windows.Forms.ComboBox();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Positions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaseAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurnoutBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dccBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.mMode);
            this.ContentPanel.Controls.Add(this.mMode_label);
            this.ContentPanel.Controls.Add(this.CType);
            this.ContentPanel.Controls.Add(this.TurnoutBase);
            this.ContentPanel.Controls.Add(this.TurnoutBaseLabel);
            this.ContentPanel.Controls.Add(this.ControllerType);
            this.ContentPanel.Controls.Add(this.label4);
            this.ContentPanel.Controls.Add(this.label3);
            this.ContentPanel.Controls.Add(this.BaseAddress);
            this.ContentPanel.Controls.Add(this.ControlProtocol);
            this.ContentPanel.Controls.Add(this.label2);
            this.ContentPanel.Controls.Add(this.TableType);
            this.ContentPanel.Controls.Add(this.typeLabel);
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Controls.Add(this.Positions);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // HeaderLabel
            // 
            resources.ApplyResources(this.HeaderLabel, "HeaderLabel");
            // 
            // TableType
            // 
            resources.ApplyResources(this.TableType, "TableType");
            this.TableType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TableType.FormattingEnabled = true;
            this.TableType.Items.AddRange(new object[] {
            resources.GetString("TableType.Items"),
            resources.GetString("TableType.Items1"),
            resources.GetString("TableType.Items2"),
            resources.GetString("TableType.Items3"),
            resources.GetString("TableType.Items4"),
            resources.GetString("TableType.Items5"),
            resources.GetString("TableType.Items6"),
            resources.GetString("TableType.Items7"),
            resources.GetString("TableType.Items8")});
            this.TableType.Name = "TableType";
            this.TableType.Tag = "Update";
            this.TheToolTip.SetToolTip(this.TableType, resources.GetString("TableType.ToolTip"));
            this.TableType.SelectedIndexChanged += new System.EventHandler(this.TableType_SelectedIndexChanged);
            this.TableType.SelectionChangeCommitted += new System.EventHandler(this.TableType_SelectionChangeCommitted);
            // 
            // typeLabel
            // 
            resources.ApplyResources(this.typeLabel, "typeLabel");
            this.typeLabel.Name = "typeLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Positions
            // 
            resources.ApplyResources(this.Positions, "Positions");
            this.Positions.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "Positions", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Positions.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.Positions.Name = "Positions";
            this.Positions.Tag = "Update";
            this.TheToolTip.SetToolTip(this.Positions, resources.GetString("Positions.ToolTip"));
            // 
            // TurntableBindingSource
            // 
            this.TurntableBindingSource.DataSource = typeof(TELNOTEC.TurnTable);
            // 
            // ControlProtocol
            // 
            resources.ApplyResources(this.ControlProtocol, "ControlProtocol");
            this.ControlProtocol.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.TurntableBindingSource, "ControlProtocol", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ControlProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ControlProtocol.FormattingEnabled = true;
            this.ControlProtocol.Name = "ControlProtocol";
            this.ControlProtocol.Tag = "Update";
            this.TheToolTip.SetToolTip(this.ControlProtocol, resources.GetString("ControlProtocol.ToolTip"));
            this.ControlProtocol.SelectionChangeCommitted += new System.EventHandler(this.ControlProtocol_SelectionChangeCommitted);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // BaseAddress
            // 
            resources.ApplyResources(this.BaseAddress, "BaseAddress");
            this.BaseAddress.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "TurnoutBaseAddres", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BaseAddress.Maximum = new decimal(new int[] {
            1948,
            0,
            0,
            0});
            this.BaseAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BaseAddress.Name = "BaseAddress";
            this.BaseAddress.Tag = "Update";
            this.TheToolTip.SetToolTip(this.BaseAddress, resources.GetString("BaseAddress.ToolTip"));
            this.BaseAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ControllerType
            // 
            resources.ApplyResources(this.ControllerType, "ControllerType");
            this.ControllerType.CausesValidation = false;
            this.ControllerType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.TurntableBindingSource, "ControlProtocol", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ControllerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ControllerType.FormattingEnabled = true;
            this.ControllerType.Items.AddRange(new object[] {
            resources.GetString("ControllerType.Items"),
            resources.GetString("ControllerType.Items1"),
            resources.GetString("ControllerType.Items2"),
            resources.GetString("ControllerType.Items3"),
            resources.GetString("ControllerType.Items4"),
            resources.GetString("ControllerType.Items5"),
            resources.GetString("ControllerType.Items6"),
            resources.GetString("ControllerType.Items7")});
            this.ControllerType.Name = "ControllerType";
            this.ControllerType.Tag = "Update";
            this.TheToolTip.SetToolTip(this.ControllerType, resources.GetString("ControllerType.ToolTip"));
            this.ControllerType.SelectedIndexChanged += new System.EventHandler(this.ControllerType_SelectedIndexChanged);
            this.ControllerType.SelectionChangeCommitted += new System.EventHandler(this.ControllerType_SelectionChangeCommitted);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // TurnoutBase
            // 
            resources.ApplyResources(this.TurnoutBase, "TurnoutBase");
            this.TurnoutBase.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dccBindingSource, "FirstTurnoutModule", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnoutBase.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TurnoutBase.Name = "TurnoutBase";
            this.TurnoutBase.Tag = "Update";
            this.TheToolTip.SetToolTip(this.TurnoutBase, resources.GetString("TurnoutBase.ToolTip"));
            this.TurnoutBase.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dccBindingSource
            // 
            this.dccBindingSource.DataSource = typeof(TELNOTEC.DCC);
            // 
            // TurnoutBaseLabel
            // 
            resources.ApplyResources(this.TurnoutBaseLabel, "TurnoutBaseLabel");
            this.TurnoutBaseLabel.Name = "TurnoutBaseLabel";
            // 
            // CType
            // 
            resources.ApplyResources(this.CType, "CType");
            this.CType.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.TurntableBindingSource, "CType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.CType.Name = "CType";
            this.TheToolTip.SetToolTip(this.CType, resources.GetString("CType.ToolTip"));
            this.CType.UseVisualStyleBackColor = true;
            // 
            // mMode_label
            // 
            resources.ApplyResources(this.mMode_label, "mMode_label");
            this.mMode_label.Name = "mMode_label";
            // 
            // mMode
            // 
            resources.ApplyResources(this.mMode, "mMode");
            this.mMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mMode.FormattingEnabled = true;
            this.mMode.Items.AddRange(new object[] {
            resources.GetString("mMode.Items"),
            resources.GetString("mMode.Items1"),
            resources.GetString("mMode.Items2")});
            this.mMode.Name = "mMode";
            this.mMode.Tag = "Update";
            this.TheToolTip.SetToolTip(this.mMode, resources.GetString("mMode.ToolTip"));
            // 
            // TurnTableGeneral
            // 
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(300, 0);
            this.Name = "TurnTableGeneral";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Positions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaseAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurnoutBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dccBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
