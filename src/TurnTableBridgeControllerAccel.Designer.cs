namespace TELNOTEC {
	partial class TurnTableBridgeControllerAccel {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TurnTableBridgeControllerAccel));
            this.AccelerationLabel = new System.Windows.Forms.Label();
            this.Acceleration = new System.Windows.Forms.NumericUpDown();
            this.DecelerationLabel = new System.Windows.Forms.Label();
            this.Deceleration = new System.Windows.Forms.NumericUpDown();
            this.PWM_label = new System.Windows.Forms.Label();
            this.PWMFrequency = new System.Windows.Forms.ComboBox();
            this.PulseTimeLabel = new System.Windows.Forms.Label();
            this.RelayPulseTime = new System.Windows.Forms.NumericUpDown();
            this.PulseWaitLabel = new System.Windows.Forms.Label();
            this.RelayWaitTime = new System.Windows.Forms.NumericUpDown();
            this.MotorWaitLabel = new System.Windows.Forms.Label();
            this.MotorWaitTime = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.FastSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlowSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDegree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpeedCompensation)).BeginInit();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Acceleration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Deceleration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelayPulseTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelayWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MotorWaitTime)).BeginInit();
            this.SuspendLayout();
            // 
            // FastSpeed
            // 
            resources.ApplyResources(this.FastSpeed, "FastSpeed");
            this.TheToolTip.SetToolTip(this.FastSpeed, resources.GetString("FastSpeed.ToolTip"));
            // 
            // SlowSpeed
            // 
            resources.ApplyResources(this.SlowSpeed, "SlowSpeed");
            this.TheToolTip.SetToolTip(this.SlowSpeed, resources.GetString("SlowSpeed.ToolTip"));
            // 
            // LowSpeed
            // 
            resources.ApplyResources(this.LowSpeed, "LowSpeed");
            this.TheToolTip.SetToolTip(this.LowSpeed, resources.GetString("LowSpeed.ToolTip"));
            // 
            // TurntableBindingSource
            // 
            this.TurntableBindingSource.Position = 0;
            // 
            // FastDegree
            // 
            this.TheToolTip.SetToolTip(this.FastDegree, resources.GetString("FastDegree.ToolTip"));
            // 
            // SpeedCompensation
            // 
            resources.ApplyResources(this.SpeedCompensation, "SpeedCompensation");
            this.TheToolTip.SetToolTip(this.SpeedCompensation, resources.GetString("SpeedCompensation.ToolTip"));
            // 
            // compensationLabel
            // 
            resources.ApplyResources(this.compensationLabel, "compensationLabel");
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.MotorWaitLabel);
            this.ContentPanel.Controls.Add(this.MotorWaitTime);
            this.ContentPanel.Controls.Add(this.PulseWaitLabel);
            this.ContentPanel.Controls.Add(this.RelayWaitTime);
            this.ContentPanel.Controls.Add(this.PulseTimeLabel);
            this.ContentPanel.Controls.Add(this.RelayPulseTime);
            this.ContentPanel.Controls.Add(this.PWMFrequency);
            this.ContentPanel.Controls.Add(this.PWM_label);
            this.ContentPanel.Controls.Add(this.DecelerationLabel);
            this.ContentPanel.Controls.Add(this.Deceleration);
            this.ContentPanel.Controls.Add(this.AccelerationLabel);
            this.ContentPanel.Controls.Add(this.Acceleration);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.SetChildIndex(this.compensationLabel, 0);
            this.ContentPanel.Controls.SetChildIndex(this.SpeedCompensation, 0);
            this.ContentPanel.Controls.SetChildIndex(this.FastSpeed, 0);
            this.ContentPanel.Controls.SetChildIndex(this.LowSpeed, 0);
            this.ContentPanel.Controls.SetChildIndex(this.SlowSpeed, 0);
            this.ContentPanel.Controls.SetChildIndex(this.FastDegree, 0);
            this.ContentPanel.Controls.SetChildIndex(this.Acceleration, 0);
            this.ContentPanel.Controls.SetChildIndex(this.AccelerationLabel, 0);
            this.ContentPanel.Controls.SetChildIndex(this.Deceleration, 0);
            this.ContentPanel.Controls.SetChildIndex(this.DecelerationLabel, 0);
            this.ContentPanel.Controls.SetChildIndex(this.PWM_label, 0);
            this.ContentPanel.Controls.SetChildIndex(this.PWMFrequency, 0);
            this.ContentPanel.Controls.SetChildIndex(this.RelayPulseTime, 0);
            this.ContentPanel.Controls.SetChildIndex(this.PulseTimeLabel, 0);
            this.ContentPanel.Controls.SetChildIndex(this.RelayWaitTime, 0);
            this.ContentPanel.Controls.SetChildIndex(this.PulseWaitLabel, 0);
            this.ContentPanel.Controls.SetChildIndex(this.MotorWaitTime, 0);
            this.ContentPanel.Controls.SetChildIndex(this.MotorWaitLabel, 0);
            // 
            // AccelerationLabel
            // 
            resources.ApplyResources(this.AccelerationLabel, "AccelerationLabel");
            this.AccelerationLabel.Name = "AccelerationLabel";
            // 
            // Acceleration
            // 
            resources.ApplyResources(this.Acceleration, "Acceleration");
            this.Acceleration.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgeMotorAcceleration", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Acceleration.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Acceleration.Name = "Acceleration";
            this.Acceleration.Tag = "Update";
            this.TheToolTip.SetToolTip(this.Acceleration, resources.GetString("Acceleration.ToolTip"));
            this.Acceleration.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // DecelerationLabel
            // 
            resources.ApplyResources(this.DecelerationLabel, "DecelerationLabel");
            this.DecelerationLabel.Name = "DecelerationLabel";
            // 
            // Deceleration
            // 
            resources.ApplyResources(this.Deceleration, "Deceleration");
            this.Deceleration.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgeMotorDeceleration", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Deceleration.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Deceleration.Name = "Deceleration";
            this.Deceleration.Tag = "Update";
            this.TheToolTip.SetToolTip(this.Deceleration, resources.GetString("Deceleration.ToolTip"));
            this.Deceleration.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // PWM_label
            // 
            resources.ApplyResources(this.PWM_label, "PWM_label");
            this.PWM_label.Name = "PWM_label";
            // 
            // PWMFrequency
            // 
            resources.ApplyResources(this.PWMFrequency, "PWMFrequency");
            this.PWMFrequency.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.TurntableBindingSource, "IsRocoH0Turntable", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.PWMFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PWMFrequency.FormattingEnabled = true;
            this.PWMFrequency.Items.AddRange(new object[] {
            resources.GetString("PWMFrequency.Items"),
            resources.GetString("PWMFrequency.Items1")});
            this.PWMFrequency.Name = "PWMFrequency";
            this.PWMFrequency.Tag = "Update";
            this.TheToolTip.SetToolTip(this.PWMFrequency, resources.GetString("PWMFrequency.ToolTip"));
            // 
            // PulseTimeLabel
            // 
            resources.ApplyResources(this.PulseTimeLabel, "PulseTimeLabel");
            this.PulseTimeLabel.Name = "PulseTimeLabel";
            // 
            // RelayPulseTime
            // 
            resources.ApplyResources(this.RelayPulseTime, "RelayPulseTime");
            this.RelayPulseTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgePulseTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.RelayPulseTime.DataBindings.Add(new System.Windows.Forms.Binding("Maximum", this.TurntableBindingSource, "BridgePulseWait", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.RelayPulseTime.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.RelayPulseTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.RelayPulseTime.Minimum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.RelayPulseTime.Name = "RelayPulseTime";
            this.RelayPulseTime.Tag = "Update";
            this.TheToolTip.SetToolTip(this.RelayPulseTime, resources.GetString("RelayPulseTime.ToolTip"));
            this.RelayPulseTime.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            // 
            // PulseWaitLabel
            // 
            resources.ApplyResources(this.PulseWaitLabel, "PulseWaitLabel");
            this.PulseWaitLabel.Name = "PulseWaitLabel";
            // 
            // RelayWaitTime
            // 
            resources.ApplyResources(this.RelayWaitTime, "RelayWaitTime");
            this.RelayWaitTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgePulseWait", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.RelayWaitTime.DataBindings.Add(new System.Windows.Forms.Binding("Minimum", this.TurntableBindingSource, "BridgePulseTime", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.RelayWaitTime.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.RelayWaitTime.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.RelayWaitTime.Name = "RelayWaitTime";
            this.RelayWaitTime.Tag = "Update";
            this.TheToolTip.SetToolTip(this.RelayWaitTime, resources.GetString("RelayWaitTime.ToolTip"));
            this.RelayWaitTime.Value = new decimal(new int[] {
            750,
            0,
            0,
            0});
            // 
            // MotorWaitLabel
            // 
            resources.ApplyResources(this.MotorWaitLabel, "MotorWaitLabel");
            this.MotorWaitLabel.Name = "MotorWaitLabel";
            // 
            // MotorWaitTime
            // 
            resources.ApplyResources(this.MotorWaitTime, "MotorWaitTime");
            this.MotorWaitTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgeMotorWait", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.MotorWaitTime.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MotorWaitTime.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.MotorWaitTime.Minimum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.MotorWaitTime.Name = "MotorWaitTime";
            this.MotorWaitTime.Tag = "Update";
            this.TheToolTip.SetToolTip(this.MotorWaitTime, resources.GetString("MotorWaitTime.ToolTip"));
            this.MotorWaitTime.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // TurnTableBridgeControllerAccel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "TurnTableBridgeControllerAccel";
            ((System.ComponentModel.ISupportInitialize)(this.FastSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlowSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDegree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpeedCompensation)).EndInit();
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Acceleration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Deceleration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelayPulseTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelayWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MotorWaitTime)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion

		protected System.Windows.Forms.NumericUpDown Deceleration;
		protected System.Windows.Forms.NumericUpDown Acceleration;
		protected System.Windows.Forms.Label PWM_label;
		protected System.Windows.Forms.ComboBox PWMFrequency;
		protected System.Windows.Forms.Label DecelerationLabel;
		protected System.Windows.Forms.Label AccelerationLabel;
		protected System.Windows.Forms.Label PulseWaitLabel;
		protected System.Windows.Forms.NumericUpDown RelayWaitTime;
		protected System.Windows.Forms.Label PulseTimeLabel;
		protected System.Windows.Forms.NumericUpDown RelayPulseTime;
		protected System.Windows.Forms.Label MotorWaitLabel;
		protected System.Windows.Forms.NumericUpDown MotorWaitTime;

	}
}
