namespace TELNOTEC
{
    partial class TurnTableBridgeControllerBase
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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TurnTableBridgeControllerBase));
            this.TurntableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.FastSpeed = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.LowSpeed = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.SlowSpeed = new System.Windows.Forms.NumericUpDown();
            this.FastDegree = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.compensationLabel = new System.Windows.Forms.Label();
            this.SpeedCompensation = new System.Windows.Forms.NumericUpDown();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlowSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDegree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpeedCompensation)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.compensationLabel);
            this.ContentPanel.Controls.Add(this.SpeedCompensation);
            this.ContentPanel.Controls.Add(this.label3);
            this.ContentPanel.Controls.Add(this.label2);
            this.ContentPanel.Controls.Add(this.FastDegree);
            this.ContentPanel.Controls.Add(this.label6);
            this.ContentPanel.Controls.Add(this.SlowSpeed);
            this.ContentPanel.Controls.Add(this.label5);
            this.ContentPanel.Controls.Add(this.LowSpeed);
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Controls.Add(this.FastSpeed);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // HeaderLabel
            // 
            resources.ApplyResources(this.HeaderLabel, "HeaderLabel");
            // 
            // TurntableBindingSource
            // 
            this.TurntableBindingSource.DataSource = typeof(TurnTable);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FastSpeed
            // 
            resources.ApplyResources(this.FastSpeed, "FastSpeed");
            this.FastSpeed.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgeMotorFastSpeed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FastSpeed.Maximum = new decimal(new int[] { 126, 0, 0, 0 });
            this.FastSpeed.Name = "FastSpeed";
            this.FastSpeed.Tag = "Update";
            this.TheToolTip.SetToolTip(this.FastSpeed, resources.GetString("FastSpeed.ToolTip"));
            this.FastSpeed.Value = new decimal(new int[] { 126, 0, 0, 0 });
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // LowSpeed
            // 
            resources.ApplyResources(this.LowSpeed, "LowSpeed");
            this.LowSpeed.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgeMotorLowSpeed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.LowSpeed.Maximum = new decimal(new int[] { 126, 0, 0, 0 });
            this.LowSpeed.Name = "LowSpeed";
            this.LowSpeed.Tag = "Update";
            this.TheToolTip.SetToolTip(this.LowSpeed, resources.GetString("LowSpeed.ToolTip"));
            this.LowSpeed.Value = new decimal(new int[] { 126, 0, 0, 0 });
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // SlowSpeed
            // 
            resources.ApplyResources(this.SlowSpeed, "SlowSpeed");
            this.SlowSpeed.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgeMotorSlowSpeed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.SlowSpeed.Maximum = new decimal(new int[] { 126, 0, 0, 0 });
            this.SlowSpeed.Name = "SlowSpeed";
            this.SlowSpeed.Tag = "Update";
            this.TheToolTip.SetToolTip(this.SlowSpeed, resources.GetString("SlowSpeed.ToolTip"));
            this.SlowSpeed.Value = new decimal(new int[] { 126, 0, 0, 0 });
            // 
            // FastDegree
            // 
            this.FastDegree.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgeMotorFastDegree", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FastDegree.DecimalPlaces = 1;
            resources.ApplyResources(this.FastDegree, "FastDegree");
            this.FastDegree.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
            this.FastDegree.Name = "FastDegree";
            this.FastDegree.Tag = "Update";
            this.TheToolTip.SetToolTip(this.FastDegree, resources.GetString("FastDegree.ToolTip"));
            this.FastDegree.Value = new decimal(new int[] { 15, 0, 0, 0 });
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
            // compensationLabel
            // 
            resources.ApplyResources(this.compensationLabel, "compensationLabel");
            this.compensationLabel.Name = "compensationLabel";
            // 
            // SpeedCompensation
            // 
            resources.ApplyResources(this.SpeedCompensation, "SpeedCompensation");
            this.SpeedCompensation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgeMotorCompensation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.SpeedCompensation.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.SpeedCompensation.Minimum = new decimal(new int[] { 20, 0, 0, -2147483648 });
            this.SpeedCompensation.Name = "SpeedCompensation";
            this.SpeedCompensation.Tag = "Update";
            this.TheToolTip.SetToolTip(this.SpeedCompensation, resources.GetString("SpeedCompensation.ToolTip"));
            // 
            // TurnTableBridgeControllerBase
            // 
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(300, 0);
            this.Name = "TurnTableBridgeControllerBase";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlowSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDegree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpeedCompensation)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.NumericUpDown FastSpeed;
        private System.Windows.Forms.Label label6;
        protected System.Windows.Forms.NumericUpDown SlowSpeed;
        private System.Windows.Forms.Label label5;
        protected System.Windows.Forms.NumericUpDown LowSpeed;
        protected System.Windows.Forms.BindingSource TurntableBindingSource;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        protected System.Windows.Forms.NumericUpDown FastDegree;
        protected System.Windows.Forms.NumericUpDown SpeedCompensation;
        protected System.Windows.Forms.Label compensationLabel;
    }
}
