using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TELNOTEC
{
	partial class TurnTableBridgeSignals
	{
		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TurnTableBridgeSignals));
			LightTurnout = new NumericUpDown();
			LightBindingSource = new BindingSource(components);
			TurntableBindingSource = new BindingSource(components);
			BridgeHouseGroup = new GroupBox();
			label2 = new Label();
			LightFunctiion = new NumericUpDown();
			label1 = new Label();
			LightDecoder = new NumericUpDown();
			ShowLight = new CheckBox();
			label6 = new Label();
			LightState = new ComboBox();
			label5 = new Label();
			LeftEntryGroup = new GroupBox();
			label3 = new Label();
			numericUpDown3 = new NumericUpDown();
			SignalLLBindingSource = new BindingSource(components);
			label4 = new Label();
			LeftEntryDecoder = new NumericUpDown();
			LeftEntryShow = new CheckBox();
			label7 = new Label();
			LeftEntryState = new ComboBox();
			label8 = new Label();
			LeftEntryTurnout = new NumericUpDown();
			RightEntryGroup = new GroupBox();
			label9 = new Label();
			RightEntryFunction = new NumericUpDown();
			SignalRLBindingSource = new BindingSource(components);
			label10 = new Label();
			RightEntryDecoder = new NumericUpDown();
			RightEntryShow = new CheckBox();
			label11 = new Label();
			RightEntryState = new ComboBox();
			label12 = new Label();
			RightEntryTurnout = new NumericUpDown();
			RightExitGroup = new GroupBox();
			label13 = new Label();
			Function = new NumericUpDown();
			SignalRRBindingSource = new BindingSource(components);
			label14 = new Label();
			RightExitDecoder = new NumericUpDown();
			RightExitShow = new CheckBox();
			label15 = new Label();
			RightExitState = new ComboBox();
			label16 = new Label();
			RightExitTurnout = new NumericUpDown();
			LeftExitGroup = new GroupBox();
			label17 = new Label();
			LeftExitFunction = new NumericUpDown();
			SignalLRBindingSource = new BindingSource(components);
			label18 = new Label();
			LeftExitDecoder = new NumericUpDown();
			LeftExitShow = new CheckBox();
			label19 = new Label();
			LeftExitState = new ComboBox();
			label20 = new Label();
			LeftExitTurnout = new NumericUpDown();
			label21 = new Label();
			label22 = new Label();
			EnterBridge = new NumericUpDown();
			label23 = new Label();
			label24 = new Label();
			LeaveBridge = new NumericUpDown();
			ContentPanel.SuspendLayout();
			((ISupportInitialize)LightTurnout).BeginInit();
			((ISupportInitialize)LightBindingSource).BeginInit();
			((ISupportInitialize)TurntableBindingSource).BeginInit();
			BridgeHouseGroup.SuspendLayout();
			((ISupportInitialize)LightFunctiion).BeginInit();
			((ISupportInitialize)LightDecoder).BeginInit();
			LeftEntryGroup.SuspendLayout();
			((ISupportInitialize)numericUpDown3).BeginInit();
			((ISupportInitialize)SignalLLBindingSource).BeginInit();
			((ISupportInitialize)LeftEntryDecoder).BeginInit();
			((ISupportInitialize)LeftEntryTurnout).BeginInit();
			RightEntryGroup.SuspendLayout();
			((ISupportInitialize)RightEntryFunction).BeginInit();
			((ISupportInitialize)SignalRLBindingSource).BeginInit();
			((ISupportInitialize)RightEntryDecoder).BeginInit();
			((ISupportInitialize)RightEntryTurnout).BeginInit();
			RightExitGroup.SuspendLayout();
			((ISupportInitialize)Function).BeginInit();
			((ISupportInitialize)SignalRRBindingSource).BeginInit();
			((ISupportInitialize)RightExitDecoder).BeginInit();
			((ISupportInitialize)RightExitTurnout).BeginInit();
			LeftExitGroup.SuspendLayout();
			((ISupportInitialize)LeftExitFunction).BeginInit();
			((ISupportInitialize)SignalLRBindingSource).BeginInit();
			((ISupportInitialize)LeftExitDecoder).BeginInit();
			((ISupportInitialize)LeftExitTurnout).BeginInit();
			((ISupportInitialize)EnterBridge).BeginInit();
			((ISupportInitialize)LeaveBridge).BeginInit();
			SuspendLayout();
			// 
			// ContentPanel
			// 
			ContentPanel.Controls.Add(label23);
			ContentPanel.Controls.Add(label24);
			ContentPanel.Controls.Add(LeaveBridge);
			ContentPanel.Controls.Add(label21);
			ContentPanel.Controls.Add(label22);
			ContentPanel.Controls.Add(EnterBridge);
			ContentPanel.Controls.Add(RightExitGroup);
			ContentPanel.Controls.Add(LeftExitGroup);
			ContentPanel.Controls.Add(RightEntryGroup);
			ContentPanel.Controls.Add(LeftEntryGroup);
			ContentPanel.Controls.Add(BridgeHouseGroup);
			resources.ApplyResources(ContentPanel, "ContentPanel");
			ContentPanel.MouseDown += new MouseEventHandler(ContentPanel_MouseDown);
			// 
			// HeaderLabel
			// 
			resources.ApplyResources(HeaderLabel, "HeaderLabel");
			// 
			// LightTurnout
			// 
			resources.ApplyResources(LightTurnout, "LightTurnout");
			LightTurnout.DataBindings.Add(new Binding("Value", LightBindingSource, "Turnout", true, DataSourceUpdateMode.OnPropertyChanged));
			LightTurnout.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
			LightTurnout.Name = "LightTurnout";
			LightTurnout.Tag = "Update";
			TheToolTip.SetToolTip(LightTurnout, resources.GetString("LightTurnout.ToolTip"));
			LightTurnout.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			LightTurnout.MouseDown += new MouseEventHandler(BridgeHouseGroup_MouseDown);
			// 
			// LightBindingSource
			// 
			LightBindingSource.DataSource = typeof(TurntablePictureBox.Light);
			// 
			// TurntableBindingSource
			// 
			TurntableBindingSource.DataSource = typeof(TurnTable);
			// 
			// BridgeHouseGroup
			// 
			resources.ApplyResources(BridgeHouseGroup, "BridgeHouseGroup");
			BridgeHouseGroup.Controls.Add(label2);
			BridgeHouseGroup.Controls.Add(LightFunctiion);
			BridgeHouseGroup.Controls.Add(label1);
			BridgeHouseGroup.Controls.Add(LightDecoder);
			BridgeHouseGroup.Controls.Add(ShowLight);
			BridgeHouseGroup.Controls.Add(label6);
			BridgeHouseGroup.Controls.Add(LightState);
			BridgeHouseGroup.Controls.Add(label5);
			BridgeHouseGroup.Controls.Add(LightTurnout);
			BridgeHouseGroup.Name = "BridgeHouseGroup";
			BridgeHouseGroup.TabStop = false;
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			label2.MouseDown += new MouseEventHandler(BridgeHouseGroup_MouseDown);
			// 
			// LightFunctiion
			// 
			resources.ApplyResources(LightFunctiion, "LightFunctiion");
			LightFunctiion.DataBindings.Add(new Binding("Value", LightBindingSource, "Function", true, DataSourceUpdateMode.OnPropertyChanged));
			LightFunctiion.Maximum = new decimal(new int[] { 28, 0, 0, 0 });
			LightFunctiion.Name = "LightFunctiion";
			LightFunctiion.Tag = "Update";
			TheToolTip.SetToolTip(LightFunctiion, resources.GetString("LightFunctiion.ToolTip"));
			LightFunctiion.MouseDown += new MouseEventHandler(BridgeHouseGroup_MouseDown);
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			label1.MouseDown += new MouseEventHandler(BridgeHouseGroup_MouseDown);
			// 
			// LightDecoder
			// 
			LightDecoder.DataBindings.Add(new Binding("Value", LightBindingSource, "Address", true, DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(LightDecoder, "LightDecoder");
			LightDecoder.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			LightDecoder.Name = "LightDecoder";
			LightDecoder.Tag = "Update";
			TheToolTip.SetToolTip(LightDecoder, resources.GetString("LightDecoder.ToolTip"));
			LightDecoder.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			LightDecoder.MouseDown += new MouseEventHandler(BridgeHouseGroup_MouseDown);
			// 
			// ShowLight
			// 
			resources.ApplyResources(ShowLight, "ShowLight");
			ShowLight.DataBindings.Add(new Binding("Checked", LightBindingSource, "Show", true, DataSourceUpdateMode.OnPropertyChanged));
			ShowLight.Name = "ShowLight";
			ShowLight.UseVisualStyleBackColor = true;
			ShowLight.MouseDown += new MouseEventHandler(BridgeHouseGroup_MouseDown);
			// 
			// label6
			// 
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			label6.MouseDown += new MouseEventHandler(BridgeHouseGroup_MouseDown);
			// 
			// LightState
			// 
			LightState.CausesValidation = false;
			LightState.DataBindings.Add(new Binding("SelectedItem", LightBindingSource, "State", true, DataSourceUpdateMode.Never));
			LightState.DropDownStyle = ComboBoxStyle.DropDownList;
			LightState.FormattingEnabled = true;
			resources.ApplyResources(LightState, "LightState");
			LightState.Name = "LightState";
			LightState.Tag = "Update";
			LightState.SelectedIndexChanged += new EventHandler(LightState_SelectedIndexChanged);
			LightState.MouseDown += new MouseEventHandler(BridgeHouseGroup_MouseDown);
			// 
			// label5
			// 
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			label5.MouseDown += new MouseEventHandler(BridgeHouseGroup_MouseDown);
			// 
			// LeftEntryGroup
			// 
			resources.ApplyResources(LeftEntryGroup, "LeftEntryGroup");
			LeftEntryGroup.Controls.Add(label3);
			LeftEntryGroup.Controls.Add(numericUpDown3);
			LeftEntryGroup.Controls.Add(label4);
			LeftEntryGroup.Controls.Add(LeftEntryDecoder);
			LeftEntryGroup.Controls.Add(LeftEntryShow);
			LeftEntryGroup.Controls.Add(label7);
			LeftEntryGroup.Controls.Add(LeftEntryState);
			LeftEntryGroup.Controls.Add(label8);
			LeftEntryGroup.Controls.Add(LeftEntryTurnout);
			LeftEntryGroup.Name = "LeftEntryGroup";
			LeftEntryGroup.TabStop = false;
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			label3.MouseDown += new MouseEventHandler(LeftEntryGroup_MouseDown);
			// 
			// numericUpDown3
			// 
			resources.ApplyResources(numericUpDown3, "numericUpDown3");
			numericUpDown3.DataBindings.Add(new Binding("Value", SignalLLBindingSource, "Function", true, DataSourceUpdateMode.OnPropertyChanged));
			numericUpDown3.Maximum = new decimal(new int[] { 28, 0, 0, 0 });
			numericUpDown3.Name = "numericUpDown3";
			numericUpDown3.Tag = "Update";
			TheToolTip.SetToolTip(numericUpDown3, resources.GetString("numericUpDown3.ToolTip"));
			numericUpDown3.Value = new decimal(new int[] { 28, 0, 0, 0 });
			numericUpDown3.MouseDown += new MouseEventHandler(LeftEntryGroup_MouseDown);
			// 
			// SignalLLBindingSource
			// 
			SignalLLBindingSource.DataSource = typeof(TurntablePictureBox.BridgeSignal);
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			label4.MouseDown += new MouseEventHandler(LeftEntryGroup_MouseDown);
			// 
			// LeftEntryDecoder
			// 
			LeftEntryDecoder.DataBindings.Add(new Binding("Value", SignalLLBindingSource, "Address", true, DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(LeftEntryDecoder, "LeftEntryDecoder");
			LeftEntryDecoder.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			LeftEntryDecoder.Name = "LeftEntryDecoder";
			LeftEntryDecoder.Tag = "Update";
			TheToolTip.SetToolTip(LeftEntryDecoder, resources.GetString("LeftEntryDecoder.ToolTip"));
			LeftEntryDecoder.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			LeftEntryDecoder.MouseDown += new MouseEventHandler(LeftEntryGroup_MouseDown);
			// 
			// LeftEntryShow
			// 
			resources.ApplyResources(LeftEntryShow, "LeftEntryShow");
			LeftEntryShow.Name = "LeftEntryShow";
			LeftEntryShow.UseVisualStyleBackColor = true;
			LeftEntryShow.CheckedChanged += new EventHandler(LeftEntryShow_CheckedChanged);
			LeftEntryShow.MouseDown += new MouseEventHandler(LeftEntryGroup_MouseDown);
			// 
			// label7
			// 
			resources.ApplyResources(label7, "label7");
			label7.Name = "label7";
			label7.MouseDown += new MouseEventHandler(LeftEntryGroup_MouseDown);
			// 
			// LeftEntryState
			// 
			LeftEntryState.CausesValidation = false;
			LeftEntryState.DataBindings.Add(new Binding("SelectedItem", SignalLLBindingSource, "State", true, DataSourceUpdateMode.Never));
			LeftEntryState.DropDownStyle = ComboBoxStyle.DropDownList;
			LeftEntryState.FormattingEnabled = true;
			resources.ApplyResources(LeftEntryState, "LeftEntryState");
			LeftEntryState.Name = "LeftEntryState";
			LeftEntryState.Tag = "Update";
			LeftEntryState.SelectedIndexChanged += new EventHandler(LeftEntryState_SelectedIndexChanged);
			LeftEntryState.MouseDown += new MouseEventHandler(LeftEntryGroup_MouseDown);
			// 
			// label8
			// 
			resources.ApplyResources(label8, "label8");
			label8.Name = "label8";
			label8.MouseDown += new MouseEventHandler(LeftEntryGroup_MouseDown);
			// 
			// LeftEntryTurnout
			// 
			resources.ApplyResources(LeftEntryTurnout, "LeftEntryTurnout");
			LeftEntryTurnout.DataBindings.Add(new Binding("Value", SignalLLBindingSource, "Turnout", true, DataSourceUpdateMode.OnPropertyChanged));
			LeftEntryTurnout.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
			LeftEntryTurnout.Name = "LeftEntryTurnout";
			LeftEntryTurnout.Tag = "Update";
			TheToolTip.SetToolTip(LeftEntryTurnout, resources.GetString("LeftEntryTurnout.ToolTip"));
			LeftEntryTurnout.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			LeftEntryTurnout.MouseDown += new MouseEventHandler(LeftEntryGroup_MouseDown);
			// 
			// RightEntryGroup
			// 
			resources.ApplyResources(RightEntryGroup, "RightEntryGroup");
			RightEntryGroup.Controls.Add(label9);
			RightEntryGroup.Controls.Add(RightEntryFunction);
			RightEntryGroup.Controls.Add(label10);
			RightEntryGroup.Controls.Add(RightEntryDecoder);
			RightEntryGroup.Controls.Add(RightEntryShow);
			RightEntryGroup.Controls.Add(label11);
			RightEntryGroup.Controls.Add(RightEntryState);
			RightEntryGroup.Controls.Add(label12);
			RightEntryGroup.Controls.Add(RightEntryTurnout);
			RightEntryGroup.Name = "RightEntryGroup";
			RightEntryGroup.TabStop = false;
			// 
			// label9
			// 
			resources.ApplyResources(label9, "label9");
			label9.Name = "label9";
			label9.MouseDown += new MouseEventHandler(RightEntryGroup_MouseDown);
			// 
			// RightEntryFunction
			// 
			resources.ApplyResources(RightEntryFunction, "RightEntryFunction");
			RightEntryFunction.DataBindings.Add(new Binding("Value", SignalRLBindingSource, "Function", true, DataSourceUpdateMode.OnPropertyChanged));
			RightEntryFunction.Maximum = new decimal(new int[] { 28, 0, 0, 0 });
			RightEntryFunction.Name = "RightEntryFunction";
			RightEntryFunction.Tag = "Update";
			TheToolTip.SetToolTip(RightEntryFunction, resources.GetString("RightEntryFunction.ToolTip"));
			RightEntryFunction.Value = new decimal(new int[] { 28, 0, 0, 0 });
			RightEntryFunction.MouseDown += new MouseEventHandler(RightEntryGroup_MouseDown);
			// 
			// SignalRLBindingSource
			// 
			SignalRLBindingSource.DataSource = typeof(TurntablePictureBox.BridgeSignal);
			// 
			// label10
			// 
			resources.ApplyResources(label10, "label10");
			label10.Name = "label10";
			label10.MouseDown += new MouseEventHandler(RightEntryGroup_MouseDown);
			// 
			// RightEntryDecoder
			// 
			RightEntryDecoder.DataBindings.Add(new Binding("Value", SignalRLBindingSource, "Address", true, DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(RightEntryDecoder, "RightEntryDecoder");
			RightEntryDecoder.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			RightEntryDecoder.Name = "RightEntryDecoder";
			RightEntryDecoder.Tag = "Update";
			TheToolTip.SetToolTip(RightEntryDecoder, resources.GetString("RightEntryDecoder.ToolTip"));
			RightEntryDecoder.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			RightEntryDecoder.MouseDown += new MouseEventHandler(RightEntryGroup_MouseDown);
			// 
			// RightEntryShow
			// 
			resources.ApplyResources(RightEntryShow, "RightEntryShow");
			RightEntryShow.Name = "RightEntryShow";
			RightEntryShow.UseVisualStyleBackColor = true;
			RightEntryShow.CheckedChanged += new EventHandler(RightEntryShow_CheckedChanged);
			RightEntryShow.MouseDown += new MouseEventHandler(RightEntryGroup_MouseDown);
			// 
			// label11
			// 
			resources.ApplyResources(label11, "label11");
			label11.Name = "label11";
			label11.MouseDown += new MouseEventHandler(RightEntryGroup_MouseDown);
			// 
			// RightEntryState
			// 
			RightEntryState.CausesValidation = false;
			RightEntryState.DataBindings.Add(new Binding("SelectedItem", SignalRLBindingSource, "State", true, DataSourceUpdateMode.Never));
			RightEntryState.DropDownStyle = ComboBoxStyle.DropDownList;
			RightEntryState.FormattingEnabled = true;
			resources.ApplyResources(RightEntryState, "RightEntryState");
			RightEntryState.Name = "RightEntryState";
			RightEntryState.Tag = "Update";
			RightEntryState.SelectedIndexChanged += new EventHandler(RightEntryState_SelectedIndexChanged);
			RightEntryState.MouseDown += new MouseEventHandler(RightEntryGroup_MouseDown);
			// 
			// label12
			// 
			resources.ApplyResources(label12, "label12");
			label12.Name = "label12";
			label12.MouseDown += new MouseEventHandler(RightEntryGroup_MouseDown);
			// 
			// RightEntryTurnout
			// 
			resources.ApplyResources(RightEntryTurnout, "RightEntryTurnout");
			RightEntryTurnout.DataBindings.Add(new Binding("Value", SignalRLBindingSource, "Turnout", true, DataSourceUpdateMode.OnPropertyChanged));
			RightEntryTurnout.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
			RightEntryTurnout.Name = "RightEntryTurnout";
			RightEntryTurnout.Tag = "Update";
			TheToolTip.SetToolTip(RightEntryTurnout, resources.GetString("RightEntryTurnout.ToolTip"));
			RightEntryTurnout.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			RightEntryTurnout.MouseDown += new MouseEventHandler(RightEntryGroup_MouseDown);
			// 
			// RightExitGroup
			// 
			resources.ApplyResources(RightExitGroup, "RightExitGroup");
			RightExitGroup.Controls.Add(label13);
			RightExitGroup.Controls.Add(Function);
			RightExitGroup.Controls.Add(label14);
			RightExitGroup.Controls.Add(RightExitDecoder);
			RightExitGroup.Controls.Add(RightExitShow);
			RightExitGroup.Controls.Add(label15);
			RightExitGroup.Controls.Add(RightExitState);
			RightExitGroup.Controls.Add(label16);
			RightExitGroup.Controls.Add(RightExitTurnout);
			RightExitGroup.Name = "RightExitGroup";
			RightExitGroup.TabStop = false;
			// 
			// label13
			// 
			resources.ApplyResources(label13, "label13");
			label13.Name = "label13";
			label13.MouseDown += new MouseEventHandler(RightExitGroup_MouseDown);
			// 
			// Function
			// 
			resources.ApplyResources(Function, "Function");
			Function.DataBindings.Add(new Binding("Value", SignalRRBindingSource, "Function", true, DataSourceUpdateMode.OnPropertyChanged));
			Function.Maximum = new decimal(new int[] { 28, 0, 0, 0 });
			Function.Name = "Function";
			Function.Tag = "Update";
			TheToolTip.SetToolTip(Function, resources.GetString("Function.ToolTip"));
			Function.Value = new decimal(new int[] { 28, 0, 0, 0 });
			Function.MouseDown += new MouseEventHandler(RightExitGroup_MouseDown);
			// 
			// SignalRRBindingSource
			// 
			SignalRRBindingSource.DataSource = typeof(TurntablePictureBox.BridgeSignal);
			// 
			// label14
			// 
			resources.ApplyResources(label14, "label14");
			label14.Name = "label14";
			label14.MouseDown += new MouseEventHandler(RightExitGroup_MouseDown);
			// 
			// RightExitDecoder
			// 
			RightExitDecoder.DataBindings.Add(new Binding("Value", SignalRRBindingSource, "Address", true, DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(RightExitDecoder, "RightExitDecoder");
			RightExitDecoder.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			RightExitDecoder.Name = "RightExitDecoder";
			RightExitDecoder.Tag = "Update";
			TheToolTip.SetToolTip(RightExitDecoder, resources.GetString("RightExitDecoder.ToolTip"));
			RightExitDecoder.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			RightExitDecoder.MouseDown += new MouseEventHandler(RightExitGroup_MouseDown);
			// 
			// RightExitShow
			// 
			resources.ApplyResources(RightExitShow, "RightExitShow");
			RightExitShow.Name = "RightExitShow";
			RightExitShow.UseVisualStyleBackColor = true;
			RightExitShow.CheckedChanged += new EventHandler(RightExitShow_CheckedChanged);
			RightExitShow.MouseDown += new MouseEventHandler(RightExitGroup_MouseDown);
			// 
			// label15
			// 
			resources.ApplyResources(label15, "label15");
			label15.Name = "label15";
			label15.MouseDown += new MouseEventHandler(RightExitGroup_MouseDown);
			// 
			// RightExitState
			// 
			RightExitState.CausesValidation = false;
			RightExitState.DataBindings.Add(new Binding("Text", SignalRRBindingSource, "State", true, DataSourceUpdateMode.Never));
			RightExitState.DropDownStyle = ComboBoxStyle.DropDownList;
			RightExitState.FormattingEnabled = true;
			resources.ApplyResources(RightExitState, "RightExitState");
			RightExitState.Name = "RightExitState";
			RightExitState.Tag = "Update";
			RightExitState.SelectedIndexChanged += new EventHandler(RightExitState_SelectedIndexChanged);
			RightExitState.MouseDown += new MouseEventHandler(RightExitGroup_MouseDown);
			// 
			// label16
			// 
			resources.ApplyResources(label16, "label16");
			label16.Name = "label16";
			label16.MouseDown += new MouseEventHandler(RightExitGroup_MouseDown);
			// 
			// RightExitTurnout
			// 
			resources.ApplyResources(RightExitTurnout, "RightExitTurnout");
			RightExitTurnout.DataBindings.Add(new Binding("Value", SignalRRBindingSource, "Turnout", true, DataSourceUpdateMode.OnPropertyChanged));
			RightExitTurnout.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
			RightExitTurnout.Name = "RightExitTurnout";
			RightExitTurnout.Tag = "Update";
			TheToolTip.SetToolTip(RightExitTurnout, resources.GetString("RightExitTurnout.ToolTip"));
			RightExitTurnout.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			RightExitTurnout.MouseDown += new MouseEventHandler(RightExitGroup_MouseDown);
			// 
			// LeftExitGroup
			// 
			resources.ApplyResources(LeftExitGroup, "LeftExitGroup");
			LeftExitGroup.Controls.Add(label17);
			LeftExitGroup.Controls.Add(LeftExitFunction);
			LeftExitGroup.Controls.Add(label18);
			LeftExitGroup.Controls.Add(LeftExitDecoder);
			LeftExitGroup.Controls.Add(LeftExitShow);
			LeftExitGroup.Controls.Add(label19);
			LeftExitGroup.Controls.Add(LeftExitState);
			LeftExitGroup.Controls.Add(label20);
			LeftExitGroup.Controls.Add(LeftExitTurnout);
			LeftExitGroup.Name = "LeftExitGroup";
			LeftExitGroup.TabStop = false;
			// 
			// label17
			// 
			resources.ApplyResources(label17, "label17");
			label17.Name = "label17";
			label17.MouseDown += new MouseEventHandler(LeftExitGroup_MouseDown);
			// 
			// LeftExitFunction
			// 
			resources.ApplyResources(LeftExitFunction, "LeftExitFunction");
			LeftExitFunction.DataBindings.Add(new Binding("Value", SignalLRBindingSource, "Function", true, DataSourceUpdateMode.OnPropertyChanged));
			LeftExitFunction.Maximum = new decimal(new int[] { 28, 0, 0, 0 });
			LeftExitFunction.Name = "LeftExitFunction";
			LeftExitFunction.Tag = "Update";
			TheToolTip.SetToolTip(LeftExitFunction, resources.GetString("LeftExitFunction.ToolTip"));
			LeftExitFunction.Value = new decimal(new int[] { 28, 0, 0, 0 });
			LeftExitFunction.MouseDown += new MouseEventHandler(LeftExitGroup_MouseDown);
			// 
			// SignalLRBindingSource
			// 
			SignalLRBindingSource.DataSource = typeof(TurntablePictureBox.BridgeSignal);
			// 
			// label18
			// 
			resources.ApplyResources(label18, "label18");
			label18.Name = "label18";
			label18.MouseDown += new MouseEventHandler(LeftExitGroup_MouseDown);
			// 
			// LeftExitDecoder
			// 
			LeftExitDecoder.DataBindings.Add(new Binding("Value", SignalLRBindingSource, "Address", true, DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(LeftExitDecoder, "LeftExitDecoder");
			LeftExitDecoder.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			LeftExitDecoder.Name = "LeftExitDecoder";
			LeftExitDecoder.Tag = "Update";
			TheToolTip.SetToolTip(LeftExitDecoder, resources.GetString("LeftExitDecoder.ToolTip"));
			LeftExitDecoder.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			LeftExitDecoder.MouseDown += new MouseEventHandler(LeftExitGroup_MouseDown);
			// 
			// LeftExitShow
			// 
			resources.ApplyResources(LeftExitShow, "LeftExitShow");
			LeftExitShow.Name = "LeftExitShow";
			LeftExitShow.UseVisualStyleBackColor = true;
			LeftExitShow.CheckedChanged += new EventHandler(LeftExitShow_CheckedChanged);
			LeftExitShow.MouseDown += new MouseEventHandler(LeftExitGroup_MouseDown);
			// 
			// label19
			// 
			resources.ApplyResources(label19, "label19");
			label19.Name = "label19";
			label19.MouseDown += new MouseEventHandler(LeftExitGroup_MouseDown);
			// 
			// LeftExitState
			// 
			LeftExitState.CausesValidation = false;
			LeftExitState.DataBindings.Add(new Binding("SelectedItem", SignalLRBindingSource, "State", true, DataSourceUpdateMode.Never));
			LeftExitState.DropDownStyle = ComboBoxStyle.DropDownList;
			LeftExitState.FormattingEnabled = true;
			resources.ApplyResources(LeftExitState, "LeftExitState");
			LeftExitState.Name = "LeftExitState";
			LeftExitState.Tag = "Update";
			LeftExitState.SelectedIndexChanged += new EventHandler(LeftExitState_SelectedIndexChanged);
			LeftExitState.MouseDown += new MouseEventHandler(LeftExitGroup_MouseDown);
			// 
			// label20
			// 
			resources.ApplyResources(label20, "label20");
			label20.Name = "label20";
			label20.MouseDown += new MouseEventHandler(LeftExitGroup_MouseDown);
			// 
			// LeftExitTurnout
			// 
			resources.ApplyResources(LeftExitTurnout, "LeftExitTurnout");
			LeftExitTurnout.DataBindings.Add(new Binding("Value", SignalLRBindingSource, "Turnout", true, DataSourceUpdateMode.OnPropertyChanged));
			LeftExitTurnout.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
			LeftExitTurnout.Name = "LeftExitTurnout";
			LeftExitTurnout.Tag = "Update";
			TheToolTip.SetToolTip(LeftExitTurnout, resources.GetString("LeftExitTurnout.ToolTip"));
			LeftExitTurnout.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			LeftExitTurnout.MouseDown += new MouseEventHandler(LeftExitGroup_MouseDown);
			// 
			// label21
			// 
			resources.ApplyResources(label21, "label21");
			label21.Name = "label21";
			label21.MouseDown += new MouseEventHandler(ContentPanel_MouseDown);
			// 
			// label22
			// 
			resources.ApplyResources(label22, "label22");
			label22.Name = "label22";
			label22.MouseDown += new MouseEventHandler(ContentPanel_MouseDown);
			// 
			// EnterBridge
			// 
			resources.ApplyResources(EnterBridge, "EnterBridge");
			EnterBridge.DataBindings.Add(new Binding("Value", TurntableBindingSource, "TurnoutBridgeEnterSignal", true, DataSourceUpdateMode.OnPropertyChanged));
			EnterBridge.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
			EnterBridge.Name = "EnterBridge";
			EnterBridge.Tag = "Update";
			TheToolTip.SetToolTip(EnterBridge, resources.GetString("EnterBridge.ToolTip"));
			EnterBridge.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			EnterBridge.MouseDown += new MouseEventHandler(ContentPanel_MouseDown);
			// 
			// label23
			// 
			resources.ApplyResources(label23, "label23");
			label23.Name = "label23";
			label23.MouseDown += new MouseEventHandler(ContentPanel_MouseDown);
			// 
			// label24
			// 
			resources.ApplyResources(label24, "label24");
			label24.Name = "label24";
			label24.MouseDown += new MouseEventHandler(ContentPanel_MouseDown);
			// 
			// LeaveBridge
			// 
			resources.ApplyResources(LeaveBridge, "LeaveBridge");
			LeaveBridge.DataBindings.Add(new Binding("Value", TurntableBindingSource, "TurnoutBridgeLeaveSignal", true, DataSourceUpdateMode.OnPropertyChanged));
			LeaveBridge.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
			LeaveBridge.Name = "LeaveBridge";
			LeaveBridge.Tag = "Update";
			TheToolTip.SetToolTip(LeaveBridge, resources.GetString("LeaveBridge.ToolTip"));
			LeaveBridge.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			LeaveBridge.MouseDown += new MouseEventHandler(ContentPanel_MouseDown);
			// 
			// TurnTableBridgeSignals
			// 
			resources.ApplyResources(this, "$this");
			MinimumSize = new Size(300, 0);
			Name = "TurnTableBridgeSignals";
			ContentPanel.ResumeLayout(false);
			ContentPanel.PerformLayout();
			((ISupportInitialize)LightTurnout).EndInit();
			((ISupportInitialize)LightBindingSource).EndInit();
			((ISupportInitialize)TurntableBindingSource).EndInit();
			BridgeHouseGroup.ResumeLayout(false);
			BridgeHouseGroup.PerformLayout();
			((ISupportInitialize)LightFunctiion).EndInit();
			((ISupportInitialize)LightDecoder).EndInit();
			LeftEntryGroup.ResumeLayout(false);
			LeftEntryGroup.PerformLayout();
			((ISupportInitialize)numericUpDown3).EndInit();
			((ISupportInitialize)SignalLLBindingSource).EndInit();
			((ISupportInitialize)LeftEntryDecoder).EndInit();
			((ISupportInitialize)LeftEntryTurnout).EndInit();
			RightEntryGroup.ResumeLayout(false);
			RightEntryGroup.PerformLayout();
			((ISupportInitialize)RightEntryFunction).EndInit();
			((ISupportInitialize)SignalRLBindingSource).EndInit();
			((ISupportInitialize)RightEntryDecoder).EndInit();
			((ISupportInitialize)RightEntryTurnout).EndInit();
			RightExitGroup.ResumeLayout(false);
			RightExitGroup.PerformLayout();
			((ISupportInitialize)Function).EndInit();
			((ISupportInitialize)SignalRRBindingSource).EndInit();
			((ISupportInitialize)RightExitDecoder).EndInit();
			((ISupportInitialize)RightExitTurnout).EndInit();
			LeftExitGroup.ResumeLayout(false);
			LeftExitGroup.PerformLayout();
			((ISupportInitialize)LeftExitFunction).EndInit();
			((ISupportInitialize)SignalLRBindingSource).EndInit();
			((ISupportInitialize)LeftExitDecoder).EndInit();
			((ISupportInitialize)LeftExitTurnout).EndInit();
			((ISupportInitialize)EnterBridge).EndInit();
			((ISupportInitialize)LeaveBridge).EndInit();
			ResumeLayout(false);
		}

		private BindingSource LightBindingSource;
		private BindingSource SignalLLBindingSource;
		private BindingSource SignalLRBindingSource;
		private BindingSource SignalRLBindingSource;
		private BindingSource SignalRRBindingSource;
		private NumericUpDown LightTurnout;
		private BindingSource TurntableBindingSource;
		private GroupBox BridgeHouseGroup;
		private Label label1;
		private NumericUpDown LightDecoder;
		private CheckBox ShowLight;
		private Label label6;
		private ComboBox LightState;
		private Label label5;
		private GroupBox LeftEntryGroup;
		private Label label3;
		private NumericUpDown numericUpDown3;
		private Label label4;
		private NumericUpDown LeftEntryDecoder;
		private CheckBox LeftEntryShow;
		private Label label7;
		private ComboBox LeftEntryState;
		private Label label8;
		private NumericUpDown LeftEntryTurnout;
		private Label label2;
		private NumericUpDown LightFunctiion;
		private GroupBox RightEntryGroup;
		private Label label9;
		private NumericUpDown RightEntryFunction;
		private Label label10;
		private NumericUpDown RightEntryDecoder;
		private CheckBox RightEntryShow;
		private Label label11;
		private ComboBox RightEntryState;
		private Label label12;
		private NumericUpDown RightEntryTurnout;
		private GroupBox RightExitGroup;
		private Label label13;
		private NumericUpDown Function;
		private Label label14;
		private NumericUpDown RightExitDecoder;
		private CheckBox RightExitShow;
		private Label label15;
		private ComboBox RightExitState;
		private Label label16;
		private NumericUpDown RightExitTurnout;
		private GroupBox LeftExitGroup;
		private Label label17;
		private NumericUpDown LeftExitFunction;
		private Label label18;
		private NumericUpDown LeftExitDecoder;
		private CheckBox LeftExitShow;
		private Label label19;
		private ComboBox LeftExitState;
		private Label label20;
		private NumericUpDown LeftExitTurnout;
		private Label label21;
		private Label label22;
		private NumericUpDown EnterBridge;
		private Label label23;
		private Label label24;
		private NumericUpDown LeaveBridge;
	}
}
