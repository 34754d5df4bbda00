namespace TELNOTEC
{
  partial class Ext88N_Props
  {
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.CheckBox S88ScanAtPowerOff;
    private System.Windows.Forms.NumericUpDown S88FirstContact;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.NumericUpDown SixteenModuleCount;
    private System.Windows.Forms.NumericUpDown EightModuleCount;
    private System.Windows.Forms.NumericUpDown S88ContactCount;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.DataGridView s88ContactGrid;
    private System.Windows.Forms.BindingSource S88ContactsBindingSource;
    private System.Windows.Forms.BindingSource ext88BindingSource;
    private System.Windows.Forms.CheckBox S88ReportAfterPowerOn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn bit0DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn bit1DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn bit2DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn bit3DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn bit4DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn bit5DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn bit6DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn bit7DataGridViewTextBoxColumn;
    private System.Windows.Forms.Label rsBus_label;
    private System.Windows.Forms.Label fbBus_label;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.NumericUpDown S88ControlCount;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.BindingSource ext88ModulesBindingSource;
    private System.Windows.Forms.DataGridView ModuleConfigGrid;
    private System.Windows.Forms.BindingSource ext88ModulesBindingSource1;
    private System.Windows.Forms.NumericUpDown S88ReportDelay;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.DataGridViewComboBoxColumn moduleTypeDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn moduleBaseDataGridViewTextBoxColumn;
    private DataGridViewDataGridViewColumn Channels;

    /// <summary>
    ///   Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///   Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///   Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ext88N_Props));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.label13 = new System.Windows.Forms.Label();
      this.S88ReportDelay = new System.Windows.Forms.NumericUpDown();
      this.ext88BindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.label6 = new System.Windows.Forms.Label();
      this.S88ReportAfterPowerOn = new System.Windows.Forms.CheckBox();
      this.label5 = new System.Windows.Forms.Label();
      this.S88ScanAtPowerOff = new System.Windows.Forms.CheckBox();
      this.S88FirstContact = new System.Windows.Forms.NumericUpDown();
      this.label4 = new System.Windows.Forms.Label();
      this.SixteenModuleCount = new System.Windows.Forms.NumericUpDown();
      this.EightModuleCount = new System.Windows.Forms.NumericUpDown();
      this.S88ContactCount = new System.Windows.Forms.NumericUpDown();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.rsBus_label = new System.Windows.Forms.Label();
      this.fbBus_label = new System.Windows.Forms.Label();
      this.s88ContactGrid = new System.Windows.Forms.DataGridView();
      this.bit0DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.bit1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.bit2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.bit3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.bit4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.bit5DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.bit6DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.bit7DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.S88ContactsBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.ModuleConfigGrid = new System.Windows.Forms.DataGridView();
      this.moduleTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.moduleBaseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Channels = new DataGridViewDataGridViewColumn();
      this.ext88ModulesBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.ext88ModulesBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this.S88ControlCount = new System.Windows.Forms.NumericUpDown();
      this.label7 = new System.Windows.Forms.Label();
      this.MainGroup.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).BeginInit();
      this.Button_Panel.SuspendLayout();
      this.tabControl.SuspendLayout();
      this.tabPage1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.S88ReportDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ext88BindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.S88FirstContact)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.SixteenModuleCount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.EightModuleCount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.S88ContactCount)).BeginInit();
      this.tabPage2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.s88ContactGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.S88ContactsBindingSource)).BeginInit();
      this.tabPage3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ModuleConfigGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ext88ModulesBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ext88ModulesBindingSource1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.S88ControlCount)).BeginInit();
      this.SuspendLayout();
      // 
      // MainGroup
      // 
      this.MainGroup.Controls.Add(this.tabControl);
      resources.ApplyResources(this.MainGroup, "MainGroup");
      this.MainGroup.Controls.SetChildIndex(this.tabControl, 0);
      this.MainGroup.Controls.SetChildIndex(this.comingSoon, 0);
      // 
      // Property_Image
      // 
      resources.ApplyResources(this.Property_Image, "Property_Image");
      // 
      // Button_Panel
      // 
      resources.ApplyResources(this.Button_Panel, "Button_Panel");
      // 
      // Apply_Button
      // 
      this.Apply_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.Apply_Button.FlatAppearance.BorderSize = 0;
      this.Apply_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
      this.Apply_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
      resources.ApplyResources(this.Apply_Button, "Apply_Button");
      // 
      // Cancel_Button
      // 
      this.Cancel_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.Cancel_Button.FlatAppearance.BorderSize = 0;
      this.Cancel_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
      this.Cancel_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
      resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
      // 
      // tabControl
      // 
      this.tabControl.Controls.Add(this.tabPage1);
      this.tabControl.Controls.Add(this.tabPage2);
      this.tabControl.Controls.Add(this.tabPage3);
      resources.ApplyResources(this.tabControl, "tabControl");
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.label13);
      this.tabPage1.Controls.Add(this.S88ReportDelay);
      this.tabPage1.Controls.Add(this.label6);
      this.tabPage1.Controls.Add(this.S88ReportAfterPowerOn);
      this.tabPage1.Controls.Add(this.label5);
      this.tabPage1.Controls.Add(this.S88ScanAtPowerOff);
      this.tabPage1.Controls.Add(this.S88FirstContact);
      this.tabPage1.Controls.Add(this.label4);
      this.tabPage1.Controls.Add(this.SixteenModuleCount);
      this.tabPage1.Controls.Add(this.EightModuleCount);
      this.tabPage1.Controls.Add(this.S88ContactCount);
      this.tabPage1.Controls.Add(this.label3);
      this.tabPage1.Controls.Add(this.label2);
      this.tabPage1.Controls.Add(this.label1);
      resources.ApplyResources(this.tabPage1, "tabPage1");
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // label13
      // 
      resources.ApplyResources(this.label13, "label13");
      this.label13.Name = "label13";
      // 
      // S88ReportDelay
      // 
      this.S88ReportDelay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ext88BindingSource, "S88ReportDelay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.S88ReportDelay.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      resources.ApplyResources(this.S88ReportDelay, "S88ReportDelay");
      this.S88ReportDelay.Maximum = new decimal(new int[] {
            2500,
            0,
            0,
            0});
      this.S88ReportDelay.Name = "S88ReportDelay";
      this.S88ReportDelay.Tag = "Update";
      this.TheTooltip.SetToolTip(this.S88ReportDelay, resources.GetString("S88ReportDelay.ToolTip"));
      this.S88ReportDelay.Value = new decimal(new int[] {
            700,
            0,
            0,
            0});
      // 
      // ext88BindingSource
      // 
      this.ext88BindingSource.DataSource = typeof(ext88);
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // S88ReportAfterPowerOn
      // 
      resources.ApplyResources(this.S88ReportAfterPowerOn, "S88ReportAfterPowerOn");
      this.S88ReportAfterPowerOn.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.ext88BindingSource, "S88ReportAfterPowerOn", true));
      this.S88ReportAfterPowerOn.Name = "S88ReportAfterPowerOn";
      this.S88ReportAfterPowerOn.Tag = "Update";
      this.S88ReportAfterPowerOn.UseVisualStyleBackColor = true;
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.ForeColor = System.Drawing.Color.Black;
      this.label5.Name = "label5";
      // 
      // S88ScanAtPowerOff
      // 
      resources.ApplyResources(this.S88ScanAtPowerOff, "S88ScanAtPowerOff");
      this.S88ScanAtPowerOff.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.ext88BindingSource, "S88ScanAtPowerOff", true));
      this.S88ScanAtPowerOff.Name = "S88ScanAtPowerOff";
      this.S88ScanAtPowerOff.Tag = "Update";
      this.S88ScanAtPowerOff.UseVisualStyleBackColor = true;
      // 
      // S88FirstContact
      // 
      this.S88FirstContact.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ext88BindingSource, "S88FirstContact", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      resources.ApplyResources(this.S88FirstContact, "S88FirstContact");
      this.S88FirstContact.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
      this.S88FirstContact.Name = "S88FirstContact";
      this.S88FirstContact.Tag = "Update";
      this.TheTooltip.SetToolTip(this.S88FirstContact, resources.GetString("S88FirstContact.ToolTip"));
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // SixteenModuleCount
      // 
      resources.ApplyResources(this.SixteenModuleCount, "SixteenModuleCount");
      this.SixteenModuleCount.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
      this.SixteenModuleCount.Name = "SixteenModuleCount";
      this.SixteenModuleCount.Tag = "";
      this.TheTooltip.SetToolTip(this.SixteenModuleCount, resources.GetString("SixteenModuleCount.ToolTip"));
      this.SixteenModuleCount.ValueChanged += new System.EventHandler(this.SixteenModuleCount_ValueChanged);
      // 
      // EightModuleCount
      // 
      resources.ApplyResources(this.EightModuleCount, "EightModuleCount");
      this.EightModuleCount.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
      this.EightModuleCount.Name = "EightModuleCount";
      this.EightModuleCount.Tag = "";
      this.TheTooltip.SetToolTip(this.EightModuleCount, resources.GetString("EightModuleCount.ToolTip"));
      this.EightModuleCount.ValueChanged += new System.EventHandler(this.EightModuleCount_ValueChanged);
      // 
      // S88ContactCount
      // 
      this.S88ContactCount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ext88BindingSource, "S88ContactCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      resources.ApplyResources(this.S88ContactCount, "S88ContactCount");
      this.S88ContactCount.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
      this.S88ContactCount.Name = "S88ContactCount";
      this.S88ContactCount.Tag = "Update";
      this.TheTooltip.SetToolTip(this.S88ContactCount, resources.GetString("S88ContactCount.ToolTip"));
      this.S88ContactCount.ValueChanged += new System.EventHandler(this.S88ContactCount_ValueChanged);
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.rsBus_label);
      this.tabPage2.Controls.Add(this.fbBus_label);
      this.tabPage2.Controls.Add(this.s88ContactGrid);
      resources.ApplyResources(this.tabPage2, "tabPage2");
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // rsBus_label
      // 
      resources.ApplyResources(this.rsBus_label, "rsBus_label");
      this.rsBus_label.BackColor = System.Drawing.Color.Plum;
      this.rsBus_label.ForeColor = System.Drawing.Color.Black;
      this.rsBus_label.Name = "rsBus_label";
      // 
      // fbBus_label
      // 
      resources.ApplyResources(this.fbBus_label, "fbBus_label");
      this.fbBus_label.BackColor = System.Drawing.Color.Khaki;
      this.fbBus_label.ForeColor = System.Drawing.Color.Black;
      this.fbBus_label.Name = "fbBus_label";
      // 
      // s88ContactGrid
      // 
      this.s88ContactGrid.AllowUserToAddRows = false;
      this.s88ContactGrid.AllowUserToDeleteRows = false;
      this.s88ContactGrid.AllowUserToResizeRows = false;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.PowderBlue;
      this.s88ContactGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.s88ContactGrid.AutoGenerateColumns = false;
      this.s88ContactGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.s88ContactGrid.BackgroundColor = System.Drawing.Color.White;
      this.s88ContactGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.s88ContactGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.s88ContactGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.s88ContactGrid.ColumnHeadersVisible = false;
      this.s88ContactGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bit0DataGridViewTextBoxColumn,
            this.bit1DataGridViewTextBoxColumn,
            this.bit2DataGridViewTextBoxColumn,
            this.bit3DataGridViewTextBoxColumn,
            this.bit4DataGridViewTextBoxColumn,
            this.bit5DataGridViewTextBoxColumn,
            this.bit6DataGridViewTextBoxColumn,
            this.bit7DataGridViewTextBoxColumn});
      this.s88ContactGrid.DataSource = this.S88ContactsBindingSource;
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      dataGridViewCellStyle3.ForeColor = System.Drawing.Color.RoyalBlue;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.s88ContactGrid.DefaultCellStyle = dataGridViewCellStyle3;
      this.s88ContactGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
      this.s88ContactGrid.GridColor = System.Drawing.Color.RoyalBlue;
      resources.ApplyResources(this.s88ContactGrid, "s88ContactGrid");
      this.s88ContactGrid.MultiSelect = false;
      this.s88ContactGrid.Name = "s88ContactGrid";
      this.s88ContactGrid.ReadOnly = true;
      this.s88ContactGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle4.Format = "N0";
      dataGridViewCellStyle4.NullValue = null;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.s88ContactGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
      this.s88ContactGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.s88ContactGrid.RowTemplate.Height = 24;
      this.s88ContactGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.s88ContactGrid.ShowEditingIcon = false;
      this.s88ContactGrid.ShowRowErrors = false;
      this.s88ContactGrid.VisibleChanged += new System.EventHandler(this.s88ContactGrid_VisibleChanged);
      // 
      // bit0DataGridViewTextBoxColumn
      // 
      this.bit0DataGridViewTextBoxColumn.DataPropertyName = "Bit0";
      resources.ApplyResources(this.bit0DataGridViewTextBoxColumn, "bit0DataGridViewTextBoxColumn");
      this.bit0DataGridViewTextBoxColumn.Name = "bit0DataGridViewTextBoxColumn";
      this.bit0DataGridViewTextBoxColumn.ReadOnly = true;
      this.bit0DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.bit0DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.bit0DataGridViewTextBoxColumn.ThreeState = true;
      // 
      // bit1DataGridViewTextBoxColumn
      // 
      this.bit1DataGridViewTextBoxColumn.DataPropertyName = "Bit1";
      resources.ApplyResources(this.bit1DataGridViewTextBoxColumn, "bit1DataGridViewTextBoxColumn");
      this.bit1DataGridViewTextBoxColumn.Name = "bit1DataGridViewTextBoxColumn";
      this.bit1DataGridViewTextBoxColumn.ReadOnly = true;
      this.bit1DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.bit1DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.bit1DataGridViewTextBoxColumn.ThreeState = true;
      // 
      // bit2DataGridViewTextBoxColumn
      // 
      this.bit2DataGridViewTextBoxColumn.DataPropertyName = "Bit2";
      resources.ApplyResources(this.bit2DataGridViewTextBoxColumn, "bit2DataGridViewTextBoxColumn");
      this.bit2DataGridViewTextBoxColumn.Name = "bit2DataGridViewTextBoxColumn";
      this.bit2DataGridViewTextBoxColumn.ReadOnly = true;
      this.bit2DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.bit2DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.bit2DataGridViewTextBoxColumn.ThreeState = true;
      // 
      // bit3DataGridViewTextBoxColumn
      // 
      this.bit3DataGridViewTextBoxColumn.DataPropertyName = "Bit3";
      resources.ApplyResources(this.bit3DataGridViewTextBoxColumn, "bit3DataGridViewTextBoxColumn");
      this.bit3DataGridViewTextBoxColumn.Name = "bit3DataGridViewTextBoxColumn";
      this.bit3DataGridViewTextBoxColumn.ReadOnly = true;
      this.bit3DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.bit3DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.bit3DataGridViewTextBoxColumn.ThreeState = true;
      // 
      // bit4DataGridViewTextBoxColumn
      // 
      this.bit4DataGridViewTextBoxColumn.DataPropertyName = "Bit4";
      resources.ApplyResources(this.bit4DataGridViewTextBoxColumn, "bit4DataGridViewTextBoxColumn");
      this.bit4DataGridViewTextBoxColumn.Name = "bit4DataGridViewTextBoxColumn";
      this.bit4DataGridViewTextBoxColumn.ReadOnly = true;
      this.bit4DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.bit4DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.bit4DataGridViewTextBoxColumn.ThreeState = true;
      // 
      // bit5DataGridViewTextBoxColumn
      // 
      this.bit5DataGridViewTextBoxColumn.DataPropertyName = "Bit5";
      resources.ApplyResources(this.bit5DataGridViewTextBoxColumn, "bit5DataGridViewTextBoxColumn");
      this.bit5DataGridViewTextBoxColumn.Name = "bit5DataGridViewTextBoxColumn";
      this.bit5DataGridViewTextBoxColumn.ReadOnly = true;
      this.bit5DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.bit5DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.bit5DataGridViewTextBoxColumn.ThreeState = true;
      // 
      // bit6DataGridViewTextBoxColumn
      // 
      this.bit6DataGridViewTextBoxColumn.DataPropertyName = "Bit6";
      resources.ApplyResources(this.bit6DataGridViewTextBoxColumn, "bit6DataGridViewTextBoxColumn");
      this.bit6DataGridViewTextBoxColumn.Name = "bit6DataGridViewTextBoxColumn";
      this.bit6DataGridViewTextBoxColumn.ReadOnly = true;
      this.bit6DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.bit6DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.bit6DataGridViewTextBoxColumn.ThreeState = true;
      // 
      // bit7DataGridViewTextBoxColumn
      // 
      this.bit7DataGridViewTextBoxColumn.DataPropertyName = "Bit7";
      resources.ApplyResources(this.bit7DataGridViewTextBoxColumn, "bit7DataGridViewTextBoxColumn");
      this.bit7DataGridViewTextBoxColumn.Name = "bit7DataGridViewTextBoxColumn";
      this.bit7DataGridViewTextBoxColumn.ReadOnly = true;
      this.bit7DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.bit7DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.bit7DataGridViewTextBoxColumn.ThreeState = true;
      // 
      // S88ContactsBindingSource
      // 
      this.S88ContactsBindingSource.DataMember = "S88Contacts";
      this.S88ContactsBindingSource.DataSource = this.ext88BindingSource;
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.ModuleConfigGrid);
      this.tabPage3.Controls.Add(this.S88ControlCount);
      this.tabPage3.Controls.Add(this.label7);
      resources.ApplyResources(this.tabPage3, "tabPage3");
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // ModuleConfigGrid
      // 
      this.ModuleConfigGrid.AllowUserToAddRows = false;
      this.ModuleConfigGrid.AllowUserToResizeColumns = false;
      this.ModuleConfigGrid.AllowUserToResizeRows = false;
      this.ModuleConfigGrid.AutoGenerateColumns = false;
      this.ModuleConfigGrid.BackgroundColor = System.Drawing.Color.White;
      this.ModuleConfigGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.ModuleConfigGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.moduleTypeDataGridViewTextBoxColumn,
            this.moduleBaseDataGridViewTextBoxColumn,
            this.Channels});
      this.ModuleConfigGrid.DataSource = this.ext88ModulesBindingSource;
      this.ModuleConfigGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.ModuleConfigGrid.GridColor = System.Drawing.Color.RoyalBlue;
      resources.ApplyResources(this.ModuleConfigGrid, "ModuleConfigGrid");
      this.ModuleConfigGrid.MultiSelect = false;
      this.ModuleConfigGrid.Name = "ModuleConfigGrid";
      this.ModuleConfigGrid.RowHeadersVisible = false;
      this.ModuleConfigGrid.RowTemplate.Height = 24;
      this.ModuleConfigGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.ModuleConfigGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.ModuleConfigGrid_CellBeginEdit);
      this.ModuleConfigGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ModuleConfigGrid_CellContentClick);
      this.ModuleConfigGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.ModuleConfigGrid_CellEndEdit);
      this.ModuleConfigGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.ModuleConfigGrid_CellValidating);
      this.ModuleConfigGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ModuleConfigGrid_DataError);
      this.ModuleConfigGrid.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.ModuleConfigGrid_DeletedRow);
      this.ModuleConfigGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModuleConfigGrid_KeyDown);
      // 
      // moduleTypeDataGridViewTextBoxColumn
      // 
      this.moduleTypeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.moduleTypeDataGridViewTextBoxColumn.DataPropertyName = "moduleType";
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
      this.moduleTypeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
      this.moduleTypeDataGridViewTextBoxColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
      this.moduleTypeDataGridViewTextBoxColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      resources.ApplyResources(this.moduleTypeDataGridViewTextBoxColumn, "moduleTypeDataGridViewTextBoxColumn");
      this.moduleTypeDataGridViewTextBoxColumn.Name = "moduleTypeDataGridViewTextBoxColumn";
      this.moduleTypeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.moduleTypeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      // 
      // moduleBaseDataGridViewTextBoxColumn
      // 
      this.moduleBaseDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.moduleBaseDataGridViewTextBoxColumn.DataPropertyName = "moduleBase";
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
      this.moduleBaseDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
      resources.ApplyResources(this.moduleBaseDataGridViewTextBoxColumn, "moduleBaseDataGridViewTextBoxColumn");
      this.moduleBaseDataGridViewTextBoxColumn.MaxInputLength = 4;
      this.moduleBaseDataGridViewTextBoxColumn.Name = "moduleBaseDataGridViewTextBoxColumn";
      // 
      // Channels
      // 
      this.Channels.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
      this.Channels.DefaultCellStyle = dataGridViewCellStyle7;
      resources.ApplyResources(this.Channels, "Channels");
      this.Channels.Name = "Channels";
      this.Channels.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.Channels.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      // 
      // ext88ModulesBindingSource
      // 
      this.ext88ModulesBindingSource.DataSource = this.ext88ModulesBindingSource1;
      // 
      // ext88ModulesBindingSource1
      // 
      this.ext88ModulesBindingSource1.DataMember = "ext88Modules";
      this.ext88ModulesBindingSource1.DataSource = this.ext88BindingSource;
      // 
      // S88ControlCount
      // 
      this.S88ControlCount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ext88BindingSource, "ext88ControlModules", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      resources.ApplyResources(this.S88ControlCount, "S88ControlCount");
      this.S88ControlCount.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
      this.S88ControlCount.Name = "S88ControlCount";
      this.S88ControlCount.Tag = "Update";
      this.TheTooltip.SetToolTip(this.S88ControlCount, resources.GetString("S88ControlCount.ToolTip"));
      this.S88ControlCount.ValueChanged += new System.EventHandler(this.S88ControlCount_ValueChanged);
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // Ext88N_Props
      // 
      resources.ApplyResources(this, "$this");
      this.Name = "Ext88N_Props";
      this.MainGroup.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).EndInit();
      this.Button_Panel.ResumeLayout(false);
      this.tabControl.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.S88ReportDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ext88BindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.S88FirstContact)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.SixteenModuleCount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.EightModuleCount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.S88ContactCount)).EndInit();
      this.tabPage2.ResumeLayout(false);
      this.tabPage2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.s88ContactGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.S88ContactsBindingSource)).EndInit();
      this.tabPage3.ResumeLayout(false);
      this.tabPage3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ModuleConfigGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ext88ModulesBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ext88ModulesBindingSource1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.S88ControlCount)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
