/*
 * Builds and drives a property window for the LocoNet settings held in the shared
 * CommandStation.Instance.lnet object. Settings controls are data-bound to that object, and
 * SaveToTELNOTEC turns their values into one text command written to the COM port. A read-only
 * grid shows feedback contacts eight per row; it is updated from CommandStation feedback events
 * and recoloured when the contact ranges of other buses change. LNCV read/write handlers send
 * commands, start a 2-second timer, and wait for an LNCVStatus event or a timeout. The constructor
 * subscribes to CommandStation and bus events, and Dispose must undo exactly those subscriptions.
 */
namespace TELNOTEC {
	using System;
	using System.Windows.Forms;
	using System.Drawing;

	public class LNET_Props : TELNOTEC.PropertyForm {
		/// <summary>
		/// Set at the end of the constructor to the same instance as CommandStation.Instance.lnet;
		/// the LNCV handlers use this field, while other methods read CommandStation.Instance.lnet
		/// directly.
		/// </summary>
		private LNET lnet;
		/// <summary>
		/// bitsChanging and valueChanging stop the checkboxes and CV_Value from updating each other
		/// in an endless loop: each handler raises its flag before writing to the other side, and
		/// the other handler skips its rewrite while that flag is set.
		/// </summary>
		private bool bitsChanging = false;
		private bool valueChanging = false;
		private TabPage Settings_Tab;
		private TabPage Feedback_Tab;
		private NumericUpDown CV_Address;
		private Label label2;
		private NumericUpDown CV_Number;
		private Label label3;
		private NumericUpDown CV_Value;
		private CheckBox CV_Bit0;
		private CheckBox CV_Bit1;
		private CheckBox CV_Bit2;
		private CheckBox CV_Bit3;
		private CheckBox CV_Bit4;
		private CheckBox CV_Bit5;
		private CheckBox CV_Bit6;
		private CheckBox CV_Bit7;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label label11;
		private Button Address_Write_Button;
		private DataGridView FeedbackContactGrid;
		private DataGridViewCheckBoxColumn bit0DataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn bit1DataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn bit2DataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn bit3DataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn bit4DataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn bit5DataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn bit6DataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn bit7DataGridViewTextBoxColumn;
		private Button CV_Write_Button;
		protected TabControl LocoNet_Tabs;
		private Label label12;
		private ProgressBar Prog_Progress;
		private Label Prog_Status;
		private TabPage Programming_Tab;
		private ComboBox ProductNumber;
		private Label s88Label;
		private Label rsLabel;
		private Label fbLabel;
		private Label label19;
		private Label label20;
		private Label label21;
		private Label label22;
		private Label label23;
		private Label label26;
		private Label label27;
		private Label label28;
		private CheckBox CV_BitF;
		private CheckBox CV_BitE;
		private CheckBox CV_BitD;
		private CheckBox CV_BitC;
		private CheckBox CV_BitB;
		private CheckBox CV_BitA;
		private CheckBox CV_Bit9;
		private CheckBox CV_Bit8;
		private System.Windows.Forms.Timer Prog_Timer;
		protected BindingSource LNETContactsBindingSource;
		protected BindingSource LNETBindingSource;
		private Label label29;
		private Label label14;
		protected NumericUpDown FastClockRate;
		protected NumericUpDown PurgeTime;
		protected Label purgeLabel;
		protected Label fastClockLabel;
		protected GroupBox groupBox1;
		protected Label label1;
		protected GroupBox Generic_LNCV;
		protected Button CV_Read_Button;
		protected CheckBox FREDTiming;
		protected NumericUpDown BaudrateTuning;
		protected Label label30;
		protected NumericUpDown ComparatorTuning;
		protected Label label31;
		protected Label mLabel;
		protected Label label32;
		protected Button Address_Read_Button;
		protected Label rcSLabel;
		protected ComboBox senseReport;
		protected ComboBox railcomReport;
		protected Label rcRLabel;
		protected Label rcOLabel;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			// CommandStation and its buses outlive the window, so they must no longer call it.
			if (disposing) {
				CommandStation.Instance.FeedbackChanged -= new CommandStation.FeedbackEventHandler(Instance_FeedbackChanged);
				CommandStation.Instance.LNCVStatus -= new CommandStation.LNCVStatusHandler(Instance_LNCVStatus);
				CommandStation.Instance.ext88.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(Bus_PropertyChanged);
				CommandStation.Instance.xnet.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(Bus_PropertyChanged);
				CommandStation.Instance.rsbus.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(Bus_PropertyChanged);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds three tabs and binds controls to LNETBindingSource, whose DataSource is only the
		/// LNET type until the constructor adds the live instance. Set ranges: CV number and value
		/// 0–65535, address 1–65535, comparator 1.10–2.30 in steps of 0.05, baud tuning −1000 to
		/// 1000 in steps of 10, fast clock 0–120, purge 0–240. The grid's eight three-state
		/// checkbox columns bind to Bit0..Bit7 of each LN_Contacts item.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LNET_Props));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.LocoNet_Tabs = new System.Windows.Forms.TabControl();
			this.Programming_Tab = new System.Windows.Forms.TabPage();
			this.Prog_Status = new System.Windows.Forms.Label();
			this.LNETBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.Prog_Progress = new System.Windows.Forms.ProgressBar();
			this.CV_Write_Button = new System.Windows.Forms.Button();
			this.Address_Write_Button = new System.Windows.Forms.Button();
			this.Address_Read_Button = new System.Windows.Forms.Button();
			this.CV_Read_Button = new System.Windows.Forms.Button();
			this.Generic_LNCV = new System.Windows.Forms.GroupBox();
			this.label29 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.CV_BitF = new System.Windows.Forms.CheckBox();
			this.CV_BitE = new System.Windows.Forms.CheckBox();
			this.CV_BitD = new System.Windows.Forms.CheckBox();
			this.CV_BitC = new System.Windows.Forms.CheckBox();
			this.CV_BitB = new System.Windows.Forms.CheckBox();
			this.CV_BitA = new System.Windows.Forms.CheckBox();
			this.CV_Bit9 = new System.Windows.Forms.CheckBox();
			this.CV_Bit8 = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.CV_Bit7 = new System.Windows.Forms.CheckBox();
			this.CV_Bit6 = new System.Windows.Forms.CheckBox();
			this.CV_Bit5 = new System.Windows.Forms.CheckBox();
			this.CV_Bit4 = new System.Windows.Forms.CheckBox();
			this.CV_Bit3 = new System.Windows.Forms.CheckBox();
			this.CV_Bit2 = new System.Windows.Forms.CheckBox();
			this.CV_Bit1 = new System.Windows.Forms.CheckBox();
			this.CV_Bit0 = new System.Windows.Forms.CheckBox();
			this.CV_Value = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.CV_Number = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ProductNumber = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.CV_Address = new System.Windows.Forms.NumericUpDown();
			this.Feedback_Tab = new System.Windows.Forms.TabPage();
			this.rsLabel = new System.Windows.Forms.Label();
			this.fbLabel = new System.Windows.Forms.Label();
			this.s88Label = new System.Windows.Forms.Label();
			this.FeedbackContactGrid = new System.Windows.Forms.DataGridView();
			this.bit0DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.bit1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.bit2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.bit3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.bit4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.bit5DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.bit6DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.bit7DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.LNETContactsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.Settings_Tab = new System.Windows.Forms.TabPage();
			this.rcOLabel = new System.Windows.Forms.Label();
			this.railcomReport = new System.Windows.Forms.ComboBox();
			this.rcRLabel = new System.Windows.Forms.Label();
			this.senseReport = new System.Windows.Forms.ComboBox();
			this.rcSLabel = new System.Windows.Forms.Label();
			this.mLabel = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.ComparatorTuning = new System.Windows.Forms.NumericUpDown();
			this.label31 = new System.Windows.Forms.Label();
			this.BaudrateTuning = new System.Windows.Forms.NumericUpDown();
			this.label30 = new System.Windows.Forms.Label();
			this.FREDTiming = new System.Windows.Forms.CheckBox();
			this.FastClockRate = new System.Windows.Forms.NumericUpDown();
			this.fastClockLabel = new System.Windows.Forms.Label();
			this.PurgeTime = new System.Windows.Forms.NumericUpDown();
			this.purgeLabel = new System.Windows.Forms.Label();
			this.Prog_Timer = new System.Windows.Forms.Timer(this.components);
			this.MainGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Property_Image)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).BeginInit();
			this.Button_Panel.SuspendLayout();
			this.LocoNet_Tabs.SuspendLayout();
			this.Programming_Tab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LNETBindingSource)).BeginInit();
			this.Generic_LNCV.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CV_Value)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CV_Number)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CV_Address)).BeginInit();
			this.Feedback_Tab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FeedbackContactGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LNETContactsBindingSource)).BeginInit();
			this.Settings_Tab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ComparatorTuning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BaudrateTuning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FastClockRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PurgeTime)).BeginInit();
			this.SuspendLayout();
			// 
			// MainGroup
			// 
			resources.ApplyResources(this.MainGroup, "MainGroup");
			this.MainGroup.Controls.Add(this.LocoNet_Tabs);
			this.TheTooltip.SetToolTip(this.MainGroup, resources.GetString("MainGroup.ToolTip"));
			this.MainGroup.Controls.SetChildIndex(this.comingSoon, 0);
			this.MainGroup.Controls.SetChildIndex(this.LocoNet_Tabs, 0);
			// 
			// Property_Image
			// 
			resources.ApplyResources(this.Property_Image, "Property_Image");
			this.Property_Image.Image = global::TELNOTEC.TELNOTEC_Properties.Resources.dr4088ln_6;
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
			// LocoNet_Tabs
			// 
			resources.ApplyResources(this.LocoNet_Tabs, "LocoNet_Tabs");
			this.LocoNet_Tabs.Controls.Add(this.Programming_Tab);
			this.LocoNet_Tabs.Controls.Add(this.Feedback_Tab);
			this.LocoNet_Tabs.Controls.Add(this.Settings_Tab);
			this.LocoNet_Tabs.Name = "LocoNet_Tabs";
			this.LocoNet_Tabs.SelectedIndex = 0;
			this.TheTooltip.SetToolTip(this.LocoNet_Tabs, resources.GetString("LocoNet_Tabs.ToolTip"));
			// 
			// Programming_Tab
			// 
			resources.ApplyResources(this.Programming_Tab, "Programming_Tab");
			this.Programming_Tab.Controls.Add(this.Prog_Status);
			this.Programming_Tab.Controls.Add(this.Prog_Progress);
			this.Programming_Tab.Controls.Add(this.CV_Write_Button);
			this.Programming_Tab.Controls.Add(this.Address_Write_Button);
			this.Programming_Tab.Controls.Add(this.Address_Read_Button);
			this.Programming_Tab.Controls.Add(this.CV_Read_Button);
			this.Programming_Tab.Controls.Add(this.Generic_LNCV);
			this.Programming_Tab.Controls.Add(this.label1);
			this.Programming_Tab.Controls.Add(this.groupBox1);
			this.Programming_Tab.Name = "Programming_Tab";
			this.TheTooltip.SetToolTip(this.Programming_Tab, resources.GetString("Programming_Tab.ToolTip"));
			this.Programming_Tab.UseVisualStyleBackColor = true;
			// 
			// Prog_Status
			// 
			resources.ApplyResources(this.Prog_Status, "Prog_Status");
			this.Prog_Status.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.LNETBindingSource, "LNCVStatus", true));
			this.Prog_Status.Name = "Prog_Status";
			this.Prog_Status.Tag = "Update";
			this.TheTooltip.SetToolTip(this.Prog_Status, resources.GetString("Prog_Status.ToolTip"));
			// 
			// LNETBindingSource
			// 
			this.LNETBindingSource.DataSource = typeof(TELNOTEC.LNET);
			// 
			// Prog_Progress
			// 
			resources.ApplyResources(this.Prog_Progress, "Prog_Progress");
			this.Prog_Progress.MarqueeAnimationSpeed = 25;
			this.Prog_Progress.Name = "Prog_Progress";
			this.TheTooltip.SetToolTip(this.Prog_Progress, resources.GetString("Prog_Progress.ToolTip"));
			// 
			// CV_Write_Button
			// 
			resources.ApplyResources(this.CV_Write_Button, "CV_Write_Button");
			this.CV_Write_Button.FlatAppearance.BorderSize = 0;
			this.CV_Write_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
			this.CV_Write_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
			this.CV_Write_Button.Name = "CV_Write_Button";
			this.TheTooltip.SetToolTip(this.CV_Write_Button, resources.GetString("CV_Write_Button.ToolTip"));
			this.CV_Write_Button.UseVisualStyleBackColor = true;
			this.CV_Write_Button.Click += new System.EventHandler(this.CV_Write_Button_Click);
			// 
			// Address_Write_Button
			// 
			resources.ApplyResources(this.Address_Write_Button, "Address_Write_Button");
			this.Address_Write_Button.FlatAppearance.BorderSize = 0;
			this.Address_Write_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
			this.Address_Write_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
			this.Address_Write_Button.Name = "Address_Write_Button";
			this.TheTooltip.SetToolTip(this.Address_Write_Button, resources.GetString("Address_Write_Button.ToolTip"));
			this.Address_Write_Button.UseVisualStyleBackColor = true;
			this.Address_Write_Button.Click += new System.EventHandler(this.Address_Write_Button_Click);
			// 
			// Address_Read_Button
			// 
			resources.ApplyResources(this.Address_Read_Button, "Address_Read_Button");
			this.Address_Read_Button.FlatAppearance.BorderSize = 0;
			this.Address_Read_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
			this.Address_Read_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
			this.Address_Read_Button.Name = "Address_Read_Button";
			this.TheTooltip.SetToolTip(this.Address_Read_Button, resources.GetString("Address_Read_Button.ToolTip"));
			this.Address_Read_Button.UseVisualStyleBackColor = true;
			this.Address_Read_Button.Click += new System.EventHandler(this.Address_Read_Button_Click);
			// 
			// CV_Read_Button
			// 
			resources.ApplyResources(this.CV_Read_Button, "CV_Read_Button");
			this.CV_Read_Button.FlatAppearance.BorderSize = 0;
			this.CV_Read_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
			this.CV_Read_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
			this.CV_Read_Button.Name = "CV_Read_Button";
			this.TheTooltip.SetToolTip(this.CV_Read_Button, resources.GetString("CV_Read_Button.ToolTip"));
			this.CV_Read_Button.UseVisualStyleBackColor = true;
			this.CV_Read_Button.Click += new System.EventHandler(this.CV_Read_Button_Click);
			// 
			// Generic_LNCV
			// 
			resources.ApplyResources(this.Generic_LNCV, "Generic_LNCV");
			this.Generic_LNCV.Controls.Add(this.label29);
			this.Generic_LNCV.Controls.Add(this.label14);
			this.Generic_LNCV.Controls.Add(this.label19);
			this.Generic_LNCV.Controls.Add(this.label20);
			this.Generic_LNCV.Controls.Add(this.label21);
			this.Generic_LNCV.Controls.Add(this.label22);
			this.Generic_LNCV.Controls.Add(this.label23);
			this.Generic_LNCV.Controls.Add(this.label26);
			this.Generic_LNCV.Controls.Add(this.label27);
			this.Generic_LNCV.Controls.Add(this.label28);
			this.Generic_LNCV.Controls.Add(this.CV_BitF);
			this.Generic_LNCV.Controls.Add(this.CV_BitE);
			this.Generic_LNCV.Controls.Add(this.CV_BitD);
			this.Generic_LNCV.Controls.Add(this.CV_BitC);
			this.Generic_LNCV.Controls.Add(this.CV_BitB);
			this.Generic_LNCV.Controls.Add(this.CV_BitA);
			this.Generic_LNCV.Controls.Add(this.CV_Bit9);
			this.Generic_LNCV.Controls.Add(this.CV_Bit8);
			this.Generic_LNCV.Controls.Add(this.label11);
			this.Generic_LNCV.Controls.Add(this.label10);
			this.Generic_LNCV.Controls.Add(this.label9);
			this.Generic_LNCV.Controls.Add(this.label8);
			this.Generic_LNCV.Controls.Add(this.label7);
			this.Generic_LNCV.Controls.Add(this.label6);
			this.Generic_LNCV.Controls.Add(this.label5);
			this.Generic_LNCV.Controls.Add(this.label4);
			this.Generic_LNCV.Controls.Add(this.CV_Bit7);
			this.Generic_LNCV.Controls.Add(this.CV_Bit6);
			this.Generic_LNCV.Controls.Add(this.CV_Bit5);
			this.Generic_LNCV.Controls.Add(this.CV_Bit4);
			this.Generic_LNCV.Controls.Add(this.CV_Bit3);
			this.Generic_LNCV.Controls.Add(this.CV_Bit2);
			this.Generic_LNCV.Controls.Add(this.CV_Bit1);
			this.Generic_LNCV.Controls.Add(this.CV_Bit0);
			this.Generic_LNCV.Controls.Add(this.CV_Value);
			this.Generic_LNCV.Controls.Add(this.label3);
			this.Generic_LNCV.Controls.Add(this.CV_Number);
			this.Generic_LNCV.Controls.Add(this.label2);
			this.Generic_LNCV.Name = "Generic_LNCV";
			this.Generic_LNCV.TabStop = false;
			this.TheTooltip.SetToolTip(this.Generic_LNCV, resources.GetString("Generic_LNCV.ToolTip"));
			// 
			// label29
			// 
			resources.ApplyResources(this.label29, "label29");
			this.label29.Name = "label29";
			this.TheTooltip.SetToolTip(this.label29, resources.GetString("label29.ToolTip"));
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			this.TheTooltip.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			this.label19.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			this.label20.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
			// 
			// label21
			// 
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			this.label21.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			this.label22.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
			// 
			// label23
			// 
			resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			this.label23.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label23, resources.GetString("label23.ToolTip"));
			// 
			// label26
			// 
			resources.ApplyResources(this.label26, "label26");
			this.label26.Name = "label26";
			this.label26.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label26, resources.GetString("label26.ToolTip"));
			// 
			// label27
			// 
			resources.ApplyResources(this.label27, "label27");
			this.label27.Name = "label27";
			this.label27.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label27, resources.GetString("label27.ToolTip"));
			// 
			// label28
			// 
			resources.ApplyResources(this.label28, "label28");
			this.label28.Name = "label28";
			this.label28.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label28, resources.GetString("label28.ToolTip"));
			// 
			// CV_BitF
			// 
			resources.ApplyResources(this.CV_BitF, "CV_BitF");
			this.CV_BitF.Name = "CV_BitF";
			this.CV_BitF.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_BitF, resources.GetString("CV_BitF.ToolTip"));
			this.CV_BitF.UseVisualStyleBackColor = true;
			this.CV_BitF.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_BitE
			// 
			resources.ApplyResources(this.CV_BitE, "CV_BitE");
			this.CV_BitE.Name = "CV_BitE";
			this.CV_BitE.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_BitE, resources.GetString("CV_BitE.ToolTip"));
			this.CV_BitE.UseVisualStyleBackColor = true;
			this.CV_BitE.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_BitD
			// 
			resources.ApplyResources(this.CV_BitD, "CV_BitD");
			this.CV_BitD.Name = "CV_BitD";
			this.CV_BitD.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_BitD, resources.GetString("CV_BitD.ToolTip"));
			this.CV_BitD.UseVisualStyleBackColor = true;
			this.CV_BitD.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_BitC
			// 
			resources.ApplyResources(this.CV_BitC, "CV_BitC");
			this.CV_BitC.Name = "CV_BitC";
			this.CV_BitC.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_BitC, resources.GetString("CV_BitC.ToolTip"));
			this.CV_BitC.UseVisualStyleBackColor = true;
			this.CV_BitC.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_BitB
			// 
			resources.ApplyResources(this.CV_BitB, "CV_BitB");
			this.CV_BitB.Name = "CV_BitB";
			this.CV_BitB.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_BitB, resources.GetString("CV_BitB.ToolTip"));
			this.CV_BitB.UseVisualStyleBackColor = true;
			this.CV_BitB.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_BitA
			// 
			resources.ApplyResources(this.CV_BitA, "CV_BitA");
			this.CV_BitA.Name = "CV_BitA";
			this.CV_BitA.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_BitA, resources.GetString("CV_BitA.ToolTip"));
			this.CV_BitA.UseVisualStyleBackColor = true;
			this.CV_BitA.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit9
			// 
			resources.ApplyResources(this.CV_Bit9, "CV_Bit9");
			this.CV_Bit9.Name = "CV_Bit9";
			this.CV_Bit9.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_Bit9, resources.GetString("CV_Bit9.ToolTip"));
			this.CV_Bit9.UseVisualStyleBackColor = true;
			this.CV_Bit9.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit8
			// 
			resources.ApplyResources(this.CV_Bit8, "CV_Bit8");
			this.CV_Bit8.Name = "CV_Bit8";
			this.CV_Bit8.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_Bit8, resources.GetString("CV_Bit8.ToolTip"));
			this.CV_Bit8.UseVisualStyleBackColor = true;
			this.CV_Bit8.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			this.label11.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			this.label10.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			this.label9.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			this.label8.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			this.label7.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.label6.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.label5.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.label4.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// CV_Bit7
			// 
			resources.ApplyResources(this.CV_Bit7, "CV_Bit7");
			this.CV_Bit7.Name = "CV_Bit7";
			this.CV_Bit7.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_Bit7, resources.GetString("CV_Bit7.ToolTip"));
			this.CV_Bit7.UseVisualStyleBackColor = true;
			this.CV_Bit7.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit6
			// 
			resources.ApplyResources(this.CV_Bit6, "CV_Bit6");
			this.CV_Bit6.Name = "CV_Bit6";
			this.CV_Bit6.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_Bit6, resources.GetString("CV_Bit6.ToolTip"));
			this.CV_Bit6.UseVisualStyleBackColor = true;
			this.CV_Bit6.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit5
			// 
			resources.ApplyResources(this.CV_Bit5, "CV_Bit5");
			this.CV_Bit5.Name = "CV_Bit5";
			this.CV_Bit5.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_Bit5, resources.GetString("CV_Bit5.ToolTip"));
			this.CV_Bit5.UseVisualStyleBackColor = true;
			this.CV_Bit5.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit4
			// 
			resources.ApplyResources(this.CV_Bit4, "CV_Bit4");
			this.CV_Bit4.Name = "CV_Bit4";
			this.CV_Bit4.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_Bit4, resources.GetString("CV_Bit4.ToolTip"));
			this.CV_Bit4.UseVisualStyleBackColor = true;
			this.CV_Bit4.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit3
			// 
			resources.ApplyResources(this.CV_Bit3, "CV_Bit3");
			this.CV_Bit3.Name = "CV_Bit3";
			this.CV_Bit3.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_Bit3, resources.GetString("CV_Bit3.ToolTip"));
			this.CV_Bit3.UseVisualStyleBackColor = true;
			this.CV_Bit3.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit2
			// 
			resources.ApplyResources(this.CV_Bit2, "CV_Bit2");
			this.CV_Bit2.Name = "CV_Bit2";
			this.CV_Bit2.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_Bit2, resources.GetString("CV_Bit2.ToolTip"));
			this.CV_Bit2.UseVisualStyleBackColor = true;
			this.CV_Bit2.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit1
			// 
			resources.ApplyResources(this.CV_Bit1, "CV_Bit1");
			this.CV_Bit1.Name = "CV_Bit1";
			this.CV_Bit1.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_Bit1, resources.GetString("CV_Bit1.ToolTip"));
			this.CV_Bit1.UseVisualStyleBackColor = true;
			this.CV_Bit1.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit0
			// 
			resources.ApplyResources(this.CV_Bit0, "CV_Bit0");
			this.CV_Bit0.Name = "CV_Bit0";
			this.CV_Bit0.Tag = "NotDirty";
			this.TheTooltip.SetToolTip(this.CV_Bit0, resources.GetString("CV_Bit0.ToolTip"));
			this.CV_Bit0.UseVisualStyleBackColor = true;
			this.CV_Bit0.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Value
			// 
			resources.ApplyResources(this.CV_Value, "CV_Value");
			this.CV_Value.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.LNETBindingSource, "LNCVValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.CV_Value.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.CV_Value.Name = "CV_Value";
			this.CV_Value.Tag = "UpdateNotDirty";
			this.TheTooltip.SetToolTip(this.CV_Value, resources.GetString("CV_Value.ToolTip"));
			this.CV_Value.ValueChanged += new System.EventHandler(this.CV_Value_ValueChanged);
			this.CV_Value.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CV_Value_KeyUp);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.TheTooltip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// CV_Number
			// 
			resources.ApplyResources(this.CV_Number, "CV_Number");
			this.CV_Number.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.LNETBindingSource, "LNCVCV", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.CV_Number.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.CV_Number.Name = "CV_Number";
			this.CV_Number.Tag = "UpdateNotDirty";
			this.TheTooltip.SetToolTip(this.CV_Number, resources.GetString("CV_Number.ToolTip"));
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.TheTooltip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.TheTooltip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.ProductNumber);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.CV_Address);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.TheTooltip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// ProductNumber
			// 
			resources.ApplyResources(this.ProductNumber, "ProductNumber");
			this.ProductNumber.FormattingEnabled = true;
			this.ProductNumber.Items.AddRange(new object[] {
            resources.GetString("ProductNumber.Items"),
            resources.GetString("ProductNumber.Items1"),
            resources.GetString("ProductNumber.Items2"),
            resources.GetString("ProductNumber.Items3")});
			this.ProductNumber.Name = "ProductNumber";
			this.ProductNumber.Tag = "UpdateNotDirty";
			this.TheTooltip.SetToolTip(this.ProductNumber, resources.GetString("ProductNumber.ToolTip"));
			this.ProductNumber.TextChanged += new System.EventHandler(this.ProductNumber_TextChanged);
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			this.TheTooltip.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
			// 
			// CV_Address
			// 
			resources.ApplyResources(this.CV_Address, "CV_Address");
			this.CV_Address.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.LNETBindingSource, "LNCVAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.CV_Address.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.CV_Address.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.CV_Address.Name = "CV_Address";
			this.CV_Address.Tag = "UpdateNotDirty";
			this.TheTooltip.SetToolTip(this.CV_Address, resources.GetString("CV_Address.ToolTip"));
			this.CV_Address.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// Feedback_Tab
			// 
			resources.ApplyResources(this.Feedback_Tab, "Feedback_Tab");
			this.Feedback_Tab.Controls.Add(this.rsLabel);
			this.Feedback_Tab.Controls.Add(this.fbLabel);
			this.Feedback_Tab.Controls.Add(this.s88Label);
			this.Feedback_Tab.Controls.Add(this.FeedbackContactGrid);
			this.Feedback_Tab.Name = "Feedback_Tab";
			this.TheTooltip.SetToolTip(this.Feedback_Tab, resources.GetString("Feedback_Tab.ToolTip"));
			this.Feedback_Tab.UseVisualStyleBackColor = true;
			// 
			// rsLabel
			// 
			resources.ApplyResources(this.rsLabel, "rsLabel");
			this.rsLabel.BackColor = System.Drawing.Color.Plum;
			this.rsLabel.ForeColor = System.Drawing.Color.Black;
			this.rsLabel.Name = "rsLabel";
			this.TheTooltip.SetToolTip(this.rsLabel, resources.GetString("rsLabel.ToolTip"));
			// 
			// fbLabel
			// 
			resources.ApplyResources(this.fbLabel, "fbLabel");
			this.fbLabel.BackColor = System.Drawing.Color.Khaki;
			this.fbLabel.ForeColor = System.Drawing.Color.Black;
			this.fbLabel.Name = "fbLabel";
			this.TheTooltip.SetToolTip(this.fbLabel, resources.GetString("fbLabel.ToolTip"));
			// 
			// s88Label
			// 
			resources.ApplyResources(this.s88Label, "s88Label");
			this.s88Label.BackColor = System.Drawing.Color.LightCoral;
			this.s88Label.ForeColor = System.Drawing.Color.Black;
			this.s88Label.Name = "s88Label";
			this.TheTooltip.SetToolTip(this.s88Label, resources.GetString("s88Label.ToolTip"));
			// 
			// FeedbackContactGrid
			// 
			resources.ApplyResources(this.FeedbackContactGrid, "FeedbackContactGrid");
			this.FeedbackContactGrid.AllowUserToAddRows = false;
			this.FeedbackContactGrid.AllowUserToDeleteRows = false;
			this.FeedbackContactGrid.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.PowderBlue;
			this.FeedbackContactGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.FeedbackContactGrid.AutoGenerateColumns = false;
			this.FeedbackContactGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.FeedbackContactGrid.BackgroundColor = System.Drawing.Color.White;
			this.FeedbackContactGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.FeedbackContactGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.FeedbackContactGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.FeedbackContactGrid.ColumnHeadersVisible = false;
			this.FeedbackContactGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bit0DataGridViewTextBoxColumn,
            this.bit1DataGridViewTextBoxColumn,
            this.bit2DataGridViewTextBoxColumn,
            this.bit3DataGridViewTextBoxColumn,
            this.bit4DataGridViewTextBoxColumn,
            this.bit5DataGridViewTextBoxColumn,
            this.bit6DataGridViewTextBoxColumn,
            this.bit7DataGridViewTextBoxColumn});
			this.FeedbackContactGrid.DataSource = this.LNETContactsBindingSource;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.RoyalBlue;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.FeedbackContactGrid.DefaultCellStyle = dataGridViewCellStyle3;
			this.FeedbackContactGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.FeedbackContactGrid.GridColor = System.Drawing.Color.RoyalBlue;
			this.FeedbackContactGrid.MultiSelect = false;
			this.FeedbackContactGrid.Name = "FeedbackContactGrid";
			this.FeedbackContactGrid.ReadOnly = true;
			this.FeedbackContactGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.Format = "N0";
			dataGridViewCellStyle4.NullValue = null;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.FeedbackContactGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.FeedbackContactGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.FeedbackContactGrid.RowTemplate.Height = 24;
			this.FeedbackContactGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.FeedbackContactGrid.ShowEditingIcon = false;
			this.FeedbackContactGrid.ShowRowErrors = false;
			this.TheTooltip.SetToolTip(this.FeedbackContactGrid, resources.GetString("FeedbackContactGrid.ToolTip"));
			this.FeedbackContactGrid.VisibleChanged += new System.EventHandler(this.FeedbackContactGrid_VisibleChanged);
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
			// LNETContactsBindingSource
			// 
			this.LNETContactsBindingSource.DataMember = "LN_Contacts";
			this.LNETContactsBindingSource.DataSource = this.LNETBindingSource;
			// 
			// Settings_Tab
			// 
			resources.ApplyResources(this.Settings_Tab, "Settings_Tab");
			this.Settings_Tab.Controls.Add(this.rcOLabel);
			this.Settings_Tab.Controls.Add(this.railcomReport);
			this.Settings_Tab.Controls.Add(this.rcRLabel);
			this.Settings_Tab.Controls.Add(this.senseReport);
			this.Settings_Tab.Controls.Add(this.rcSLabel);
			this.Settings_Tab.Controls.Add(this.mLabel);
			this.Settings_Tab.Controls.Add(this.label32);
			this.Settings_Tab.Controls.Add(this.ComparatorTuning);
			this.Settings_Tab.Controls.Add(this.label31);
			this.Settings_Tab.Controls.Add(this.BaudrateTuning);
			this.Settings_Tab.Controls.Add(this.label30);
			this.Settings_Tab.Controls.Add(this.FREDTiming);
			this.Settings_Tab.Controls.Add(this.FastClockRate);
			this.Settings_Tab.Controls.Add(this.fastClockLabel);
			this.Settings_Tab.Controls.Add(this.PurgeTime);
			this.Settings_Tab.Controls.Add(this.purgeLabel);
			this.Settings_Tab.Name = "Settings_Tab";
			this.TheTooltip.SetToolTip(this.Settings_Tab, resources.GetString("Settings_Tab.ToolTip"));
			this.Settings_Tab.UseVisualStyleBackColor = true;
			// 
			// rcOLabel
			// 
			resources.ApplyResources(this.rcOLabel, "rcOLabel");
			this.rcOLabel.BackColor = System.Drawing.SystemColors.Control;
			this.rcOLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.rcOLabel.ForeColor = System.Drawing.Color.Black;
			this.rcOLabel.Name = "rcOLabel";
			this.TheTooltip.SetToolTip(this.rcOLabel, resources.GetString("rcOLabel.ToolTip"));
			// 
			// railcomReport
			// 
			resources.ApplyResources(this.railcomReport, "railcomReport");
			this.railcomReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.railcomReport.FormattingEnabled = true;
			this.railcomReport.Items.AddRange(new object[] {
            resources.GetString("railcomReport.Items"),
            resources.GetString("railcomReport.Items1"),
            resources.GetString("railcomReport.Items2")});
			this.railcomReport.Name = "railcomReport";
			this.railcomReport.Tag = "Update";
			this.TheTooltip.SetToolTip(this.railcomReport, resources.GetString("railcomReport.ToolTip"));
			this.railcomReport.SelectedIndexChanged += new System.EventHandler(this.railcomReport_SelectedIndexChanged);
			// 
			// rcRLabel
			// 
			resources.ApplyResources(this.rcRLabel, "rcRLabel");
			this.rcRLabel.Name = "rcRLabel";
			this.TheTooltip.SetToolTip(this.rcRLabel, resources.GetString("rcRLabel.ToolTip"));
			// 
			// senseReport
			// 
			resources.ApplyResources(this.senseReport, "senseReport");
			this.senseReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.senseReport.FormattingEnabled = true;
			this.senseReport.Items.AddRange(new object[] {
            resources.GetString("senseReport.Items"),
            resources.GetString("senseReport.Items1"),
            resources.GetString("senseReport.Items2")});
			this.senseReport.Name = "senseReport";
			this.senseReport.Tag = "Update";
			this.TheTooltip.SetToolTip(this.senseReport, resources.GetString("senseReport.ToolTip"));
			// 
			// rcSLabel
			// 
			resources.ApplyResources(this.rcSLabel, "rcSLabel");
			this.rcSLabel.Name = "rcSLabel";
			this.TheTooltip.SetToolTip(this.rcSLabel, resources.GetString("rcSLabel.ToolTip"));
			// 
			// mLabel
			// 
			resources.ApplyResources(this.mLabel, "mLabel");
			this.mLabel.Name = "mLabel";
			this.TheTooltip.SetToolTip(this.mLabel, resources.GetString("mLabel.ToolTip"));
			// 
			// label32
			// 
			resources.ApplyResources(this.label32, "label32");
			this.label32.Name = "label32";
			this.TheTooltip.SetToolTip(this.label32, resources.GetString("label32.ToolTip"));
			// 
			// ComparatorTuning
			// 
			resources.ApplyResources(this.ComparatorTuning, "ComparatorTuning");
			this.ComparatorTuning.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.LNETBindingSource, "Comparator_Tuning", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ComparatorTuning.DecimalPlaces = 2;
			this.ComparatorTuning.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
			this.ComparatorTuning.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            65536});
			this.ComparatorTuning.Minimum = new decimal(new int[] {
            110,
            0,
            0,
            131072});
			this.ComparatorTuning.Name = "ComparatorTuning";
			this.ComparatorTuning.Tag = "Update";
			this.TheTooltip.SetToolTip(this.ComparatorTuning, resources.GetString("ComparatorTuning.ToolTip"));
			this.ComparatorTuning.Value = new decimal(new int[] {
            110,
            0,
            0,
            131072});
			// 
			// label31
			// 
			resources.ApplyResources(this.label31, "label31");
			this.label31.Name = "label31";
			this.TheTooltip.SetToolTip(this.label31, resources.GetString("label31.ToolTip"));
			// 
			// BaudrateTuning
			// 
			resources.ApplyResources(this.BaudrateTuning, "BaudrateTuning");
			this.BaudrateTuning.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.LNETBindingSource, "Baudrate_Tuning", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.BaudrateTuning.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.BaudrateTuning.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.BaudrateTuning.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
			this.BaudrateTuning.Name = "BaudrateTuning";
			this.BaudrateTuning.Tag = "Update";
			this.TheTooltip.SetToolTip(this.BaudrateTuning, resources.GetString("BaudrateTuning.ToolTip"));
			// 
			// label30
			// 
			resources.ApplyResources(this.label30, "label30");
			this.label30.Name = "label30";
			this.TheTooltip.SetToolTip(this.label30, resources.GetString("label30.ToolTip"));
			// 
			// FREDTiming
			// 
			resources.ApplyResources(this.FREDTiming, "FREDTiming");
			this.FREDTiming.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.LNETBindingSource, "FRED_Timing", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.FREDTiming.Name = "FREDTiming";
			this.FREDTiming.Tag = "Update";
			this.TheTooltip.SetToolTip(this.FREDTiming, resources.GetString("FREDTiming.ToolTip"));
			this.FREDTiming.UseVisualStyleBackColor = true;
			// 
			// FastClockRate
			// 
			resources.ApplyResources(this.FastClockRate, "FastClockRate");
			this.FastClockRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.LNETBindingSource, "FastClock_Rate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.FastClockRate.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
			this.FastClockRate.Name = "FastClockRate";
			this.FastClockRate.Tag = "Update";
			this.TheTooltip.SetToolTip(this.FastClockRate, resources.GetString("FastClockRate.ToolTip"));
			this.FastClockRate.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// fastClockLabel
			// 
			resources.ApplyResources(this.fastClockLabel, "fastClockLabel");
			this.fastClockLabel.Name = "fastClockLabel";
			this.TheTooltip.SetToolTip(this.fastClockLabel, resources.GetString("fastClockLabel.ToolTip"));
			// 
			// PurgeTime
			// 
			resources.ApplyResources(this.PurgeTime, "PurgeTime");
			this.PurgeTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.LNETBindingSource, "Purge_Time", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.PurgeTime.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
			this.PurgeTime.Name = "PurgeTime";
			this.PurgeTime.Tag = "Update";
			this.TheTooltip.SetToolTip(this.PurgeTime, resources.GetString("PurgeTime.ToolTip"));
			this.PurgeTime.Value = new decimal(new int[] {
            14,
            0,
            0,
            0});
			// 
			// purgeLabel
			// 
			resources.ApplyResources(this.purgeLabel, "purgeLabel");
			this.purgeLabel.Name = "purgeLabel";
			this.TheTooltip.SetToolTip(this.purgeLabel, resources.GetString("purgeLabel.ToolTip"));
			// 
			// Prog_Timer
			// 
			this.Prog_Timer.Interval = 2000;
			this.Prog_Timer.Tick += new System.EventHandler(this.Prog_Timer_Tick);
			// 
			// LNET_Props
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "LNET_Props";
			this.TheTooltip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.MainGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Property_Image)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).EndInit();
			this.Button_Panel.ResumeLayout(false);
			this.LocoNet_Tabs.ResumeLayout(false);
			this.Programming_Tab.ResumeLayout(false);
			this.Programming_Tab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LNETBindingSource)).EndInit();
			this.Generic_LNCV.ResumeLayout(false);
			this.Generic_LNCV.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CV_Value)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CV_Number)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CV_Address)).EndInit();
			this.Feedback_Tab.ResumeLayout(false);
			this.Feedback_Tab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.FeedbackContactGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LNETContactsBindingSource)).EndInit();
			this.Settings_Tab.ResumeLayout(false);
			this.Settings_Tab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ComparatorTuning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BaudrateTuning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FastClockRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PurgeTime)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		public LNET_Props() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Index 1 is Feedback_Tab. Removing index 0 twice drops Programming_Tab and
			// Feedback_Tab, and re-adding Feedback_Tab leaves the order Settings, Feedback, so the
			// LNCV controls are not shown.
			TabPage tabPage = this.LocoNet_Tabs.TabPages[1];
			this.LocoNet_Tabs.TabPages.RemoveAt(0);
			this.LocoNet_Tabs.TabPages.RemoveAt(0);
			this.LocoNet_Tabs.TabPages.Add(tabPage);
			purgeLabel.Visible = false;
			PurgeTime.Visible = false;
			mLabel.Visible = false;
			fastClockLabel.Visible = false;
			FastClockRate.Visible = false;
			s88Label.Visible = false;
			rsLabel.Visible = false;
			fbLabel.Visible = false;

			// Adds the live lnet object as the only item, so every binding made in
			// InitializeComponent now reads and writes that instance.
			LNETBindingSource.Add(CommandStation.Instance.lnet);
			// Mono drops a data member its still empty parent source does not know while the
			// designer sets it, so the grid would list lnet itself; with lnet added it is found.
			LNETContactsBindingSource.DataMember = "LN_Contacts";
			// These bindings are added here rather than in the designer, and SelectedIndex is then
			// set explicitly from lnet so each combo box starts on the stored value.
			senseReport.DataBindings.Add(new Binding("SelectedIndex", LNETBindingSource, "SenseReport", true, DataSourceUpdateMode.OnPropertyChanged));
			senseReport.SelectedIndex = CommandStation.Instance.lnet.SenseReport;
			railcomReport.DataBindings.Add(new Binding("SelectedIndex", LNETBindingSource, "RailComReport", true, DataSourceUpdateMode.OnPropertyChanged));
			railcomReport.SelectedIndex = CommandStation.Instance.lnet.RailComReport;
			
			// Each subscription here has a matching removal in Dispose; adding a new one without
			// removing it there leaves CommandStation calling a disposed window.
			CommandStation.Instance.FeedbackChanged += new CommandStation.FeedbackEventHandler(Instance_FeedbackChanged);
			CommandStation.Instance.LNCVStatus += new CommandStation.LNCVStatusHandler(Instance_LNCVStatus);
			CommandStation.Instance.ext88.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Bus_PropertyChanged);
			CommandStation.Instance.xnet.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Bus_PropertyChanged);
			CommandStation.Instance.rsbus.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Bus_PropertyChanged);
			lnet = CommandStation.Instance.lnet;
		}

		public override void SaveToTELNOTEC() {
			// Example: Comparator_Tuning 1.10 gives 1.10*64/3.3 = 21.33, truncated to 21, minus 1
			// = 20; the maximum 2.30 gives 44 − 1 = 43.
			int compValue = (int)(CommandStation.Instance.lnet.Comparator_Tuning * 64 / 3.3M) - 1;
			// Baudrate_Tuning is divided by 10, and negative values are sent as magnitude plus
			// 128: −50 becomes 133 and 50 becomes 5. With defaults the command reads "DR.C:LN FR 1
			// PT 14 FT 0 BT 0 CT 20 SR 0 RR 0".
			CommandStation.Instance.WriteCOMPort("DR.C:LN FR " +
										CommandStation.Instance.lnet.FastClock_Rate + " PT " +
										CommandStation.Instance.lnet.Purge_Time + " FT " +
										(CommandStation.Instance.lnet.FRED_Timing ? '1' : '0') + " BT " +
										(CommandStation.Instance.lnet.Baudrate_Tuning < 0? -(CommandStation.Instance.lnet.Baudrate_Tuning / 10) + 128: CommandStation.Instance.lnet.Baudrate_Tuning / 10) + " CT " +
										compValue + " SR " +
										CommandStation.Instance.lnet.SenseReport + " RR " + 
										CommandStation.Instance.lnet.RailComReport
										, "[DEM]");
		}
		/// <summary>
		/// Only sends the query string; nothing in this method reads or applies a reply.
		/// </summary>
		public override void LoadFromTELNOTEC() {
			CommandStation.Instance.WriteCOMPort("DR.Q:C:LN", "[DEM]");
		}

		protected override void OnLoad(System.EventArgs e) {
			base.OnLoad(e);
		}
		/// <summary>
		/// Reacts only to changes in the contact count or first contact of the ext88, xnet or rsbus
		/// buses. The bus is passed on as a non-null sender, so rows are redrawn only while the
		/// grid is visible.
		/// </summary>
		private void Bus_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
			if (e.PropertyName.Equals("R_BusContactCount") ||
					e.PropertyName.Equals("R_BusFirstContact") ||
					e.PropertyName.Equals("RS_ContactCount") ||
					e.PropertyName.Equals("RS_FirstContact") ||
					e.PropertyName.Equals("S88ContactCount") ||
					e.PropertyName.Equals("S88FirstContact"))
				FeedbackContactGrid_VisibleChanged(sender, System.EventArgs.Empty);
		}

		/// <summary>
		/// Only the exact text "OK" shows green; any other text, including "TIMEOUT" from
		/// Prog_Timer_Tick, shows red. Stopping the timer here ends the wait that StartProg began.
		/// </summary>
		private void Instance_LNCVStatus(string log, LNCV lncv) {
			if (this.Visible) {
				Prog_Status.BackColor = log.Equals("OK") ? Color.Green : Color.Red;
				Prog_Status.ForeColor = log.Equals("OK") ? Color.White : Color.Yellow;

				Prog_Timer.Stop();
				Prog_Timer.Enabled = false;
				Prog_Progress.Style = ProgressBarStyle.Blocks;
			}
		}

		/// <summary>
		/// Events from the s88 bus are dropped. Indices 0–2047 map to 256 rows of eight: feedback
		/// 13 goes to row 1, column 5. LN_Contacts and the grid must hold at least feedback/8 + 1
		/// entries.
		/// </summary>
		private void Instance_FeedbackChanged(string sender, int feedback, OnOff state, ContactSet.BUS_t bus, int address, char polarity) {
			if (bus == ContactSet.BUS_t.s88)
				return;
			if (feedback >= 0 && feedback < 2048) {
				int bitAddress = feedback;
				ContactSet contactSet = CommandStation.Instance.lnet.LN_Contacts[bitAddress / 8];
				DataGridViewRow row = FeedbackContactGrid.Rows[bitAddress / 8];
                 
				// The source bus, loco address and polarity are stored before the bit is set, so
				// UpdateRow can build that cell's tooltip and colour from them.
				contactSet.Bus[bitAddress % 8] = bus;
				contactSet.Addr[bitAddress % 8] = address;
				contactSet.Pol[bitAddress % 8] = polarity;
				if (0 == (bitAddress % 8)) {
					// Each branch writes the new state to both the ContactSet bit and the grid
					// cell, keeping model and display in step.
					row.Cells[0].Value = contactSet.Bit0 = state == OnOff.On ? true : false;
				}
				if (1 == (bitAddress % 8)) {
					row.Cells[1].Value = contactSet.Bit1 = state == OnOff.On ? true : false;
				}
				if (2 == (bitAddress % 8)) {
					row.Cells[2].Value = contactSet.Bit2 = state == OnOff.On ? true : false;
				}
				if (3 == (bitAddress % 8)) {
					row.Cells[3].Value = contactSet.Bit3 = state == OnOff.On ? true : false;
				}
				if (4 == (bitAddress % 8)) {
					row.Cells[4].Value = contactSet.Bit4 = state == OnOff.On ? true : false;
				}
				if (5 == (bitAddress % 8)) {
					row.Cells[5].Value = contactSet.Bit5 = state == OnOff.On ? true : false;
				}
				if (6 == (bitAddress % 8)) {
					row.Cells[6].Value = contactSet.Bit6 = state == OnOff.On ? true : false;
				}
				if (7 == (bitAddress % 8)) {
					row.Cells[7].Value = contactSet.Bit7 = state == OnOff.On ? true : false;
				}
				UpdateRow(row);
				// The select, deselect, select sequence leaves only the changed cell selected,
				// because MultiSelect is off.
				row.Cells[bitAddress % 8].Selected = true;
				row.Cells[bitAddress % 8].Selected = false;
				row.Cells[bitAddress % 8].Selected = true;
			}
		}

		/// <summary>
		/// Recomputes the header, colour and tooltip for all eight cells of a row from the
		/// ContactSet and the xnet and rsbus contact ranges. Bus checks use 0-based contact
		/// numbers, while the header and tooltip show them 1-based: row 1 shows header "9".
		/// </summary>
		private void UpdateRow(DataGridViewRow row) {
			int bitAddress = row.Index * 8;
			row.HeaderCell.Value = (bitAddress + 1).ToString();
			ContactSet contactSet = CommandStation.Instance.lnet.LN_Contacts[row.Index];
			for (int index = 0; index != 8; index++) {
				bool mS88Bus = false;
				bool mFbBus = CommandStation.Instance.xnet.ContainsContact(bitAddress + index);
				bool mRsBus = CommandStation.Instance.rsbus.ContainsContact(bitAddress + index);
				bool mLnNet = contactSet.Bus[index] == ContactSet.BUS_t.lnet;
				bool mRc = contactSet.Bus[index] == ContactSet.BUS_t.RC;
				// Example tooltip: "14 last set by LocoNet, contact is on  LocoNet, occupied by
				// Loco: 3" followed by the stored polarity.
				string tootTip = (bitAddress + index + 1).ToString() + (contactSet.Bus[index] == ContactSet.BUS_t.none ? "" : " last set by ");
				switch (contactSet.Bus[index]) {
					case ContactSet.BUS_t.s88: tootTip += "s88-Bus,";break;
					case ContactSet.BUS_t.lnet: tootTip += "LocoNet,"; break;
					case ContactSet.BUS_t.FB: tootTip += "FB-Bus,"; break;
					case ContactSet.BUS_t.RS: tootTip += "RS-Bus,"; break;
					case ContactSet.BUS_t.RC: tootTip += "RailCom,"; break;
					case ContactSet.BUS_t.TT: tootTip += "TurnTable,"; break;

				}
				// Only the pairs listed here count as a conflict and turn the cell red. Otherwise
				// the colour follows the first match among s88, FB and RS, or falls back to the
				// row default.
				if ((mLnNet && mS88Bus) || (mLnNet && mFbBus) || (mLnNet && mRsBus) || (mLnNet && mRc) || 
					(mS88Bus && mFbBus) || (mS88Bus && mRsBus) || (mS88Bus && mRc) || 
					(mFbBus && mRsBus) || (mFbBus && mRc)) {
					tootTip += " CONFLICT !! ";
					row.Cells[index].Style.BackColor = Color.Red;
				} else if (mS88Bus) {
					row.Cells[index].Style.BackColor = Color.LightCoral;
				} else if (mFbBus) {
					row.Cells[index].Style.BackColor = Color.Khaki;
				} else if (mRsBus) {
					row.Cells[index].Style.BackColor = Color.Plum;
				} else {
					row.Cells[index].Style.BackColor = row.DefaultCellStyle.BackColor;
				}

				if (mLnNet | mS88Bus | mFbBus | mRsBus| mRc) 
					tootTip += " contact is on ";
				if (mLnNet) tootTip += " LocoNet";
				if (mS88Bus) tootTip += " s88-Bus";
				if (mFbBus) tootTip += " FB-Bus";
				if (mRsBus) tootTip += " RS-Bus";
				if (mRc) tootTip += " RailCom";
				// The loco part is added only for LocoNet or RailCom contacts with a non-zero
				// stored address, and it reads the cell's current check state.
				if ((mLnNet | mRc) && contactSet.Addr[index] != 0)
					tootTip += ", " + ((bool)row.Cells[index].Value ? "occupied" : "left") + " by Loco: " + contactSet.Addr[index] + " " + contactSet.Pol[index];
				row.Cells[index].ToolTipText = tootTip;
			}
		}

		private void FeedbackContactGrid_VisibleChanged(object sender, EventArgs e) {
			// A null sender forces the redraw even when the grid is hidden; Bus_PropertyChanged
			// passes the bus, so it relies on the grid being visible.
			if (FeedbackContactGrid.Visible || sender == null) { 
				foreach (DataGridViewRow row in FeedbackContactGrid.Rows)
					UpdateRow(row);
			}
		}

		/// <summary>
		/// Non-numeric text leaves LNCVProduct unchanged. Numbers of 10000 or more are divided by
		/// 10, so 63200 becomes 6320, while 1234 is kept as typed.
		/// </summary>
		private void ProductNumber_TextChanged(object sender, EventArgs e) {
			int result = lnet.LNCVProduct;
			if (Int32.TryParse(ProductNumber.Text, out result))
				lnet.LNCVProduct = result < 10000 ? result : result / 10;
		}

		/// <summary>
		/// Sums the sixteen checkbox weights; for example, bits 0 and 4 give 0x11 = 17. Setting
		/// CV_Value raises its ValueChanged, which skips the rewrite because bitsChanging is set.
		/// </summary>
		private void CV_Bit_CheckedChanged(object sender, EventArgs e) {
			bitsChanging = true;
			if (!valueChanging) {
				decimal value = 0x00;
				value += CV_Bit0.Checked ? 0x01 : 0x00;
				value += CV_Bit1.Checked ? 0x02 : 0x00;
				value += CV_Bit2.Checked ? 0x04 : 0x00;
				value += CV_Bit3.Checked ? 0x08 : 0x00;
				value += CV_Bit4.Checked ? 0x10 : 0x00;
				value += CV_Bit5.Checked ? 0x20 : 0x00;
				value += CV_Bit6.Checked ? 0x40 : 0x00;
				value += CV_Bit7.Checked ? 0x80 : 0x00;
				value += CV_Bit8.Checked ? 0x0100 : 0x00;
				value += CV_Bit9.Checked ? 0x0200 : 0x00;
				value += CV_BitA.Checked ? 0x0400 : 0x00;
				value += CV_BitB.Checked ? 0x0800 : 0x00;
				value += CV_BitC.Checked ? 0x1000 : 0x00;
				value += CV_BitD.Checked ? 0x2000 : 0x00;
				value += CV_BitE.Checked ? 0x4000 : 0x00;
				value += CV_BitF.Checked ? 0x8000 : 0x00;
				CV_Value.Value = value;
			}
			bitsChanging = false;
		}

		private void CV_Value_ValueChanged(object sender, EventArgs e) {
			// Values above 0xFFFF are ignored, so the 16 checkboxes never have to show more bits
			// than they have.
			if (CV_Value.Value > 0xffff)
				return;
			valueChanging = true;
			if (!bitsChanging) {
				// Example: 0x8001 checks only Bit0 and BitF. Each Checked change raises
				// CV_Bit_CheckedChanged, which does nothing while valueChanging is set.
				CV_Bit0.Checked = ((int)CV_Value.Value & 0x0001) != 0x00 ? true : false;
				CV_Bit1.Checked = ((int)CV_Value.Value & 0x0002) != 0x00 ? true : false;
				CV_Bit2.Checked = ((int)CV_Value.Value & 0x0004) != 0x00 ? true : false;
				CV_Bit3.Checked = ((int)CV_Value.Value & 0x0008) != 0x00 ? true : false;
				CV_Bit4.Checked = ((int)CV_Value.Value & 0x0010) != 0x00 ? true : false;
				CV_Bit5.Checked = ((int)CV_Value.Value & 0x0020) != 0x00 ? true : false;
				CV_Bit6.Checked = ((int)CV_Value.Value & 0x0040) != 0x00 ? true : false;
				CV_Bit7.Checked = ((int)CV_Value.Value & 0x0080) != 0x00 ? true : false;
				CV_Bit8.Checked = ((int)CV_Value.Value & 0x0100) != 0x00 ? true : false;
				CV_Bit9.Checked = ((int)CV_Value.Value & 0x0200) != 0x00 ? true : false;
				CV_BitA.Checked = ((int)CV_Value.Value & 0x0400) != 0x00 ? true : false;
				CV_BitB.Checked = ((int)CV_Value.Value & 0x0800) != 0x00 ? true : false;
				CV_BitC.Checked = ((int)CV_Value.Value & 0x1000) != 0x00 ? true : false;
				CV_BitD.Checked = ((int)CV_Value.Value & 0x2000) != 0x00 ? true : false;
				CV_BitE.Checked = ((int)CV_Value.Value & 0x4000) != 0x00 ? true : false;
				CV_BitF.Checked = ((int)CV_Value.Value & 0x8000) != 0x00 ? true : false;
			}
			valueChanging = false;
		}

		/// <summary>
		/// Re-runs the bit sync each time a key is released in the value box, not only when
		/// ValueChanged fires.
		/// </summary>
		private void CV_Value_KeyUp(object sender, KeyEventArgs e) {
			CV_Value_ValueChanged(sender, e);
		}

		/// <summary>
		/// Must run before each command is sent. The timer's 2000 ms interval is the whole wait,
		/// and "---" marks the request as pending until a status arrives.
		/// </summary>
		private void StartProg() {
			Prog_Timer.Enabled = true;
			Prog_Timer.Start();
			Prog_Progress.Style = ProgressBarStyle.Marquee;
			Prog_Status.Text = lnet.LNCVStatus = "---";
			Prog_Status.BackColor = Color.Transparent;
			Prog_Status.ForeColor = Color.RoyalBlue;
		}

		private void CV_Write_Button_Click(object sender, EventArgs e) {
			StartProg();
			// Example with product 6320, address 1, CV 2 and value 5: "DR.X:LN:6320:1 CV 2=5".
			CommandStation.Instance.WriteCOMPort("DR.X:LN:" + lnet.LNCVProduct + ":" + lnet.LNCVAddress + " CV " + lnet.LNCVCV + "=" + lnet.LNCVValue, "[DEM]");
		}

		private void CV_Read_Button_Click(object sender, EventArgs e) {
			StartProg();
			// Same form as the write command without "=value", for example "DR.Q:X:LN:6320:1 CV
			// 2".
			CommandStation.Instance.WriteCOMPort("DR.Q:X:LN:" + lnet.LNCVProduct + ":" + lnet.LNCVAddress + " CV " + lnet.LNCVCV, "[DEM]");
		}

		private void Address_Read_Button_Click(object sender, EventArgs e) {
			StartProg();
			// Uses the literal 65535 as the address and CV 0 instead of the stored values:
			// "DR.Q:X:LN:6320:65535 CV 0".
			CommandStation.Instance.WriteCOMPort("DR.Q:X:LN:" + lnet.LNCVProduct + ":" + 0xFFFF + " CV " + 0, "[DEM]");
		}

		private void Address_Write_Button_Click(object sender, EventArgs e) {
			StartProg();
			// Writes the stored LNCVAddress as the value of CV 0 at address 65535, for example
			// "DR.X:LN:6320:65535 CV 0=1".
			CommandStation.Instance.WriteCOMPort("DR.X:LN:" + lnet.LNCVProduct + ":" + 0xFFFF + " CV " + 0 + "=" + lnet.LNCVAddress, "[DEM]");
		}

		/// <summary>
		/// Fires only if no LNCVStatus event arrived within 2 seconds of StartProg. The null
		/// argument is safe because Instance_LNCVStatus does not read lncv.
		/// </summary>
		private void Prog_Timer_Tick(object sender, EventArgs e) {
			lnet.LNCVStatus = "TIMEOUT";
			Instance_LNCVStatus(lnet.LNCVStatus, null);
		}

		/// <summary>
		/// Choosing RailCom report index 1 greys out the sense-report selector and its label; any
		/// other index enables them again.
		/// </summary>
		private void railcomReport_SelectedIndexChanged(object sender, EventArgs e) {
			senseReport.Enabled = railcomReport.SelectedIndex != 1;
			rcSLabel.Enabled = railcomReport.SelectedIndex != 1;
		}
	}
}
