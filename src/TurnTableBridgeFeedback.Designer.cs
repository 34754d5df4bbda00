namespace TELNOTEC
{
    partial class TurnTableBridgeFeedback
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TurnTableBridgeFeedback));
            this.TurntableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.OccupiedBlock = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.OccupiedFeedBack = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.IsTurningFeedback = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.EmergencyFeedback = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.TurningStopped = new System.Windows.Forms.ComboBox();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OccupiedBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OccupiedFeedBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsTurningFeedback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmergencyFeedback)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this.TurningStopped);
            this.ContentPanel.Controls.Add(this.label3);
            this.ContentPanel.Controls.Add(this.label2);
            this.ContentPanel.Controls.Add(this.EmergencyFeedback);
            this.ContentPanel.Controls.Add(this.label6);
            this.ContentPanel.Controls.Add(this.IsTurningFeedback);
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Controls.Add(this.label4);
            this.ContentPanel.Controls.Add(this.OccupiedBlock);
            this.ContentPanel.Controls.Add(this.OccupiedFeedBack);
            this.TheToolTip.SetToolTip(this.ContentPanel, resources.GetString("ContentPanel.ToolTip"));
            // 
            // HeaderLabel
            // 
            resources.ApplyResources(this.HeaderLabel, "HeaderLabel");
            this.TheToolTip.SetToolTip(this.HeaderLabel, resources.GetString("HeaderLabel.ToolTip"));
            // 
            // TurntableBindingSource
            // 
            this.TurntableBindingSource.DataSource = typeof(TurnTable);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.TheToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // OccupiedBlock
            // 
            resources.ApplyResources(this.OccupiedBlock, "OccupiedBlock");
            this.OccupiedBlock.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgeBlock", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.OccupiedBlock.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.OccupiedBlock.Name = "OccupiedBlock";
            this.OccupiedBlock.Tag = "Update";
            this.TheToolTip.SetToolTip(this.OccupiedBlock, resources.GetString("OccupiedBlock.ToolTip"));
            this.OccupiedBlock.Value = new decimal(new int[] { 201, 0, 0, 0 });
            this.OccupiedBlock.ValueChanged += new System.EventHandler(this.OccupiedBlock_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.TheToolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // OccupiedFeedBack
            // 
            resources.ApplyResources(this.OccupiedFeedBack, "OccupiedFeedBack");
            this.OccupiedFeedBack.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgeFeedback", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.OccupiedFeedBack.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.OccupiedFeedBack.Name = "OccupiedFeedBack";
            this.OccupiedFeedBack.Tag = "Update";
            this.TheToolTip.SetToolTip(this.OccupiedFeedBack, resources.GetString("OccupiedFeedBack.ToolTip"));
            this.OccupiedFeedBack.Value = new decimal(new int[] { 201, 0, 0, 0 });
            this.OccupiedFeedBack.ValueChanged += new System.EventHandler(this.OccupiedFeedBack_ValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.TheToolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // IsTurningFeedback
            // 
            resources.ApplyResources(this.IsTurningFeedback, "IsTurningFeedback");
            this.IsTurningFeedback.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgeTurningFeedback", true));
            this.IsTurningFeedback.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.IsTurningFeedback.Name = "IsTurningFeedback";
            this.IsTurningFeedback.Tag = "Update";
            this.TheToolTip.SetToolTip(this.IsTurningFeedback, resources.GetString("IsTurningFeedback.ToolTip"));
            this.IsTurningFeedback.Value = new decimal(new int[] { 200, 0, 0, 0 });
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.TheToolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // EmergencyFeedback
            // 
            resources.ApplyResources(this.EmergencyFeedback, "EmergencyFeedback");
            this.EmergencyFeedback.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "EmergencyFeedback", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.EmergencyFeedback.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.EmergencyFeedback.Name = "EmergencyFeedback";
            this.EmergencyFeedback.Tag = "Update";
            this.TheToolTip.SetToolTip(this.EmergencyFeedback, resources.GetString("EmergencyFeedback.ToolTip"));
            this.EmergencyFeedback.Value = new decimal(new int[] { 202, 0, 0, 0 });
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.TheToolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // TurningStopped
            // 
            resources.ApplyResources(this.TurningStopped, "TurningStopped");
            this.TurningStopped.CausesValidation = false;
            this.TurningStopped.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TurningStopped.FormattingEnabled = true;
            this.TurningStopped.Items.AddRange(new object[] {
            resources.GetString("TurningStopped.Items"),
            resources.GetString("TurningStopped.Items1")});
            this.TurningStopped.Name = "TurningStopped";
            this.TurningStopped.Tag = "Update";
            this.TheToolTip.SetToolTip(this.TurningStopped, resources.GetString("TurningStopped.ToolTip"));
            // 
            // TurnTableBridgeFeedback
            // 
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(300, 0);
            this.Name = "TurnTableBridgeFeedback";
            this.TheToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OccupiedBlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OccupiedFeedBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsTurningFeedback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmergencyFeedback)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource TurntableBindingSource;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown OccupiedBlock;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown OccupiedFeedBack;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown IsTurningFeedback;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown EmergencyFeedback;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox TurningStopped;
    }
}
