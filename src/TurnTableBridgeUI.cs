/*
 * Shows a turntable bridge's settings in an expandable panel, pairing each of three step boxes
 * with a time box. The step, bridge length and gauge boxes are bound through a BindingSource to
 * the command station's current turntable. That turntable is added on load and swapped whenever
 * the station reports a change to tt. The time boxes are unbound: they get their values from the
 * step boxes through the conversion pair, and editing either box of a pair updates the other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TELNOTEC
{
    public class TurnTableBridgeUI : Expander
    {
        private System.Windows.Forms.BindingSource TurntableBindingSource;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown StepSlow;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown Step;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown StepLow;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown TrackGauge;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown BridgeLength;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown Rotate180in;
        private System.Windows.Forms.NumericUpDown Rotate180inSlow;
        private System.Windows.Forms.NumericUpDown Rotate180inLow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;

        /// <summary>
        /// Feedback guards: a handler raises its flag while it writes the partner box, and the
        /// partner's handler then skips writing back.
        /// </summary>
        bool settingStep = false;
        bool settingStepSlow = false;
        bool settingStepLow = false;
        bool setting180 = false;
        bool setting180Slow = false;
        bool setting180Low = false;

        private System.ComponentModel.IContainer components = null;

        public TurnTableBridgeUI()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Link the bindings to update when the selected turntable changes.
            CommandStation.Instance.PropertyChanged += new PropertyChangedEventHandler(Instance_PropertyChanged);
            // The current turntable becomes the binding's only item, and its values can fire the
            // step handlers, which refill the time boxes.
            TurntableBindingSource.Add(CommandStation.Instance.tt);

            base.OnLoad(e);
        }

        private void Instance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "tt")
            {
                // The turntable has changed, so rebind to the new one.
                TurntableBindingSource.SuspendBinding();
                TurntableBindingSource.Clear();
                TurntableBindingSource.Add(CommandStation.Instance.tt);
                // Passing false signals that item values changed, not the property list, so each
                // bound box rereads from the new turntable.
                TurntableBindingSource.ResetBindings(false);
                TurntableBindingSource.ResumeBinding();
            }
        }

        /// <summary>
        /// Inverse of TimeFromStep. For example, a time of 35 gives 180 / 700 ≈ 0.2571. The time
        /// boxes run from 0.05 to 144, the times of the step boxes' 180 and 0.0625.
        /// </summary>
        decimal StepFromTime(decimal time)
        {
            return 180 / (time*20);
        }
        decimal TimeFromStep(decimal step)
        {
            // Evaluated as (180 / step) / 20, which equals 9 / step, the same formula as
            // StepFromTime. A step of 0.25 gives 720 / 20 = 36.
            return 180 / step/20;
        }
        /// <summary>
        /// A direct step change writes only the fast time. The guard then stops
        /// Rotate180in_ValueChanged from writing Step back and from rescaling the slow and low
        /// times, so those change only when the fast time box itself is edited.
        /// </summary>
        private void Step_ValueChanged(object sender, EventArgs e)
        {
            settingStep = true;
            if (!setting180) Rotate180in.Value = TimeFromStep(Step.Value);
            settingStep = false;
        }
        private void StepSlow_ValueChanged(object sender, EventArgs e)
        {
            settingStepSlow = true;
            if (!setting180Slow) Rotate180inSlow.Value = TimeFromStep(StepSlow.Value);
            settingStepSlow = false;
        }
        private void StepLow_ValueChanged(object sender, EventArgs e)
        {
            settingStepLow = true;
            if (!setting180Low) Rotate180inLow.Value = TimeFromStep(StepLow.Value);
            settingStepLow = false;
        }
        private void Rotate180in_ValueChanged(object sender, EventArgs e)
        {
            setting180 = true;
            if (!settingStep)
            {
                Step.Value = StepFromTime(Rotate180in.Value);
                // The slow and low times are the fast time scaled by fast / slow and fast / low
                // motor speed. With speeds 100 and 50, the result is twice the fast time, at most
                // the box's maximum. These writes fire their own handlers, which update StepSlow
                // and StepLow in turn.
                Rotate180inSlow.Value = Math.Min(Rotate180inSlow.Maximum, Rotate180in.Value * ((decimal)CommandStation.Instance.tt.BridgeMotorFastSpeed / CommandStation.Instance.tt.BridgeMotorSlowSpeed));
                Rotate180inLow.Value = Math.Min(Rotate180inLow.Maximum, Rotate180in.Value * ((decimal)CommandStation.Instance.tt.BridgeMotorFastSpeed / CommandStation.Instance.tt.BridgeMotorLowSpeed));
            }
            setting180 = false;
        }
        private void Rotate180inSlow_ValueChanged(object sender, EventArgs e)
        {
            setting180Slow = true;
            if (!settingStepSlow) StepSlow.Value = StepFromTime(Rotate180inSlow.Value);
            setting180Slow = false;
        }
        private void Rotate180inLow_ValueChanged(object sender, EventArgs e)
        {
            setting180Low = true;
            if (!settingStepLow) StepLow.Value = StepFromTime(Rotate180inLow.Value);
            setting180Low = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Detaches from the CommandStation singleton so it stops calling this control after
            // disposal. A new delegate removes the old one because delegates compare equal by
            // target and method.
            if (disposing) CommandStation.Instance.PropertyChanged -= new PropertyChangedEventHandler(Instance_PropertyChanged);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each decimal array keeps its scale in bits 16 to 23 of the last element, so 262144 means
        /// four places and 131072 means two. Value bindings push edits to the turntable at once,
        /// while the Enabled bindings only read CanEditBridgeParams. Handlers are attached after
        /// each initial Value, so those first assignments fire none.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TurnTableBridgeUI));
            this.TurntableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.StepSlow = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.Step = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.StepLow = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.BridgeLength = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.TrackGauge = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.Rotate180in = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.Rotate180inLow = new System.Windows.Forms.NumericUpDown();
            this.Rotate180inSlow = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepSlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Step)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BridgeLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackGauge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rotate180in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rotate180inLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rotate180inSlow)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.label11);
            this.ContentPanel.Controls.Add(this.label10);
            this.ContentPanel.Controls.Add(this.label8);
            this.ContentPanel.Controls.Add(this.label7);
            this.ContentPanel.Controls.Add(this.label2);
            this.ContentPanel.Controls.Add(this.Rotate180inSlow);
            this.ContentPanel.Controls.Add(this.Rotate180inLow);
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Controls.Add(this.Rotate180in);
            this.ContentPanel.Controls.Add(this.label15);
            this.ContentPanel.Controls.Add(this.TrackGauge);
            this.ContentPanel.Controls.Add(this.label16);
            this.ContentPanel.Controls.Add(this.label13);
            this.ContentPanel.Controls.Add(this.BridgeLength);
            this.ContentPanel.Controls.Add(this.label14);
            this.ContentPanel.Controls.Add(this.label9);
            this.ContentPanel.Controls.Add(this.StepLow);
            this.ContentPanel.Controls.Add(this.label12);
            this.ContentPanel.Controls.Add(this.label3);
            this.ContentPanel.Controls.Add(this.StepSlow);
            this.ContentPanel.Controls.Add(this.label4);
            this.ContentPanel.Controls.Add(this.Step);
            this.ContentPanel.Controls.Add(this.label6);
            this.ContentPanel.Controls.Add(this.label5);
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // StepSlow
            // 
            resources.ApplyResources(this.StepSlow, "StepSlow");
            this.StepSlow.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "RotationStepSlow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.StepSlow.DecimalPlaces = 4;
            this.StepSlow.Increment = new decimal(new int[] { 625, 0, 0, 262144 });
            this.StepSlow.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.StepSlow.Minimum = new decimal(new int[] { 625, 0, 0, 262144 });
            this.StepSlow.Name = "StepSlow";
            this.StepSlow.Tag = "Update";
            this.TheToolTip.SetToolTip(this.StepSlow, resources.GetString("StepSlow.ToolTip"));
            this.StepSlow.Value = new decimal(new int[] { 625, 0, 0, 262144 });
            this.StepSlow.ValueChanged += new System.EventHandler(this.StepSlow_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // Step
            // 
            resources.ApplyResources(this.Step, "Step");
            this.Step.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "RotationStep", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Step.DecimalPlaces = 4;
            this.Step.Increment = new decimal(new int[] { 625, 0, 0, 262144 });
            this.Step.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.Step.Minimum = new decimal(new int[] { 625, 0, 0, 262144 });
            this.Step.Name = "Step";
            this.Step.Tag = "Update";
            this.TheToolTip.SetToolTip(this.Step, resources.GetString("Step.ToolTip"));
            this.Step.Value = new decimal(new int[] { 625, 0, 0, 262144 });
            this.Step.ValueChanged += new System.EventHandler(this.Step_ValueChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // StepLow
            // 
            resources.ApplyResources(this.StepLow, "StepLow");
            this.StepLow.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "RotationStepLow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.StepLow.DecimalPlaces = 4;
            this.StepLow.Increment = new decimal(new int[] { 625, 0, 0, 262144 });
            this.StepLow.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.StepLow.Minimum = new decimal(new int[] { 625, 0, 0, 262144 });
            this.StepLow.Name = "StepLow";
            this.StepLow.Tag = "Update";
            this.TheToolTip.SetToolTip(this.StepLow, resources.GetString("StepLow.ToolTip"));
            this.StepLow.Value = new decimal(new int[] { 625, 0, 0, 262144 });
            this.StepLow.ValueChanged += new System.EventHandler(this.StepLow_ValueChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // BridgeLength
            // 
            resources.ApplyResources(this.BridgeLength, "BridgeLength");
            this.BridgeLength.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgeLength", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BridgeLength.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.TurntableBindingSource, "CanEditBridgeParams", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.BridgeLength.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.BridgeLength.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.BridgeLength.Name = "BridgeLength";
            this.BridgeLength.Tag = "Update";
            this.TheToolTip.SetToolTip(this.BridgeLength, resources.GetString("BridgeLength.ToolTip"));
            this.BridgeLength.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // TrackGauge
            // 
            resources.ApplyResources(this.TrackGauge, "TrackGauge");
            this.TrackGauge.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "TrackGauge", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TrackGauge.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.TurntableBindingSource, "CanEditBridgeParams", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.TrackGauge.DecimalPlaces = 1;
            this.TrackGauge.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
            this.TrackGauge.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.TrackGauge.Name = "TrackGauge";
            this.TrackGauge.Tag = "Update";
            this.TheToolTip.SetToolTip(this.TrackGauge, resources.GetString("TrackGauge.ToolTip"));
            this.TrackGauge.Value = new decimal(new int[] { 165, 0, 0, 65536 });
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // Rotate180in
            // 
            this.Rotate180in.DecimalPlaces = 1;
            resources.ApplyResources(this.Rotate180in, "Rotate180in");
            this.Rotate180in.Maximum = new decimal(new int[] { 144, 0, 0, 0 });
            this.Rotate180in.Minimum = new decimal(new int[] { 5, 0, 0, 131072 });
            this.Rotate180in.Name = "Rotate180in";
            this.Rotate180in.Tag = "Update";
            this.TheToolTip.SetToolTip(this.Rotate180in, resources.GetString("Rotate180in.ToolTip"));
            this.Rotate180in.Value = new decimal(new int[] { 35, 0, 0, 0 });
            this.Rotate180in.ValueChanged += new System.EventHandler(this.Rotate180in_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Rotate180inLow
            // 
            this.Rotate180inLow.DecimalPlaces = 1;
            resources.ApplyResources(this.Rotate180inLow, "Rotate180inLow");
            this.Rotate180inLow.Maximum = new decimal(new int[] { 144, 0, 0, 0 });
            this.Rotate180inLow.Minimum = new decimal(new int[] { 5, 0, 0, 131072 });
            this.Rotate180inLow.Name = "Rotate180inLow";
            this.Rotate180inLow.Tag = "Update";
            this.TheToolTip.SetToolTip(this.Rotate180inLow, resources.GetString("Rotate180inLow.ToolTip"));
            this.Rotate180inLow.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.Rotate180inLow.ValueChanged += new System.EventHandler(this.Rotate180inLow_ValueChanged);
            // 
            // Rotate180inSlow
            // 
            this.Rotate180inSlow.DecimalPlaces = 1;
            resources.ApplyResources(this.Rotate180inSlow, "Rotate180inSlow");
            this.Rotate180inSlow.Maximum = new decimal(new int[] { 144, 0, 0, 0 });
            this.Rotate180inSlow.Minimum = new decimal(new int[] { 5, 0, 0, 131072 });
            this.Rotate180inSlow.Name = "Rotate180inSlow";
            this.Rotate180inSlow.Tag = "Update";
            this.TheToolTip.SetToolTip(this.Rotate180inSlow, resources.GetString("Rotate180inSlow.ToolTip"));
            this.Rotate180inSlow.Value = new decimal(new int[] { 72, 0, 0, 0 });
            this.Rotate180inSlow.ValueChanged += new System.EventHandler(this.Rotate180inSlow_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // TurnTableBridgeUI
            // 
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(300, 0);
            this.Name = "TurnTableBridgeUI";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepSlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Step)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BridgeLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackGauge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rotate180in)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rotate180inLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rotate180inSlow)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
