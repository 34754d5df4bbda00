namespace TELNOTEC
{
    partial class Module_Props
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing) CommandStation.Instance.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(Instance_PropertyChanged);
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Module_Props));
            this.label14 = new System.Windows.Forms.Label();
            this.Language = new System.Windows.Forms.ComboBox();
            this.ImportButton = new System.Windows.Forms.Button();
            this.ExportButton = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.logWindow = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.ReportDelay = new System.Windows.Forms.NumericUpDown();
            this.RailComBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.ReportAfterPowerOn = new System.Windows.Forms.CheckBox();
            this.StartDelay = new System.Windows.Forms.NumericUpDown();
            this.TurntableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.Report7D = new System.Windows.Forms.CheckBox();
            this.ReportRX8 = new System.Windows.Forms.CheckBox();
            this.UseChannel2 = new System.Windows.Forms.CheckBox();
            this.DetectCount = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.PolarityCount = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.PolarityDelay = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ModulePage = new System.Windows.Forms.TabPage();
            this.ipAddress = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.Connect_Combo = new System.Windows.Forms.ComboBox();
            this.comPortName = new System.Windows.Forms.Label();
            this.DetectionPage = new System.Windows.Forms.TabPage();
            this.LogDetection = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.MuxTime = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.ReportingPage = new System.Windows.Forms.TabPage();
            this.DeltaQoS = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.DeltaSpeedLabel = new System.Windows.Forms.Label();
            this.DeltaSpeed = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.DeltaQoSLabel = new System.Windows.Forms.Label();
            this.SuppressQoSLabel = new System.Windows.Forms.Label();
            this.SuppressQoS = new System.Windows.Forms.NumericUpDown();
            this.ReportContainer = new System.Windows.Forms.CheckBox();
            this.ReportQoS = new System.Windows.Forms.CheckBox();
            this.ReportSpeed = new System.Windows.Forms.CheckBox();
            this.ScriptingPage = new System.Windows.Forms.TabPage();
            this.script_Panel1 = new Script_Panel();
            this.MainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).BeginInit();
            this.Button_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReportDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RailComBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetectCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PolarityCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PolarityDelay)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.ModulePage.SuspendLayout();
            this.DetectionPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MuxTime)).BeginInit();
            this.ReportingPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeltaQoS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeltaSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SuppressQoS)).BeginInit();
            this.ScriptingPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroup
            // 
            resources.ApplyResources(this.MainGroup, "MainGroup");
            this.MainGroup.Controls.Add(this.tabControl1);
            this.TheTooltip.SetToolTip(this.MainGroup, resources.GetString("MainGroup.ToolTip"));
            this.MainGroup.Controls.SetChildIndex(this.tabControl1, 0);
            this.MainGroup.Controls.SetChildIndex(this.comingSoon, 0);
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
            this.TheTooltip.SetToolTip(this.Button_Panel, resources.GetString("Button_Panel.ToolTip"));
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
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.TheTooltip.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // Language
            // 
            resources.ApplyResources(this.Language, "Language");
            this.Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Language.FormattingEnabled = true;
            this.Language.Name = "Language";
            this.TheTooltip.SetToolTip(this.Language, resources.GetString("Language.ToolTip"));
            // 
            // ImportButton
            // 
            resources.ApplyResources(this.ImportButton, "ImportButton");
            this.ImportButton.ForeColor = System.Drawing.Color.Black;
            this.ImportButton.Image = global::TELNOTEC.TELNOTEC_Properties.Resources.import2;
            this.ImportButton.Name = "ImportButton";
            this.TheTooltip.SetToolTip(this.ImportButton, resources.GetString("ImportButton.ToolTip"));
            this.ImportButton.UseVisualStyleBackColor = true;
            this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // ExportButton
            // 
            resources.ApplyResources(this.ExportButton, "ExportButton");
            this.ExportButton.ForeColor = System.Drawing.Color.Black;
            this.ExportButton.Image = global::TELNOTEC.TELNOTEC_Properties.Resources.export1;
            this.ExportButton.Name = "ExportButton";
            this.TheTooltip.SetToolTip(this.ExportButton, resources.GetString("ExportButton.ToolTip"));
            this.ExportButton.UseVisualStyleBackColor = true;
            this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.TheTooltip.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // logWindow
            // 
            resources.ApplyResources(this.logWindow, "logWindow");
            this.logWindow.Name = "logWindow";
            this.logWindow.Tag = "NotDirty";
            this.TheTooltip.SetToolTip(this.logWindow, resources.GetString("logWindow.ToolTip"));
            this.logWindow.UseVisualStyleBackColor = true;
            this.logWindow.CheckedChanged += new System.EventHandler(this.logWindow_CheckedChanged);
            this.logWindow.VisibleChanged += new System.EventHandler(this.Control_Props_VisibleChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.TheTooltip.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // ReportDelay
            // 
            this.ReportDelay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.RailComBindingSource, "ReportDelay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ReportDelay, "ReportDelay");
            this.ReportDelay.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ReportDelay.Maximum = new decimal(new int[] {
            7500,
            0,
            0,
            0});
            this.ReportDelay.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ReportDelay.Name = "ReportDelay";
            this.ReportDelay.Tag = "Update";
            this.TheTooltip.SetToolTip(this.ReportDelay, resources.GetString("ReportDelay.ToolTip"));
            this.ReportDelay.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // RailComBindingSource
            // 
            this.RailComBindingSource.DataSource = typeof(RailCom);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.TheTooltip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // ReportAfterPowerOn
            // 
            this.ReportAfterPowerOn.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.RailComBindingSource, "ReportAfterPowerOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ReportAfterPowerOn, "ReportAfterPowerOn");
            this.ReportAfterPowerOn.Name = "ReportAfterPowerOn";
            this.ReportAfterPowerOn.Tag = "Update";
            this.TheTooltip.SetToolTip(this.ReportAfterPowerOn, resources.GetString("ReportAfterPowerOn.ToolTip"));
            this.ReportAfterPowerOn.UseVisualStyleBackColor = true;
            // 
            // StartDelay
            // 
            this.StartDelay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "StartUpDelay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.StartDelay, "StartDelay");
            this.StartDelay.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.StartDelay.Maximum = new decimal(new int[] {
            7500,
            0,
            0,
            0});
            this.StartDelay.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.StartDelay.Name = "StartDelay";
            this.StartDelay.Tag = "Update";
            this.TheTooltip.SetToolTip(this.StartDelay, resources.GetString("StartDelay.ToolTip"));
            this.StartDelay.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // TurntableBindingSource
            // 
            this.TurntableBindingSource.DataSource = typeof(TurnTable);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.TheTooltip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // Report7D
            // 
            this.Report7D.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.RailComBindingSource, "Report7D", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.Report7D, "Report7D");
            this.Report7D.Name = "Report7D";
            this.Report7D.Tag = "Update";
            this.TheTooltip.SetToolTip(this.Report7D, resources.GetString("Report7D.ToolTip"));
            this.Report7D.UseVisualStyleBackColor = true;
            // 
            // ReportRX8
            // 
            this.ReportRX8.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.RailComBindingSource, "ReportRX8", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ReportRX8, "ReportRX8");
            this.ReportRX8.Name = "ReportRX8";
            this.ReportRX8.Tag = "Update";
            this.TheTooltip.SetToolTip(this.ReportRX8, resources.GetString("ReportRX8.ToolTip"));
            this.ReportRX8.UseVisualStyleBackColor = true;
            // 
            // UseChannel2
            // 
            this.UseChannel2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.RailComBindingSource, "UseChannel2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.UseChannel2, "UseChannel2");
            this.UseChannel2.Name = "UseChannel2";
            this.UseChannel2.Tag = "Update";
            this.TheTooltip.SetToolTip(this.UseChannel2, resources.GetString("UseChannel2.ToolTip"));
            this.UseChannel2.UseVisualStyleBackColor = true;
            // 
            // DetectCount
            // 
            this.DetectCount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.RailComBindingSource, "DetectCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.DetectCount, "DetectCount");
            this.DetectCount.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.DetectCount.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.DetectCount.Name = "DetectCount";
            this.DetectCount.Tag = "Update";
            this.TheTooltip.SetToolTip(this.DetectCount, resources.GetString("DetectCount.ToolTip"));
            this.DetectCount.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.TheTooltip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // PolarityCount
            // 
            this.PolarityCount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.RailComBindingSource, "PolarityCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.PolarityCount, "PolarityCount");
            this.PolarityCount.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.PolarityCount.Name = "PolarityCount";
            this.PolarityCount.Tag = "Update";
            this.TheTooltip.SetToolTip(this.PolarityCount, resources.GetString("PolarityCount.ToolTip"));
            this.PolarityCount.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.TheTooltip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // PolarityDelay
            // 
            this.PolarityDelay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.RailComBindingSource, "PolarityDelay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.PolarityDelay, "PolarityDelay");
            this.PolarityDelay.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.PolarityDelay.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.PolarityDelay.Name = "PolarityDelay";
            this.PolarityDelay.Tag = "Update";
            this.TheTooltip.SetToolTip(this.PolarityDelay, resources.GetString("PolarityDelay.ToolTip"));
            this.PolarityDelay.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.TheTooltip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.TheTooltip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.ModulePage);
            this.tabControl1.Controls.Add(this.DetectionPage);
            this.tabControl1.Controls.Add(this.ReportingPage);
            this.tabControl1.Controls.Add(this.ScriptingPage);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.TheTooltip.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
            // 
            // ModulePage
            // 
            resources.ApplyResources(this.ModulePage, "ModulePage");
            this.ModulePage.Controls.Add(this.ipAddress);
            this.ModulePage.Controls.Add(this.label15);
            this.ModulePage.Controls.Add(this.Connect_Combo);
            this.ModulePage.Controls.Add(this.comPortName);
            this.ModulePage.Controls.Add(this.logWindow);
            this.ModulePage.Controls.Add(this.Language);
            this.ModulePage.Controls.Add(this.label14);
            this.ModulePage.Controls.Add(this.ReportAfterPowerOn);
            this.ModulePage.Controls.Add(this.label6);
            this.ModulePage.Controls.Add(this.ReportDelay);
            this.ModulePage.Controls.Add(this.label13);
            this.ModulePage.Controls.Add(this.label1);
            this.ModulePage.Controls.Add(this.StartDelay);
            this.ModulePage.Controls.Add(this.ImportButton);
            this.ModulePage.Controls.Add(this.label12);
            this.ModulePage.Controls.Add(this.ExportButton);
            this.ModulePage.Name = "ModulePage";
            this.TheTooltip.SetToolTip(this.ModulePage, resources.GetString("ModulePage.ToolTip"));
            this.ModulePage.UseVisualStyleBackColor = true;
            // 
            // ipAddress
            // 
            this.ipAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "IPAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ipAddress, "ipAddress");
            this.ipAddress.ForeColor = System.Drawing.Color.Black;
            this.ipAddress.Name = "ipAddress";
            this.ipAddress.Tag = "UpdateNotDirty";
            this.TheTooltip.SetToolTip(this.ipAddress, resources.GetString("ipAddress.ToolTip"));
            this.ipAddress.TextChanged += new System.EventHandler(this.ipAddress_TextChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.TheTooltip.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            // 
            // Connect_Combo
            // 
            resources.ApplyResources(this.Connect_Combo, "Connect_Combo");
            this.Connect_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Connect_Combo.FormattingEnabled = true;
            this.Connect_Combo.Items.AddRange(new object[] {
            resources.GetString("Connect_Combo.Items"),
            resources.GetString("Connect_Combo.Items1"),
            resources.GetString("Connect_Combo.Items2")});
            this.Connect_Combo.Name = "Connect_Combo";
            this.Connect_Combo.Tag = "NotDirty";
            this.TheTooltip.SetToolTip(this.Connect_Combo, resources.GetString("Connect_Combo.ToolTip"));
            this.Connect_Combo.SelectionChangeCommitted += new System.EventHandler(this.Connect_Combo_SelectionChangeCommitted);
            // 
            // comPortName
            // 
            this.comPortName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "COMPortName", true));
            resources.ApplyResources(this.comPortName, "comPortName");
            this.comPortName.ForeColor = System.Drawing.Color.Black;
            this.comPortName.Name = "comPortName";
            this.TheTooltip.SetToolTip(this.comPortName, resources.GetString("comPortName.ToolTip"));
            // 
            // DetectionPage
            // 
            resources.ApplyResources(this.DetectionPage, "DetectionPage");
            this.DetectionPage.Controls.Add(this.LogDetection);
            this.DetectionPage.Controls.Add(this.label7);
            this.DetectionPage.Controls.Add(this.MuxTime);
            this.DetectionPage.Controls.Add(this.label8);
            this.DetectionPage.Controls.Add(this.UseChannel2);
            this.DetectionPage.Controls.Add(this.label2);
            this.DetectionPage.Controls.Add(this.label5);
            this.DetectionPage.Controls.Add(this.DetectCount);
            this.DetectionPage.Controls.Add(this.PolarityDelay);
            this.DetectionPage.Controls.Add(this.label3);
            this.DetectionPage.Controls.Add(this.label4);
            this.DetectionPage.Controls.Add(this.PolarityCount);
            this.DetectionPage.Name = "DetectionPage";
            this.TheTooltip.SetToolTip(this.DetectionPage, resources.GetString("DetectionPage.ToolTip"));
            this.DetectionPage.UseVisualStyleBackColor = true;
            // 
            // LogDetection
            // 
            this.LogDetection.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.RailComBindingSource, "LogDetection", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.LogDetection, "LogDetection");
            this.LogDetection.Name = "LogDetection";
            this.LogDetection.Tag = "Update";
            this.TheTooltip.SetToolTip(this.LogDetection, resources.GetString("LogDetection.ToolTip"));
            this.LogDetection.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.TheTooltip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // MuxTime
            // 
            this.MuxTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.RailComBindingSource, "MuxTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.MuxTime, "MuxTime");
            this.MuxTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.MuxTime.Name = "MuxTime";
            this.MuxTime.Tag = "Update";
            this.TheTooltip.SetToolTip(this.MuxTime, resources.GetString("MuxTime.ToolTip"));
            this.MuxTime.Value = new decimal(new int[] {
            33,
            0,
            0,
            0});
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.TheTooltip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // ReportingPage
            // 
            resources.ApplyResources(this.ReportingPage, "ReportingPage");
            this.ReportingPage.Controls.Add(this.DeltaQoS);
            this.ReportingPage.Controls.Add(this.label18);
            this.ReportingPage.Controls.Add(this.DeltaSpeedLabel);
            this.ReportingPage.Controls.Add(this.DeltaSpeed);
            this.ReportingPage.Controls.Add(this.label19);
            this.ReportingPage.Controls.Add(this.label20);
            this.ReportingPage.Controls.Add(this.DeltaQoSLabel);
            this.ReportingPage.Controls.Add(this.SuppressQoSLabel);
            this.ReportingPage.Controls.Add(this.SuppressQoS);
            this.ReportingPage.Controls.Add(this.ReportContainer);
            this.ReportingPage.Controls.Add(this.ReportQoS);
            this.ReportingPage.Controls.Add(this.ReportSpeed);
            this.ReportingPage.Controls.Add(this.Report7D);
            this.ReportingPage.Controls.Add(this.ReportRX8);
            this.ReportingPage.Name = "ReportingPage";
            this.TheTooltip.SetToolTip(this.ReportingPage, resources.GetString("ReportingPage.ToolTip"));
            this.ReportingPage.UseVisualStyleBackColor = true;
            // 
            // DeltaQoS
            // 
            this.DeltaQoS.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.RailComBindingSource, "QoSDelta", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.DeltaQoS, "DeltaQoS");
            this.DeltaQoS.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.DeltaQoS.Name = "DeltaQoS";
            this.DeltaQoS.Tag = "Update";
            this.TheTooltip.SetToolTip(this.DeltaQoS, resources.GetString("DeltaQoS.ToolTip"));
            this.DeltaQoS.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.TheTooltip.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
            // 
            // DeltaSpeedLabel
            // 
            resources.ApplyResources(this.DeltaSpeedLabel, "DeltaSpeedLabel");
            this.DeltaSpeedLabel.Name = "DeltaSpeedLabel";
            this.TheTooltip.SetToolTip(this.DeltaSpeedLabel, resources.GetString("DeltaSpeedLabel.ToolTip"));
            // 
            // DeltaSpeed
            // 
            this.DeltaSpeed.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.RailComBindingSource, "SpeedDelta", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.DeltaSpeed, "DeltaSpeed");
            this.DeltaSpeed.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.DeltaSpeed.Name = "DeltaSpeed";
            this.DeltaSpeed.Tag = "Update";
            this.TheTooltip.SetToolTip(this.DeltaSpeed, resources.GetString("DeltaSpeed.ToolTip"));
            this.DeltaSpeed.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.TheTooltip.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            this.TheTooltip.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
            // 
            // DeltaQoSLabel
            // 
            resources.ApplyResources(this.DeltaQoSLabel, "DeltaQoSLabel");
            this.DeltaQoSLabel.Name = "DeltaQoSLabel";
            this.TheTooltip.SetToolTip(this.DeltaQoSLabel, resources.GetString("DeltaQoSLabel.ToolTip"));
            // 
            // SuppressQoSLabel
            // 
            resources.ApplyResources(this.SuppressQoSLabel, "SuppressQoSLabel");
            this.SuppressQoSLabel.Name = "SuppressQoSLabel";
            this.TheTooltip.SetToolTip(this.SuppressQoSLabel, resources.GetString("SuppressQoSLabel.ToolTip"));
            // 
            // SuppressQoS
            // 
            this.SuppressQoS.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.RailComBindingSource, "QoSSuppress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.SuppressQoS, "SuppressQoS");
            this.SuppressQoS.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.SuppressQoS.Name = "SuppressQoS";
            this.SuppressQoS.Tag = "Update";
            this.TheTooltip.SetToolTip(this.SuppressQoS, resources.GetString("SuppressQoS.ToolTip"));
            this.SuppressQoS.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // ReportContainer
            // 
            this.ReportContainer.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.RailComBindingSource, "ReportContainer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ReportContainer, "ReportContainer");
            this.ReportContainer.Name = "ReportContainer";
            this.ReportContainer.Tag = "Update";
            this.TheTooltip.SetToolTip(this.ReportContainer, resources.GetString("ReportContainer.ToolTip"));
            this.ReportContainer.UseVisualStyleBackColor = true;
            // 
            // ReportQoS
            // 
            this.ReportQoS.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.RailComBindingSource, "ReportQoS", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ReportQoS, "ReportQoS");
            this.ReportQoS.Name = "ReportQoS";
            this.ReportQoS.Tag = "Update";
            this.TheTooltip.SetToolTip(this.ReportQoS, resources.GetString("ReportQoS.ToolTip"));
            this.ReportQoS.UseVisualStyleBackColor = true;
            this.ReportQoS.CheckedChanged += new System.EventHandler(this.ReportQoS_CheckedChanged);
            // 
            // ReportSpeed
            // 
            this.ReportSpeed.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.RailComBindingSource, "ReportSpeed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ReportSpeed, "ReportSpeed");
            this.ReportSpeed.Name = "ReportSpeed";
            this.ReportSpeed.Tag = "Update";
            this.TheTooltip.SetToolTip(this.ReportSpeed, resources.GetString("ReportSpeed.ToolTip"));
            this.ReportSpeed.UseVisualStyleBackColor = true;
            this.ReportSpeed.CheckedChanged += new System.EventHandler(this.ReportSpeed_CheckedChanged);
            // 
            // ScriptingPage
            // 
            resources.ApplyResources(this.ScriptingPage, "ScriptingPage");
            this.ScriptingPage.Controls.Add(this.script_Panel1);
            this.ScriptingPage.Name = "ScriptingPage";
            this.TheTooltip.SetToolTip(this.ScriptingPage, resources.GetString("ScriptingPage.ToolTip"));
            this.ScriptingPage.UseVisualStyleBackColor = true;
            // 
            // script_Panel1
            // 
            resources.ApplyResources(this.script_Panel1, "script_Panel1");
            this.script_Panel1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.script_Panel1.Loaded = true;
            this.script_Panel1.Name = "script_Panel1";
            this.TheTooltip.SetToolTip(this.script_Panel1, resources.GetString("script_Panel1.ToolTip"));
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "Module_Props";
            this.TheTooltip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.MainGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).EndInit();
            this.Button_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ReportDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RailComBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetectCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PolarityCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PolarityDelay)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ModulePage.ResumeLayout(false);
            this.ModulePage.PerformLayout();
            this.DetectionPage.ResumeLayout(false);
            this.DetectionPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MuxTime)).EndInit();
            this.ReportingPage.ResumeLayout(false);
            this.ReportingPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeltaQoS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeltaSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SuppressQoS)).EndInit();
            this.ScriptingPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public Logging_Props log;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox Language;
        private System.Windows.Forms.Button ImportButton;
        private System.Windows.Forms.Button ExportButton;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox logWindow;
        private System.Windows.Forms.NumericUpDown StartDelay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown ReportDelay;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox ReportAfterPowerOn;
        private System.Windows.Forms.BindingSource RailComBindingSource;
        private System.Windows.Forms.CheckBox UseChannel2;
        private System.Windows.Forms.CheckBox ReportRX8;
        private System.Windows.Forms.CheckBox Report7D;
        private System.Windows.Forms.NumericUpDown DetectCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown PolarityDelay;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown PolarityCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage ModulePage;
        private System.Windows.Forms.TabPage DetectionPage;
        private System.Windows.Forms.TabPage ReportingPage;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown MuxTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox ReportContainer;
        private System.Windows.Forms.CheckBox ReportQoS;
        private System.Windows.Forms.CheckBox ReportSpeed;
        private System.Windows.Forms.CheckBox LogDetection;
        private System.Windows.Forms.ComboBox ipAddress;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox Connect_Combo;
        private System.Windows.Forms.Label comPortName;
        private System.Windows.Forms.NumericUpDown DeltaQoS;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label DeltaSpeedLabel;
        private System.Windows.Forms.NumericUpDown DeltaSpeed;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label DeltaQoSLabel;
        private System.Windows.Forms.Label SuppressQoSLabel;
        private System.Windows.Forms.NumericUpDown SuppressQoS;
        private System.Windows.Forms.TabPage ScriptingPage;
        private Script_Panel script_Panel1;
        private System.Windows.Forms.BindingSource TurntableBindingSource;
    }
}
