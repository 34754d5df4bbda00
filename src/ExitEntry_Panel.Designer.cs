using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows;
using System.Security.Permissions;
using System.ComponentModel.Design.Serialization;

namespace TELNOTEC
{
    partial class ExitEntry_Panel
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // A removed exit's panel is disposed while the station, its turntable and the window live on.
            if (disposing)
            {
                CommandStation.Instance.PropertyChanged -= new PropertyChangedEventHandler(Instance_PropertyChanged);
                CommandStation.Instance.tt.PropertyChanged -= new PropertyChangedEventHandler(Tt_PropertyChanged);
                if (_propertyForm != null) _propertyForm.PropertyChanged -= new PropertyChangedEventHandler(_propertyForm_PropertyChanged);
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExitEntry_Panel));
            this.label1 = new System.Windows.Forms.Label();
            this.Position = new System.Windows.Forms.NumericUpDown();
            this.ExitEntryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.TurntableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.Angle = new System.Windows.Forms.NumericUpDown();
            this.Polarity = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.feedbackLabel = new System.Windows.Forms.Label();
            this.FeedbackRight = new System.Windows.Forms.NumericUpDown();
            this.FeedbackLeft = new System.Windows.Forms.NumericUpDown();
            this.feedLeftLabel = new System.Windows.Forms.Label();
            this.feedRightLabel = new System.Windows.Forms.Label();
            this.BorderPanel = new System.Windows.Forms.Panel();
            this.stepsLeftLabel = new System.Windows.Forms.Label();
            this.stepRightLabel = new System.Windows.Forms.Label();
            this.stepLeftLabel = new System.Windows.Forms.Label();
            this.StepsRight = new System.Windows.Forms.NumericUpDown();
            this.StepsLeft = new System.Windows.Forms.NumericUpDown();
            this.stepsRightLabel = new System.Windows.Forms.Label();
            this.Active = new System.Windows.Forms.CheckBox();
            this.TheToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Position)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExitEntryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Angle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FeedbackRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FeedbackLeft)).BeginInit();
            this.BorderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StepsRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepsLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            // 
            // Position
            // 
            this.Position.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ExitEntryBindingSource, "Position", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Position.DataBindings.Add(new System.Windows.Forms.Binding("Maximum", this.TurntableBindingSource, "MaxPositions", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Position.DataBindings.Add(new System.Windows.Forms.Binding("Minimum", this.TurntableBindingSource, "MinPositions", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.Position, "Position");
            this.Position.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.Position.Minimum = new decimal(new int[] {
            48,
            0,
            0,
            -2147483648});
            this.Position.Name = "Position";
            this.Position.Tag = "Update";
            this.TheToolTip.SetToolTip(this.Position, resources.GetString("Position.ToolTip"));
            this.Position.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Position.ValueChanged += new System.EventHandler(this.Position_ValueChanged);
            this.Position.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            // 
            // ExitEntryBindingSource
            // 
            this.ExitEntryBindingSource.DataSource = typeof(TELNOTEC.TurntablePictureBox.ExitEntry);
            // 
            // TurntableBindingSource
            // 
            this.TurntableBindingSource.DataSource = typeof(TELNOTEC.TurnTable);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            // 
            // Angle
            // 
            resources.ApplyResources(this.Angle, "Angle");
            this.Angle.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ExitEntryBindingSource, "Angle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Angle.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.TurntableBindingSource, "CanAngleIncrement", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Angle.DataBindings.Add(new System.Windows.Forms.Binding("Increment", this.TurntableBindingSource, "AngleIncrement", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Angle.DecimalPlaces = 1;
            this.Angle.Increment = new decimal(new int[] {
            75,
            0,
            0,
            65536});
            this.Angle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.Angle.Name = "Angle";
            this.Angle.Tag = "Update";
            this.TheToolTip.SetToolTip(this.Angle, resources.GetString("Angle.ToolTip"));
            this.Angle.ValueChanged += new System.EventHandler(this.Angle_ValueChanged);
            this.Angle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            // 
            // Polarity
            // 
            this.Polarity.CausesValidation = false;
            this.Polarity.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.ExitEntryBindingSource, "Polarity", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Polarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Polarity.FormattingEnabled = true;
            resources.ApplyResources(this.Polarity, "Polarity");
            this.Polarity.Name = "Polarity";
            this.Polarity.Tag = "Update";
            this.TheToolTip.SetToolTip(this.Polarity, resources.GetString("Polarity.ToolTip"));
            this.Polarity.SelectedIndexChanged += new System.EventHandler(this.Polarity_SelectedIndexChanged);
            this.Polarity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            this.label3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            // 
            // feedbackLabel
            // 
            this.feedbackLabel.BackColor = System.Drawing.Color.Transparent;
            this.feedbackLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.TurntableBindingSource, "IsPlusController", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.feedbackLabel, "feedbackLabel");
            this.feedbackLabel.Name = "feedbackLabel";
            this.feedbackLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            // 
            // FeedbackRight
            // 
            resources.ApplyResources(this.FeedbackRight, "FeedbackRight");
            this.FeedbackRight.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ExitEntryBindingSource, "FeedbackRight", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FeedbackRight.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.TurntableBindingSource, "IsStepperOrPlusController", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.FeedbackRight.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.FeedbackRight.Name = "FeedbackRight";
            this.FeedbackRight.Tag = "Update";
            this.TheToolTip.SetToolTip(this.FeedbackRight, resources.GetString("FeedbackRight.ToolTip"));
            this.FeedbackRight.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.FeedbackRight.Enter += new System.EventHandler(this.FeedbackRight_Enter);
            this.FeedbackRight.Leave += new System.EventHandler(this.FeedbackRight_Leave);
            this.FeedbackRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            // 
            // FeedbackLeft
            // 
            this.FeedbackLeft.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ExitEntryBindingSource, "FeedbackLeft", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FeedbackLeft.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.TurntableBindingSource, "IsStepperOrPlusController", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.FeedbackLeft, "FeedbackLeft");
            this.FeedbackLeft.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.FeedbackLeft.Name = "FeedbackLeft";
            this.FeedbackLeft.Tag = "Update";
            this.TheToolTip.SetToolTip(this.FeedbackLeft, resources.GetString("FeedbackLeft.ToolTip"));
            this.FeedbackLeft.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FeedbackLeft.Enter += new System.EventHandler(this.FeedbackLeft_Enter);
            this.FeedbackLeft.Leave += new System.EventHandler(this.FeedbackLeft_Leave);
            this.FeedbackLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            // 
            // feedLeftLabel
            // 
            resources.ApplyResources(this.feedLeftLabel, "feedLeftLabel");
            this.feedLeftLabel.BackColor = System.Drawing.Color.Transparent;
            this.feedLeftLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.TurntableBindingSource, "IsStepperOrPlusController", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.feedLeftLabel.Name = "feedLeftLabel";
            this.feedLeftLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            // 
            // feedRightLabel
            // 
            resources.ApplyResources(this.feedRightLabel, "feedRightLabel");
            this.feedRightLabel.BackColor = System.Drawing.Color.Transparent;
            this.feedRightLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.TurntableBindingSource, "IsStepperOrPlusController", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.feedRightLabel.Name = "feedRightLabel";
            this.feedRightLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            // 
            // BorderPanel
            // 
            resources.ApplyResources(this.BorderPanel, "BorderPanel");
            this.BorderPanel.BackColor = System.Drawing.Color.White;
            this.BorderPanel.Controls.Add(this.stepsLeftLabel);
            this.BorderPanel.Controls.Add(this.stepRightLabel);
            this.BorderPanel.Controls.Add(this.stepLeftLabel);
            this.BorderPanel.Controls.Add(this.StepsRight);
            this.BorderPanel.Controls.Add(this.StepsLeft);
            this.BorderPanel.Controls.Add(this.stepsRightLabel);
            this.BorderPanel.Controls.Add(this.Active);
            this.BorderPanel.Controls.Add(this.Polarity);
            this.BorderPanel.Controls.Add(this.feedRightLabel);
            this.BorderPanel.Controls.Add(this.Position);
            this.BorderPanel.Controls.Add(this.feedLeftLabel);
            this.BorderPanel.Controls.Add(this.label1);
            this.BorderPanel.Controls.Add(this.FeedbackRight);
            this.BorderPanel.Controls.Add(this.Angle);
            this.BorderPanel.Controls.Add(this.FeedbackLeft);
            this.BorderPanel.Controls.Add(this.label2);
            this.BorderPanel.Controls.Add(this.label3);
            this.BorderPanel.Controls.Add(this.feedbackLabel);
            this.BorderPanel.Name = "BorderPanel";
            this.BorderPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            // 
            // stepsLeftLabel
            // 
            resources.ApplyResources(this.stepsLeftLabel, "stepsLeftLabel");
            this.stepsLeftLabel.BackColor = System.Drawing.Color.Transparent;
            this.stepsLeftLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.TurntableBindingSource, "IsStepperController", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.stepsLeftLabel.Name = "stepsLeftLabel";
            // 
            // stepRightLabel
            // 
            resources.ApplyResources(this.stepRightLabel, "stepRightLabel");
            this.stepRightLabel.BackColor = System.Drawing.Color.Transparent;
            this.stepRightLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.TurntableBindingSource, "IsStepperController", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.stepRightLabel.Name = "stepRightLabel";
            // 
            // stepLeftLabel
            // 
            resources.ApplyResources(this.stepLeftLabel, "stepLeftLabel");
            this.stepLeftLabel.BackColor = System.Drawing.Color.Transparent;
            this.stepLeftLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.TurntableBindingSource, "IsStepperController", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.stepLeftLabel.Name = "stepLeftLabel";
            // 
            // StepsRight
            // 
            resources.ApplyResources(this.StepsRight, "StepsRight");
            this.StepsRight.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ExitEntryBindingSource, "StepsRight", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.StepsRight.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.TurntableBindingSource, "IsStepperController", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.StepsRight.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.StepsRight.Name = "StepsRight";
            this.StepsRight.Tag = "Update";
            this.TheToolTip.SetToolTip(this.StepsRight, resources.GetString("StepsRight.ToolTip"));
            this.StepsRight.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.StepsRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            // 
            // StepsLeft
            // 
            this.StepsLeft.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ExitEntryBindingSource, "StepsLeft", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.StepsLeft.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.TurntableBindingSource, "IsStepperController", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.StepsLeft, "StepsLeft");
            this.StepsLeft.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.StepsLeft.Name = "StepsLeft";
            this.StepsLeft.Tag = "Update";
            this.TheToolTip.SetToolTip(this.StepsLeft, resources.GetString("StepsLeft.ToolTip"));
            this.StepsLeft.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StepsLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            // 
            // stepsRightLabel
            // 
            resources.ApplyResources(this.stepsRightLabel, "stepsRightLabel");
            this.stepsRightLabel.BackColor = System.Drawing.Color.Transparent;
            this.stepsRightLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.TurntableBindingSource, "IsStepperController", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.stepsRightLabel.Name = "stepsRightLabel";
            // 
            // Active
            // 
            resources.ApplyResources(this.Active, "Active");
            this.Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.ExitEntryBindingSource, "Active", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Active.Name = "Active";
            this.TheToolTip.SetToolTip(this.Active, resources.GetString("Active.ToolTip"));
            this.Active.UseVisualStyleBackColor = true;
            this.Active.CheckedChanged += new System.EventHandler(this.Active_CheckedChanged);
            this.Active.Click += new System.EventHandler(this.Active_Click);
            // 
            // ExitEntry_Panel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.BorderPanel);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.RoyalBlue;
            this.Name = "ExitEntry_Panel";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitEntry_Panel_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.Position)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExitEntryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Angle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FeedbackRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FeedbackLeft)).EndInit();
            this.BorderPanel.ResumeLayout(false);
            this.BorderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StepsRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepsLeft)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown Position;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown Angle;
        private System.Windows.Forms.ComboBox Polarity;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label feedbackLabel;
        private System.Windows.Forms.NumericUpDown FeedbackRight;
        private System.Windows.Forms.NumericUpDown FeedbackLeft;
        private System.Windows.Forms.Label feedLeftLabel;
        private System.Windows.Forms.Label feedRightLabel;
        private System.Windows.Forms.BindingSource ExitEntryBindingSource;
        private System.Windows.Forms.BindingSource TurntableBindingSource;
        private System.Windows.Forms.Panel BorderPanel;
        private System.Windows.Forms.ToolTip TheToolTip;
        private System.Windows.Forms.CheckBox Active;
        private System.Windows.Forms.Label stepsLeftLabel;
        private System.Windows.Forms.Label stepRightLabel;
        private System.Windows.Forms.Label stepLeftLabel;
        private System.Windows.Forms.NumericUpDown StepsRight;
        private System.Windows.Forms.NumericUpDown StepsLeft;
        private System.Windows.Forms.Label stepsRightLabel;
    }

}
