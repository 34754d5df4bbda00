namespace TELNOTEC
{
    partial class TurntablePanel
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TurntablePanel));
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry1 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry2 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry3 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry4 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry5 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry6 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry7 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry8 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry9 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry10 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry11 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry12 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry13 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry14 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry15 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            TELNOTEC.TurntablePictureBox.ExitEntry exitEntry16 = new TELNOTEC.TurntablePictureBox.ExitEntry();
            this.PolarityCheckBox = new System.Windows.Forms.CheckBox();
            this.TurntableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ExpandButton = new System.Windows.Forms.CheckBox();
            this.ChevronImageList = new System.Windows.Forms.ImageList(this.components);
            this.ExitEntriesScrollPanel = new System.Windows.Forms.Panel();
            this.ExitEntriesTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.exitEntry_Panel1 = new TELNOTEC.ExitEntry_Panel();
            this.TheToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.EmergencyButton = new System.Windows.Forms.CheckBox();
            this.EmergencyImageList = new System.Windows.Forms.ImageList(this.components);
            this.Stop_Button = new System.Windows.Forms.RadioButton();
            this.throttleImages = new System.Windows.Forms.ImageList(this.components);
            this.GO_Button = new System.Windows.Forms.RadioButton();
            this.AddRemoveContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotateLeftCCWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotateRightCWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TabPages = new System.Windows.Forms.TabControl();
            this.SettingsPage = new System.Windows.Forms.TabPage();
            this.SettingsScrollPanel = new System.Windows.Forms.Panel();
            this.SettingsTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.GeneralExpander = new TELNOTEC.TurnTableGeneral();
            this.BridgeSignalsExpander = new TELNOTEC.TurnTableBridgeSignals();
            this.FeedbackExpander = new TELNOTEC.TurnTableBridgeFeedback();
            this.ProfiMotorBaseExpander = new TELNOTEC.TurnTableProfiControllerBase();
            this.ProfiMotor5000Expander = new TELNOTEC.TurnTableProfiController5000();
            this.BasicMotorExpander = new TELNOTEC.TurnTableBridgeControllerAccel();
            this.StepperMotorExpander = new TELNOTEC.TurnTableStepperController();
            this.BridgeUIExpander = new TELNOTEC.TurnTableBridgeUI();
            this.ExitEntriesPage = new System.Windows.Forms.TabPage();
            this.PowerPanel = new System.Windows.Forms.Panel();
            this.TurnTable = new TELNOTEC.TurntablePictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).BeginInit();
            this.ExitEntriesScrollPanel.SuspendLayout();
            this.ExitEntriesTableLayout.SuspendLayout();
            this.AddRemoveContextMenuStrip.SuspendLayout();
            this.TabPages.SuspendLayout();
            this.SettingsPage.SuspendLayout();
            this.SettingsScrollPanel.SuspendLayout();
            this.SettingsTableLayout.SuspendLayout();
            this.ExitEntriesPage.SuspendLayout();
            this.PowerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TurnTable)).BeginInit();
            this.SuspendLayout();
            // 
            // PolarityCheckBox
            // 
            resources.ApplyResources(this.PolarityCheckBox, "PolarityCheckBox");
            this.PolarityCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.TurntableBindingSource, "ShowPolarity", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.PolarityCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.TurntableBindingSource, "PolarityVisible", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.PolarityCheckBox.Name = "PolarityCheckBox";
            this.TheToolTip.SetToolTip(this.PolarityCheckBox, resources.GetString("PolarityCheckBox.ToolTip"));
            this.PolarityCheckBox.UseVisualStyleBackColor = true;
            this.PolarityCheckBox.CheckedChanged += new System.EventHandler(this.PolarityCheckBox_CheckedChanged);
            // 
            // TurntableBindingSource
            // 
            this.TurntableBindingSource.DataSource = typeof(TELNOTEC.TurnTable);
            // 
            // ExpandButton
            // 
            resources.ApplyResources(this.ExpandButton, "ExpandButton");
            this.ExpandButton.FlatAppearance.BorderSize = 0;
            this.ExpandButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Azure;
            this.ExpandButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.ExpandButton.ImageList = this.ChevronImageList;
            this.ExpandButton.Name = "ExpandButton";
            this.TheToolTip.SetToolTip(this.ExpandButton, resources.GetString("ExpandButton.ToolTip"));
            this.ExpandButton.UseVisualStyleBackColor = true;
            // 
            // ChevronImageList
            // 
            this.ChevronImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ChevronImageList.ImageStream")));
            this.ChevronImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ChevronImageList.Images.SetKeyName(0, "navigate_left2.png");
            this.ChevronImageList.Images.SetKeyName(1, "navigate_right2.png");
            // 
            // ExitEntriesScrollPanel
            // 
            resources.ApplyResources(this.ExitEntriesScrollPanel, "ExitEntriesScrollPanel");
            this.ExitEntriesScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ExitEntriesScrollPanel.Controls.Add(this.ExitEntriesTableLayout);
            this.ExitEntriesScrollPanel.Name = "ExitEntriesScrollPanel";
            this.TheToolTip.SetToolTip(this.ExitEntriesScrollPanel, resources.GetString("ExitEntriesScrollPanel.ToolTip"));
            // 
            // ExitEntriesTableLayout
            // 
            resources.ApplyResources(this.ExitEntriesTableLayout, "ExitEntriesTableLayout");
            this.ExitEntriesTableLayout.Controls.Add(this.exitEntry_Panel1, 0, 0);
            this.ExitEntriesTableLayout.Name = "ExitEntriesTableLayout";
            this.TheToolTip.SetToolTip(this.ExitEntriesTableLayout, resources.GetString("ExitEntriesTableLayout.ToolTip"));
            // 
            // exitEntry_Panel1
            // 
            resources.ApplyResources(this.exitEntry_Panel1, "exitEntry_Panel1");
            this.exitEntry_Panel1.BackColor = System.Drawing.Color.Azure;
            this.exitEntry_Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.exitEntry_Panel1.ExitEntry.Active = true;
            this.exitEntry_Panel1.ExitEntry.Angle = 0F;
            this.exitEntry_Panel1.ExitEntry.FeedbackLeft = 0;
            this.exitEntry_Panel1.ExitEntry.FeedbackRight = 0;
            this.exitEntry_Panel1.ExitEntry.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Normal;
            this.exitEntry_Panel1.ExitEntry.Position = 0;
            this.exitEntry_Panel1.ExitEntry.StepsLeft = 0;
            this.exitEntry_Panel1.ExitEntry.StepsRight = 0;
            this.exitEntry_Panel1.ExitEntry.TimeToNext = 200;
            this.exitEntry_Panel1.ExitEntry.TimeToPrev = 200;
            this.exitEntry_Panel1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.exitEntry_Panel1.IsDirty = false;
            this.exitEntry_Panel1.Name = "exitEntry_Panel1";
            this.exitEntry_Panel1.Selected = false;
            this.TheToolTip.SetToolTip(this.exitEntry_Panel1, resources.GetString("exitEntry_Panel1.ToolTip"));
            // 
            // EmergencyButton
            // 
            resources.ApplyResources(this.EmergencyButton, "EmergencyButton");
            this.EmergencyButton.AutoCheck = false;
            this.EmergencyButton.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.TurntableBindingSource, "EmergencyStop", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.EmergencyButton.FlatAppearance.BorderSize = 0;
            this.EmergencyButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.DarkOrange;
            this.EmergencyButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.EmergencyButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.EmergencyButton.ImageList = this.EmergencyImageList;
            this.EmergencyButton.Name = "EmergencyButton";
            this.TheToolTip.SetToolTip(this.EmergencyButton, resources.GetString("EmergencyButton.ToolTip"));
            this.EmergencyButton.UseVisualStyleBackColor = true;
            this.EmergencyButton.CheckedChanged += new System.EventHandler(this.EmergencyButton_CheckedChanged);
            this.EmergencyButton.Click += new System.EventHandler(this.EmergencyButton_Click);
            // 
            // EmergencyImageList
            // 
            this.EmergencyImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("EmergencyImageList.ImageStream")));
            this.EmergencyImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.EmergencyImageList.Images.SetKeyName(0, "emergency_stop_32.png");
            this.EmergencyImageList.Images.SetKeyName(1, "emergency_stop_down_32.png");
            // 
            // Stop_Button
            // 
            resources.ApplyResources(this.Stop_Button, "Stop_Button");
            this.Stop_Button.FlatAppearance.BorderSize = 0;
            this.Stop_Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.Stop_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.Stop_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.Stop_Button.ForeColor = System.Drawing.Color.Silver;
            this.Stop_Button.ImageList = this.throttleImages;
            this.Stop_Button.Name = "Stop_Button";
            this.Stop_Button.TabStop = true;
            this.TheToolTip.SetToolTip(this.Stop_Button, resources.GetString("Stop_Button.ToolTip"));
            this.Stop_Button.UseVisualStyleBackColor = true;
            this.Stop_Button.CheckedChanged += new System.EventHandler(this.Stop_CheckedChanged);
            this.Stop_Button.Click += new System.EventHandler(this.Stop_Button_Click);
            // 
            // throttleImages
            // 
            this.throttleImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("throttleImages.ImageStream")));
            this.throttleImages.TransparentColor = System.Drawing.Color.Transparent;
            this.throttleImages.Images.SetKeyName(0, "nav_dark_green.png");
            this.throttleImages.Images.SetKeyName(1, "nav_plain_green.png");
            this.throttleImages.Images.SetKeyName(2, "nav_dark_red.png");
            this.throttleImages.Images.SetKeyName(3, "nav_plain_red.png");
            // 
            // GO_Button
            // 
            resources.ApplyResources(this.GO_Button, "GO_Button");
            this.GO_Button.FlatAppearance.BorderSize = 0;
            this.GO_Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.GO_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.GO_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.GO_Button.ForeColor = System.Drawing.Color.Silver;
            this.GO_Button.ImageList = this.throttleImages;
            this.GO_Button.Name = "GO_Button";
            this.GO_Button.TabStop = true;
            this.TheToolTip.SetToolTip(this.GO_Button, resources.GetString("GO_Button.ToolTip"));
            this.GO_Button.UseVisualStyleBackColor = true;
            this.GO_Button.CheckedChanged += new System.EventHandler(this.GO_CheckChanged);
            this.GO_Button.Click += new System.EventHandler(this.GO_Button_Click);
            // 
            // AddRemoveContextMenuStrip
            // 
            resources.ApplyResources(this.AddRemoveContextMenuStrip, "AddRemoveContextMenuStrip");
            this.AddRemoveContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.AddRemoveContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.rotateLeftCCWToolStripMenuItem,
            this.rotateRightCWToolStripMenuItem});
            this.AddRemoveContextMenuStrip.Name = "ContextMenuStrip";
            this.TheToolTip.SetToolTip(this.AddRemoveContextMenuStrip, resources.GetString("AddRemoveContextMenuStrip.ToolTip"));
            this.AddRemoveContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip_Opening);
            // 
            // addToolStripMenuItem
            // 
            resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
            this.addToolStripMenuItem.Image = global::TELNOTEC.TELNOTEC_Properties.Resources.add;
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            resources.ApplyResources(this.removeToolStripMenuItem, "removeToolStripMenuItem");
            this.removeToolStripMenuItem.Image = global::TELNOTEC.TELNOTEC_Properties.Resources.forbidden;
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // rotateLeftCCWToolStripMenuItem
            // 
            resources.ApplyResources(this.rotateLeftCCWToolStripMenuItem, "rotateLeftCCWToolStripMenuItem");
            this.rotateLeftCCWToolStripMenuItem.Image = global::TELNOTEC.TELNOTEC_Properties.Resources.rotate_left;
            this.rotateLeftCCWToolStripMenuItem.Name = "rotateLeftCCWToolStripMenuItem";
            this.rotateLeftCCWToolStripMenuItem.Click += new System.EventHandler(this.rotateLeftCCWToolStripMenuItem_Click);
            // 
            // rotateRightCWToolStripMenuItem
            // 
            resources.ApplyResources(this.rotateRightCWToolStripMenuItem, "rotateRightCWToolStripMenuItem");
            this.rotateRightCWToolStripMenuItem.Image = global::TELNOTEC.TELNOTEC_Properties.Resources.rotate_right;
            this.rotateRightCWToolStripMenuItem.Name = "rotateRightCWToolStripMenuItem";
            this.rotateRightCWToolStripMenuItem.Click += new System.EventHandler(this.rotateRightCWToolStripMenuItem_Click);
            // 
            // TabPages
            // 
            resources.ApplyResources(this.TabPages, "TabPages");
            this.TabPages.Controls.Add(this.SettingsPage);
            this.TabPages.Controls.Add(this.ExitEntriesPage);
            this.TabPages.Name = "TabPages";
            this.TabPages.SelectedIndex = 0;
            this.TheToolTip.SetToolTip(this.TabPages, resources.GetString("TabPages.ToolTip"));
            this.TabPages.SelectedIndexChanged += new System.EventHandler(this.TabPages_SelectedIndexChanged);
            // 
            // SettingsPage
            // 
            resources.ApplyResources(this.SettingsPage, "SettingsPage");
            this.SettingsPage.BackColor = System.Drawing.Color.White;
            this.SettingsPage.Controls.Add(this.SettingsScrollPanel);
            this.SettingsPage.Name = "SettingsPage";
            this.TheToolTip.SetToolTip(this.SettingsPage, resources.GetString("SettingsPage.ToolTip"));
            // 
            // SettingsScrollPanel
            // 
            resources.ApplyResources(this.SettingsScrollPanel, "SettingsScrollPanel");
            this.SettingsScrollPanel.BackColor = System.Drawing.Color.White;
            this.SettingsScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SettingsScrollPanel.Controls.Add(this.SettingsTableLayout);
            this.SettingsScrollPanel.Name = "SettingsScrollPanel";
            this.TheToolTip.SetToolTip(this.SettingsScrollPanel, resources.GetString("SettingsScrollPanel.ToolTip"));
            // 
            // SettingsTableLayout
            // 
            resources.ApplyResources(this.SettingsTableLayout, "SettingsTableLayout");
            this.SettingsTableLayout.BackColor = System.Drawing.Color.White;
            this.SettingsTableLayout.Controls.Add(this.GeneralExpander, 0, 0);
            this.SettingsTableLayout.Controls.Add(this.BridgeSignalsExpander, 0, 1);
            this.SettingsTableLayout.Controls.Add(this.FeedbackExpander, 0, 2);
            this.SettingsTableLayout.Controls.Add(this.ProfiMotorBaseExpander, 0, 3);
            this.SettingsTableLayout.Controls.Add(this.ProfiMotor5000Expander, 0, 4);
            this.SettingsTableLayout.Controls.Add(this.BasicMotorExpander, 0, 5);
            this.SettingsTableLayout.Controls.Add(this.StepperMotorExpander, 0, 6);
            this.SettingsTableLayout.Controls.Add(this.BridgeUIExpander, 0, 7);
            this.SettingsTableLayout.Name = "SettingsTableLayout";
            this.TheToolTip.SetToolTip(this.SettingsTableLayout, resources.GetString("SettingsTableLayout.ToolTip"));
            // 
            // GeneralExpander
            // 
            resources.ApplyResources(this.GeneralExpander, "GeneralExpander");
            this.GeneralExpander.BackColor = System.Drawing.Color.CornflowerBlue;
            this.GeneralExpander.ForeColor = System.Drawing.Color.White;
            this.GeneralExpander.Hidden = false;
            this.GeneralExpander.IsDirty = false;
            this.GeneralExpander.Name = "GeneralExpander";
            this.TheToolTip.SetToolTip(this.GeneralExpander, resources.GetString("GeneralExpander.ToolTip"));
            this.GeneralExpander.ControllerTypeChanged += new TELNOTEC.TurnTableGeneral.ControllerTypeChangedEventHandler(this.GeneralExpander_ControllerTypeChanged);
            // 
            // BridgeSignalsExpander
            // 
            resources.ApplyResources(this.BridgeSignalsExpander, "BridgeSignalsExpander");
            this.BridgeSignalsExpander.BackColor = System.Drawing.Color.CornflowerBlue;
            this.BridgeSignalsExpander.Expanded = false;
            this.BridgeSignalsExpander.ForeColor = System.Drawing.Color.White;
            this.BridgeSignalsExpander.Hidden = false;
            this.BridgeSignalsExpander.IsDirty = false;
            this.BridgeSignalsExpander.Name = "BridgeSignalsExpander";
            this.TheToolTip.SetToolTip(this.BridgeSignalsExpander, resources.GetString("BridgeSignalsExpander.ToolTip"));
            // 
            // FeedbackExpander
            // 
            resources.ApplyResources(this.FeedbackExpander, "FeedbackExpander");
            this.FeedbackExpander.BackColor = System.Drawing.Color.CornflowerBlue;
            this.FeedbackExpander.Expanded = false;
            this.FeedbackExpander.ForeColor = System.Drawing.Color.White;
            this.FeedbackExpander.Hidden = false;
            this.FeedbackExpander.IsDirty = false;
            this.FeedbackExpander.Name = "FeedbackExpander";
            this.TheToolTip.SetToolTip(this.FeedbackExpander, resources.GetString("FeedbackExpander.ToolTip"));
            // 
            // ProfiMotorBaseExpander
            // 
            resources.ApplyResources(this.ProfiMotorBaseExpander, "ProfiMotorBaseExpander");
            this.ProfiMotorBaseExpander.BackColor = System.Drawing.Color.CornflowerBlue;
            this.ProfiMotorBaseExpander.Expanded = false;
            this.ProfiMotorBaseExpander.ForeColor = System.Drawing.Color.White;
            this.ProfiMotorBaseExpander.Hidden = false;
            this.ProfiMotorBaseExpander.IsDirty = false;
            this.ProfiMotorBaseExpander.Name = "ProfiMotorBaseExpander";
            this.TheToolTip.SetToolTip(this.ProfiMotorBaseExpander, resources.GetString("ProfiMotorBaseExpander.ToolTip"));
            // 
            // ProfiMotor5000Expander
            // 
            resources.ApplyResources(this.ProfiMotor5000Expander, "ProfiMotor5000Expander");
            this.ProfiMotor5000Expander.BackColor = System.Drawing.Color.CornflowerBlue;
            this.ProfiMotor5000Expander.Expanded = false;
            this.ProfiMotor5000Expander.ForeColor = System.Drawing.Color.White;
            this.ProfiMotor5000Expander.Hidden = false;
            this.ProfiMotor5000Expander.IsDirty = false;
            this.ProfiMotor5000Expander.Name = "ProfiMotor5000Expander";
            this.TheToolTip.SetToolTip(this.ProfiMotor5000Expander, resources.GetString("ProfiMotor5000Expander.ToolTip"));
            // 
            // BasicMotorExpander
            // 
            resources.ApplyResources(this.BasicMotorExpander, "BasicMotorExpander");
            this.BasicMotorExpander.BackColor = System.Drawing.Color.CornflowerBlue;
            this.BasicMotorExpander.Expanded = false;
            this.BasicMotorExpander.ForeColor = System.Drawing.Color.White;
            this.BasicMotorExpander.Hidden = false;
            this.BasicMotorExpander.IsDirty = false;
            this.BasicMotorExpander.Name = "BasicMotorExpander";
            this.TheToolTip.SetToolTip(this.BasicMotorExpander, resources.GetString("BasicMotorExpander.ToolTip"));
            // 
            // StepperMotorExpander
            // 
            resources.ApplyResources(this.StepperMotorExpander, "StepperMotorExpander");
            this.StepperMotorExpander.BackColor = System.Drawing.Color.CornflowerBlue;
            this.StepperMotorExpander.Expanded = false;
            this.StepperMotorExpander.ForeColor = System.Drawing.Color.White;
            this.StepperMotorExpander.Hidden = false;
            this.StepperMotorExpander.IsDirty = false;
            this.StepperMotorExpander.Name = "StepperMotorExpander";
            this.TheToolTip.SetToolTip(this.StepperMotorExpander, resources.GetString("StepperMotorExpander.ToolTip"));
            // 
            // BridgeUIExpander
            // 
            resources.ApplyResources(this.BridgeUIExpander, "BridgeUIExpander");
            this.BridgeUIExpander.BackColor = System.Drawing.Color.CornflowerBlue;
            this.BridgeUIExpander.Expanded = false;
            this.BridgeUIExpander.ForeColor = System.Drawing.Color.White;
            this.BridgeUIExpander.Hidden = false;
            this.BridgeUIExpander.IsDirty = false;
            this.BridgeUIExpander.Name = "BridgeUIExpander";
            this.TheToolTip.SetToolTip(this.BridgeUIExpander, resources.GetString("BridgeUIExpander.ToolTip"));
            // 
            // ExitEntriesPage
            // 
            resources.ApplyResources(this.ExitEntriesPage, "ExitEntriesPage");
            this.ExitEntriesPage.Controls.Add(this.ExitEntriesScrollPanel);
            this.ExitEntriesPage.Name = "ExitEntriesPage";
            this.TheToolTip.SetToolTip(this.ExitEntriesPage, resources.GetString("ExitEntriesPage.ToolTip"));
            this.ExitEntriesPage.UseVisualStyleBackColor = true;
            // 
            // PowerPanel
            // 
            resources.ApplyResources(this.PowerPanel, "PowerPanel");
            this.PowerPanel.Controls.Add(this.Stop_Button);
            this.PowerPanel.Controls.Add(this.GO_Button);
            this.PowerPanel.Name = "PowerPanel";
            this.TheToolTip.SetToolTip(this.PowerPanel, resources.GetString("PowerPanel.ToolTip"));
            // 
            // TurnTable
            // 
            resources.ApplyResources(this.TurnTable, "TurnTable");
            this.TurnTable.BackColor = System.Drawing.Color.Transparent;
            this.TurnTable.BlankImage = ((System.Drawing.Image)(resources.GetObject("TurnTable.BlankImage")));
            this.TurnTable.BridgeBlock = 1617;
            this.TurnTable.BridgeControllerType = TELNOTEC.TurntablePictureBox.ControllerType.Profi_5000;
            this.TurnTable.BridgeExitAperture = 7.5F;
            this.TurnTable.BridgeFeedback = 1617;
            this.TurnTable.BridgeImage = ((System.Drawing.Image)(resources.GetObject("TurnTable.BridgeImage")));
            this.TurnTable.BridgeLength = 310F;
            this.TurnTable.BridgeLight.Address = 5052;
            this.TurnTable.BridgeLight.Function = 4;
            this.TurnTable.BridgeLight.Show = true;
            this.TurnTable.BridgeLight.State = TELNOTEC.TurntablePictureBox.OnOff.Off;
            this.TurnTable.BridgeLight.Turnout = 255;
            this.TurnTable.BridgeLightImage = ((System.Drawing.Image)(resources.GetObject("TurnTable.BridgeLightImage")));
            this.TurnTable.BridgeLightRect = new System.Drawing.Rectangle(73, 263, 48, 22);
            this.TurnTable.BridgeMotorAcceleration = 40;
            this.TurnTable.BridgeMotorAddress = 5052;
            this.TurnTable.BridgeMotorDeceleration = 2;
            this.TurnTable.BridgeMotorFastDegree = 15F;
            this.TurnTable.BridgeMotorFastSpeed = 80;
            this.TurnTable.BridgeMotorFunction = 0;
            this.TurnTable.BridgeMotorLowSpeed = 20;
            this.TurnTable.BridgeMotorSlowSpeed = 50;
            this.TurnTable.BridgeMotorStepPerRev = 25600;
            this.TurnTable.BridgeOccupied = false;
            this.TurnTable.BridgePolarity = TELNOTEC.TurntablePictureBox.Polarity.Normal;
            this.TurnTable.BridgePolarityAngle = 90F;
            this.TurnTable.BridgePolarityNormal = TELNOTEC.ThrownClosed.Thrown;
            this.TurnTable.BridgePolarityTurnout = 4;
            this.TurnTable.BridgeSensorsOn = TELNOTEC.ThrownClosed.Closed;
            this.TurnTable.BridgeSensorsTurnout = 3;
            this.TurnTable.BridgeShowPolarity = false;
            this.TurnTable.BridgeSignalLL.Address = 5052;
            this.TurnTable.BridgeSignalLL.Function = 1;
            this.TurnTable.BridgeSignalLL.State = TELNOTEC.TurntablePictureBox.SignalState.Red;
            this.TurnTable.BridgeSignalLL.Turnout = 251;
            this.TurnTable.BridgeSignalLocation = new System.Drawing.Point(5, 5);
            this.TurnTable.BridgeSignalLR.Address = 0;
            this.TurnTable.BridgeSignalLR.Function = 2;
            this.TurnTable.BridgeSignalLR.State = TELNOTEC.TurntablePictureBox.SignalState.Red;
            this.TurnTable.BridgeSignalLR.Turnout = 252;
            this.TurnTable.BridgeSignalRedImage = ((System.Drawing.Image)(resources.GetObject("TurnTable.BridgeSignalRedImage")));
            this.TurnTable.BridgeSignalRL.Address = 5052;
            this.TurnTable.BridgeSignalRL.Function = 2;
            this.TurnTable.BridgeSignalRL.State = TELNOTEC.TurntablePictureBox.SignalState.Red;
            this.TurnTable.BridgeSignalRL.Turnout = 253;
            this.TurnTable.BridgeSignalRR.Address = 0;
            this.TurnTable.BridgeSignalRR.Function = 4;
            this.TurnTable.BridgeSignalRR.State = TELNOTEC.TurntablePictureBox.SignalState.Red;
            this.TurnTable.BridgeSignalRR.Turnout = 254;
            this.TurnTable.BridgeSignalSize = new System.Drawing.SizeF(17F, 17F);
            this.TurnTable.BridgeSignalWhiteImage = ((System.Drawing.Image)(resources.GetObject("TurnTable.BridgeSignalWhiteImage")));
            this.TurnTable.BridgeTrackAperture = 3.045662F;
            this.TurnTable.BridgeTrackWidth = 16F;
            this.TurnTable.BridgeTurningFeedback = 1052;
            this.TurnTable.ControlProtocol = TELNOTEC.TurntablePictureBox.Protocol.Fleischmann;
            this.TurnTable.CurrentAngle = 0F;
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeBlock", this.TurntableBindingSource, "BridgeBlock", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeControllerType", this.TurntableBindingSource, "ControllerType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeExitAperture", this.TurntableBindingSource, "AngleIncrement", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeFeedback", this.TurntableBindingSource, "BridgeFeedback", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeLength", this.TurntableBindingSource, "BridgeLength", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeLight", this.TurntableBindingSource, "BridgeLight", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeMotorAcceleration", this.TurntableBindingSource, "BridgeMotorAcceleration", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeMotorAddress", this.TurntableBindingSource, "BridgeMotorAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeMotorDeceleration", this.TurntableBindingSource, "BridgeMotorDeceleration", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeMotorFastDegree", this.TurntableBindingSource, "BridgeMotorFastDegree", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeMotorFastSpeed", this.TurntableBindingSource, "BridgeMotorFastSpeed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeMotorFunction", this.TurntableBindingSource, "BridgeMotorFunction", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeMotorLowSpeed", this.TurntableBindingSource, "BridgeMotorLowSpeed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeMotorSlowSpeed", this.TurntableBindingSource, "BridgeMotorSlowSpeed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeMotorStepPerRev", this.TurntableBindingSource, "BridgeMotorStepsPerRev", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgePolarity", this.TurntableBindingSource, "BridgePolarity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgePolarityAngle", this.TurntableBindingSource, "BridgePolarityAngle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgePolarityNormal", this.TurntableBindingSource, "BridgePolarityNormal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgePolarityTurnout", this.TurntableBindingSource, "BridgePolarityTurnout", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeSensorsOn", this.TurntableBindingSource, "BridgeSensorsOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeSensorsTurnout", this.TurntableBindingSource, "BridgeSensorsTurnout", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeShowPolarity", this.TurntableBindingSource, "ShowPolarity", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeSignalLL", this.TurntableBindingSource, "BridgeSignalLL", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeSignalLR", this.TurntableBindingSource, "BridgeSignalLR", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeSignalRL", this.TurntableBindingSource, "BridgeSignalRL", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeSignalRR", this.TurntableBindingSource, "BridgeSignalRR", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("BridgeTurningFeedback", this.TurntableBindingSource, "BridgeTurningFeedback", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("ControlProtocol", this.TurntableBindingSource, "ControlProtocol", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("CurrentAngle", this.TurntableBindingSource, "CurrentAngle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("EmergencyFeedback", this.TurntableBindingSource, "EmergencyFeedback", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("EmergencyStop", this.TurntableBindingSource, "EmergencyStop", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("NoVoltage", this.TurntableBindingSource, "NoVoltage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("Positions", this.TurntableBindingSource, "Positions", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("RotationAngle", this.TurntableBindingSource, "RotationAngle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("RotationPosition", this.TurntableBindingSource, "RotationPosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("RotationStep", this.TurntableBindingSource, "RotationStep", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("RotationStepLow", this.TurntableBindingSource, "RotationStepLow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("RotationStepSlow", this.TurntableBindingSource, "RotationStepSlow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("RotationTarget", this.TurntableBindingSource, "RotationTarget", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("TrackGauge", this.TurntableBindingSource, "TrackGauge", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("TurnoutBaseAddres", this.TurntableBindingSource, "TurnoutBaseAddres", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("TurnoutBridgeEnterSignal", this.TurntableBindingSource, "TurnoutBridgeEnterSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DataBindings.Add(new System.Windows.Forms.Binding("TurnoutBridgeLeaveSignal", this.TurntableBindingSource, "TurnoutBridgeLeaveSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TurnTable.DummyImage = ((System.Drawing.Image)(resources.GetObject("TurnTable.DummyImage")));
            this.TurnTable.EditMode = false;
            this.TurnTable.EmergencyFeedback = 1054;
            this.TurnTable.EmergencyStop = false;
            exitEntry1.Active = true;
            exitEntry1.Angle = 345F;
            exitEntry1.FeedbackLeft = 9;
            exitEntry1.FeedbackRight = 1;
            exitEntry1.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Normal;
            exitEntry1.Position = 1;
            exitEntry1.StepsLeft = 0;
            exitEntry1.StepsRight = 0;
            exitEntry1.TimeToNext = 200;
            exitEntry1.TimeToPrev = 200;
            exitEntry2.Active = true;
            exitEntry2.Angle = 0F;
            exitEntry2.FeedbackLeft = 10;
            exitEntry2.FeedbackRight = 2;
            exitEntry2.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Normal;
            exitEntry2.Position = 2;
            exitEntry2.StepsLeft = 0;
            exitEntry2.StepsRight = 0;
            exitEntry2.TimeToNext = 200;
            exitEntry2.TimeToPrev = 200;
            exitEntry3.Active = true;
            exitEntry3.Angle = 7.5F;
            exitEntry3.FeedbackLeft = 11;
            exitEntry3.FeedbackRight = 3;
            exitEntry3.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Normal;
            exitEntry3.Position = 3;
            exitEntry3.StepsLeft = 0;
            exitEntry3.StepsRight = 0;
            exitEntry3.TimeToNext = 200;
            exitEntry3.TimeToPrev = 200;
            exitEntry4.Active = true;
            exitEntry4.Angle = 15F;
            exitEntry4.FeedbackLeft = 12;
            exitEntry4.FeedbackRight = 4;
            exitEntry4.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Normal;
            exitEntry4.Position = 4;
            exitEntry4.StepsLeft = 0;
            exitEntry4.StepsRight = 0;
            exitEntry4.TimeToNext = 200;
            exitEntry4.TimeToPrev = 200;
            exitEntry5.Active = true;
            exitEntry5.Angle = 30F;
            exitEntry5.FeedbackLeft = 13;
            exitEntry5.FeedbackRight = 5;
            exitEntry5.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Normal;
            exitEntry5.Position = 5;
            exitEntry5.StepsLeft = 0;
            exitEntry5.StepsRight = 0;
            exitEntry5.TimeToNext = 200;
            exitEntry5.TimeToPrev = 200;
            exitEntry6.Active = true;
            exitEntry6.Angle = 37.5F;
            exitEntry6.FeedbackLeft = 14;
            exitEntry6.FeedbackRight = 6;
            exitEntry6.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Normal;
            exitEntry6.Position = 6;
            exitEntry6.StepsLeft = 0;
            exitEntry6.StepsRight = 0;
            exitEntry6.TimeToNext = 200;
            exitEntry6.TimeToPrev = 200;
            exitEntry7.Active = true;
            exitEntry7.Angle = 45F;
            exitEntry7.FeedbackLeft = 15;
            exitEntry7.FeedbackRight = 7;
            exitEntry7.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Normal;
            exitEntry7.Position = 7;
            exitEntry7.StepsLeft = 0;
            exitEntry7.StepsRight = 0;
            exitEntry7.TimeToNext = 200;
            exitEntry7.TimeToPrev = 200;
            exitEntry8.Active = true;
            exitEntry8.Angle = 67.5F;
            exitEntry8.FeedbackLeft = 16;
            exitEntry8.FeedbackRight = 8;
            exitEntry8.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Reversed;
            exitEntry8.Position = 8;
            exitEntry8.StepsLeft = 0;
            exitEntry8.StepsRight = 0;
            exitEntry8.TimeToNext = 200;
            exitEntry8.TimeToPrev = 200;
            exitEntry9.Active = true;
            exitEntry9.Angle = 82.5F;
            exitEntry9.FeedbackLeft = 25;
            exitEntry9.FeedbackRight = 17;
            exitEntry9.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Reversed;
            exitEntry9.Position = 9;
            exitEntry9.StepsLeft = 0;
            exitEntry9.StepsRight = 0;
            exitEntry9.TimeToNext = 200;
            exitEntry9.TimeToPrev = 200;
            exitEntry10.Active = true;
            exitEntry10.Angle = 97.5F;
            exitEntry10.FeedbackLeft = 26;
            exitEntry10.FeedbackRight = 18;
            exitEntry10.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Reversed;
            exitEntry10.Position = 10;
            exitEntry10.StepsLeft = 0;
            exitEntry10.StepsRight = 0;
            exitEntry10.TimeToNext = 200;
            exitEntry10.TimeToPrev = 200;
            exitEntry11.Active = true;
            exitEntry11.Angle = 112.5F;
            exitEntry11.FeedbackLeft = 27;
            exitEntry11.FeedbackRight = 19;
            exitEntry11.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Reversed;
            exitEntry11.Position = 11;
            exitEntry11.StepsLeft = 0;
            exitEntry11.StepsRight = 0;
            exitEntry11.TimeToNext = 200;
            exitEntry11.TimeToPrev = 200;
            exitEntry12.Active = true;
            exitEntry12.Angle = 127.5F;
            exitEntry12.FeedbackLeft = 28;
            exitEntry12.FeedbackRight = 20;
            exitEntry12.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Reversed;
            exitEntry12.Position = 12;
            exitEntry12.StepsLeft = 0;
            exitEntry12.StepsRight = 0;
            exitEntry12.TimeToNext = 200;
            exitEntry12.TimeToPrev = 200;
            exitEntry13.Active = true;
            exitEntry13.Angle = 142.5F;
            exitEntry13.FeedbackLeft = 29;
            exitEntry13.FeedbackRight = 21;
            exitEntry13.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Reversed;
            exitEntry13.Position = 13;
            exitEntry13.StepsLeft = 0;
            exitEntry13.StepsRight = 0;
            exitEntry13.TimeToNext = 200;
            exitEntry13.TimeToPrev = 200;
            exitEntry14.Active = true;
            exitEntry14.Angle = 157.5F;
            exitEntry14.FeedbackLeft = 30;
            exitEntry14.FeedbackRight = 22;
            exitEntry14.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Reversed;
            exitEntry14.Position = 14;
            exitEntry14.StepsLeft = 0;
            exitEntry14.StepsRight = 0;
            exitEntry14.TimeToNext = 200;
            exitEntry14.TimeToPrev = 200;
            exitEntry15.Active = true;
            exitEntry15.Angle = 172.5F;
            exitEntry15.FeedbackLeft = 31;
            exitEntry15.FeedbackRight = 23;
            exitEntry15.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Reversed;
            exitEntry15.Position = 15;
            exitEntry15.StepsLeft = 0;
            exitEntry15.StepsRight = 0;
            exitEntry15.TimeToNext = 200;
            exitEntry15.TimeToPrev = 200;
            exitEntry16.Active = true;
            exitEntry16.Angle = 195F;
            exitEntry16.FeedbackLeft = 32;
            exitEntry16.FeedbackRight = 24;
            exitEntry16.Polarity = TELNOTEC.TurntablePictureBox.Polarity.Reversed;
            exitEntry16.Position = 16;
            exitEntry16.StepsLeft = 0;
            exitEntry16.StepsRight = 0;
            exitEntry16.TimeToNext = 200;
            exitEntry16.TimeToPrev = 200;
            this.TurnTable.ExitEntries.Add(exitEntry1);
            this.TurnTable.ExitEntries.Add(exitEntry2);
            this.TurnTable.ExitEntries.Add(exitEntry3);
            this.TurnTable.ExitEntries.Add(exitEntry4);
            this.TurnTable.ExitEntries.Add(exitEntry5);
            this.TurnTable.ExitEntries.Add(exitEntry6);
            this.TurnTable.ExitEntries.Add(exitEntry7);
            this.TurnTable.ExitEntries.Add(exitEntry8);
            this.TurnTable.ExitEntries.Add(exitEntry9);
            this.TurnTable.ExitEntries.Add(exitEntry10);
            this.TurnTable.ExitEntries.Add(exitEntry11);
            this.TurnTable.ExitEntries.Add(exitEntry12);
            this.TurnTable.ExitEntries.Add(exitEntry13);
            this.TurnTable.ExitEntries.Add(exitEntry14);
            this.TurnTable.ExitEntries.Add(exitEntry15);
            this.TurnTable.ExitEntries.Add(exitEntry16);
            this.TurnTable.Name = "TurnTable";
            this.TurnTable.NoVoltage = false;
            this.TurnTable.PitBackgroundImage = ((System.Drawing.Image)(resources.GetObject("TurnTable.PitBackgroundImage")));
            this.TurnTable.PitExitDiameter = 426;
            this.TurnTable.PitInnerDiameter = 314;
            this.TurnTable.PitMiddleDiameter = 342;
            this.TurnTable.PitOuterDiameter = 374;
            this.TurnTable.Positions = 48;
            this.TurnTable.RailImage = ((System.Drawing.Image)(resources.GetObject("TurnTable.RailImage")));
            this.TurnTable.RotationAngle = 0F;
            this.TurnTable.RotationPosition = 0;
            this.TurnTable.RotationStep = 0.3863F;
            this.TurnTable.RotationStepLow = 0.0966F;
            this.TurnTable.RotationStepSlow = 0.2413F;
            this.TurnTable.RotationTarget = TELNOTEC.TurntablePictureBox.BridgeTarget.Left;
            this.TurnTable.TabStop = false;
            this.TheToolTip.SetToolTip(this.TurnTable, resources.GetString("TurnTable.ToolTip"));
            this.TurnTable.TrackGauge = 16.5F;
            this.TurnTable.TurnoutBaseAddres = 200;
            this.TurnTable.TurnoutBridgeEnterSignal = 256;
            this.TurnTable.TurnoutBridgeLeaveSignal = 257;
            this.TurnTable.BridgeCenterClicked += new System.EventHandler(this.TurnTable_BridgeCenterClicked);
            this.TurnTable.BridgeLightClicked += new TELNOTEC.TurntablePictureBox.BridgeLightEventHandler(this.TurnTable_BridgeLightClicked);
            this.TurnTable.BridgeSignalClicked += new TELNOTEC.TurntablePictureBox.BridgeSignalEventHandler(this.TurnTable_BridgeSignalClicked);
            this.TurnTable.SelectedEntryChanged += new TELNOTEC.TurntablePictureBox.ExitEntryEventHandler(this.TurnTable_SelectedEntryChanged);
            this.TurnTable.AddEntry += new TELNOTEC.TurntablePictureBox.ExitEntryEventHandler(this.TurnTable_AddEntry);
            this.TurnTable.RemoveEntry += new TELNOTEC.TurntablePictureBox.ExitEntryEventHandler(this.TurnTable_RemoveEntry);
            this.TurnTable.UpEntry += new TELNOTEC.TurntablePictureBox.ExitEntryEventHandler(this.TurnTable_UpEntry);
            this.TurnTable.DownEntry += new TELNOTEC.TurntablePictureBox.ExitEntryEventHandler(this.TurnTable_DownEntry);
            this.TurnTable.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.TurnTable_PropertyChanged);
            // 
            // TurntablePanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.PowerPanel);
            this.Controls.Add(this.EmergencyButton);
            this.Controls.Add(this.TabPages);
            this.Controls.Add(this.ExpandButton);
            this.Controls.Add(this.PolarityCheckBox);
            this.Controls.Add(this.TurnTable);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.RoyalBlue;
            this.Name = "TurntablePanel";
            this.TheToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).EndInit();
            this.ExitEntriesScrollPanel.ResumeLayout(false);
            this.ExitEntriesScrollPanel.PerformLayout();
            this.ExitEntriesTableLayout.ResumeLayout(false);
            this.AddRemoveContextMenuStrip.ResumeLayout(false);
            this.TabPages.ResumeLayout(false);
            this.SettingsPage.ResumeLayout(false);
            this.SettingsScrollPanel.ResumeLayout(false);
            this.SettingsScrollPanel.PerformLayout();
            this.SettingsTableLayout.ResumeLayout(false);
            this.ExitEntriesPage.ResumeLayout(false);
            this.PowerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TurnTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox PolarityCheckBox;
        private System.Windows.Forms.BindingSource TurntableBindingSource;
        public System.Windows.Forms.CheckBox ExpandButton;
        private System.Windows.Forms.ImageList ChevronImageList;
        private System.Windows.Forms.TableLayoutPanel ExitEntriesTableLayout;
        private ExitEntry_Panel exitEntry_Panel1;
        public System.Windows.Forms.Panel ExitEntriesScrollPanel;
        private System.Windows.Forms.ToolTip TheToolTip;
        private System.Windows.Forms.ContextMenuStrip AddRemoveContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.TabPage ExitEntriesPage;
        private System.Windows.Forms.TabPage SettingsPage;
        private System.Windows.Forms.Panel SettingsScrollPanel;
        private System.Windows.Forms.TableLayoutPanel SettingsTableLayout;
        private TurnTableGeneral GeneralExpander;
        private TurnTableBridgeSignals BridgeSignalsExpander;
        private TurnTableBridgeFeedback FeedbackExpander;
        private TurnTableProfiControllerBase ProfiMotorBaseExpander;
        private TurnTableProfiController5000 ProfiMotor5000Expander;
        private TurnTableBridgeControllerAccel BasicMotorExpander;
        private TurnTableStepperController StepperMotorExpander;
        private TurnTableBridgeUI BridgeUIExpander;
        public System.Windows.Forms.TabControl TabPages;
        private System.Windows.Forms.ToolStripMenuItem rotateLeftCCWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rotateRightCWToolStripMenuItem;
        public System.Windows.Forms.CheckBox EmergencyButton;
        private System.Windows.Forms.ImageList EmergencyImageList;
        private System.Windows.Forms.Panel PowerPanel;
        private System.Windows.Forms.RadioButton Stop_Button;
        private System.Windows.Forms.RadioButton GO_Button;
        private System.Windows.Forms.ImageList throttleImages;
    }
}
