/*
 * Settings panel that adds solenoid function and motor decoder address spinners to the inherited
 * acceleration controls. Both spinners are bound to TurntableBindingSource, and layout and
 * tooltips come from the class's resources.
 */
namespace TELNOTEC
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class TurnTableProfiControllerBase : TurnTableBridgeControllerAccel
    {
        private Label label3;
        /// <summary>
        /// Protected so the 5000 panel can replace its tooltip.
        /// </summary>
        protected NumericUpDown SolenoidFunction;
        private IContainer components = null;
        private Label label4;
        protected NumericUpDown MotorAddress;

        public TurnTableProfiControllerBase()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(TurnTableProfiControllerBase));
            this.label3 = new Label();
            this.SolenoidFunction = new NumericUpDown();
            this.label4 = new Label();
            this.MotorAddress = new NumericUpDown();
            ((ISupportInitialize) this.Deceleration).BeginInit();
            ((ISupportInitialize) this.Acceleration).BeginInit();
            ((ISupportInitialize) this.RelayWaitTime).BeginInit();
            ((ISupportInitialize) this.RelayPulseTime).BeginInit();
            ((ISupportInitialize) this.MotorWaitTime).BeginInit();
            ((ISupportInitialize) this.FastSpeed).BeginInit();
            ((ISupportInitialize) this.SlowSpeed).BeginInit();
            ((ISupportInitialize) this.LowSpeed).BeginInit();
            ((ISupportInitialize) this.TurntableBindingSource).BeginInit();
            ((ISupportInitialize) this.FastDegree).BeginInit();
            ((ISupportInitialize) this.SpeedCompensation).BeginInit();
            this.ContentPanel.SuspendLayout();
            ((ISupportInitialize) this.SolenoidFunction).BeginInit();
            ((ISupportInitialize) this.MotorAddress).BeginInit();
            base.SuspendLayout();
            manager.ApplyResources(this.Deceleration, "Deceleration");
            this.TheToolTip.SetToolTip(this.Deceleration, manager.GetString("Deceleration.ToolTip"));
            manager.ApplyResources(this.Acceleration, "Acceleration");
            this.TheToolTip.SetToolTip(this.Acceleration, manager.GetString("Acceleration.ToolTip"));
            manager.ApplyResources(this.PWM_label, "PWM_label");
            this.TheToolTip.SetToolTip(this.PWM_label, manager.GetString("PWM_label.ToolTip"));
            manager.ApplyResources(this.PWMFrequency, "PWMFrequency");
            this.TheToolTip.SetToolTip(this.PWMFrequency, manager.GetString("PWMFrequency.ToolTip"));
            manager.ApplyResources(this.DecelerationLabel, "DecelerationLabel");
            this.TheToolTip.SetToolTip(this.DecelerationLabel, manager.GetString("DecelerationLabel.ToolTip"));
            manager.ApplyResources(this.AccelerationLabel, "AccelerationLabel");
            this.TheToolTip.SetToolTip(this.AccelerationLabel, manager.GetString("AccelerationLabel.ToolTip"));
            manager.ApplyResources(this.PulseWaitLabel, "PulseWaitLabel");
            this.TheToolTip.SetToolTip(this.PulseWaitLabel, manager.GetString("PulseWaitLabel.ToolTip"));
            manager.ApplyResources(this.RelayWaitTime, "RelayWaitTime");
            this.TheToolTip.SetToolTip(this.RelayWaitTime, manager.GetString("RelayWaitTime.ToolTip"));
            manager.ApplyResources(this.PulseTimeLabel, "PulseTimeLabel");
            this.TheToolTip.SetToolTip(this.PulseTimeLabel, manager.GetString("PulseTimeLabel.ToolTip"));
            manager.ApplyResources(this.RelayPulseTime, "RelayPulseTime");
            this.TheToolTip.SetToolTip(this.RelayPulseTime, manager.GetString("RelayPulseTime.ToolTip"));
            manager.ApplyResources(this.MotorWaitLabel, "MotorWaitLabel");
            this.TheToolTip.SetToolTip(this.MotorWaitLabel, manager.GetString("MotorWaitLabel.ToolTip"));
            manager.ApplyResources(this.MotorWaitTime, "MotorWaitTime");
            this.TheToolTip.SetToolTip(this.MotorWaitTime, manager.GetString("MotorWaitTime.ToolTip"));
            manager.ApplyResources(this.FastSpeed, "FastSpeed");
            this.TheToolTip.SetToolTip(this.FastSpeed, manager.GetString("FastSpeed.ToolTip"));
            manager.ApplyResources(this.SlowSpeed, "SlowSpeed");
            this.TheToolTip.SetToolTip(this.SlowSpeed, manager.GetString("SlowSpeed.ToolTip"));
            manager.ApplyResources(this.LowSpeed, "LowSpeed");
            this.TheToolTip.SetToolTip(this.LowSpeed, manager.GetString("LowSpeed.ToolTip"));
            this.TurntableBindingSource.Position = 0;
            manager.ApplyResources(this.FastDegree, "FastDegree");
            this.TheToolTip.SetToolTip(this.FastDegree, manager.GetString("FastDegree.ToolTip"));
            manager.ApplyResources(this.SpeedCompensation, "SpeedCompensation");
            this.TheToolTip.SetToolTip(this.SpeedCompensation, manager.GetString("SpeedCompensation.ToolTip"));
            manager.ApplyResources(this.compensationLabel, "compensationLabel");
            this.TheToolTip.SetToolTip(this.compensationLabel, manager.GetString("compensationLabel.ToolTip"));
            manager.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this.label3);
            this.ContentPanel.Controls.Add(this.SolenoidFunction);
            this.ContentPanel.Controls.Add(this.label4);
            this.ContentPanel.Controls.Add(this.MotorAddress);
            this.TheToolTip.SetToolTip(this.ContentPanel, manager.GetString("ContentPanel.ToolTip"));
            this.ContentPanel.Controls.SetChildIndex(this.MotorWaitTime, 0);
            this.ContentPanel.Controls.SetChildIndex(this.MotorWaitLabel, 0);
            this.ContentPanel.Controls.SetChildIndex(this.RelayPulseTime, 0);
            this.ContentPanel.Controls.SetChildIndex(this.PulseTimeLabel, 0);
            this.ContentPanel.Controls.SetChildIndex(this.RelayWaitTime, 0);
            this.ContentPanel.Controls.SetChildIndex(this.PulseWaitLabel, 0);
            this.ContentPanel.Controls.SetChildIndex(this.compensationLabel, 0);
            this.ContentPanel.Controls.SetChildIndex(this.AccelerationLabel, 0);
            this.ContentPanel.Controls.SetChildIndex(this.DecelerationLabel, 0);
            this.ContentPanel.Controls.SetChildIndex(this.SpeedCompensation, 0);
            this.ContentPanel.Controls.SetChildIndex(this.PWM_label, 0);
            this.ContentPanel.Controls.SetChildIndex(this.PWMFrequency, 0);
            this.ContentPanel.Controls.SetChildIndex(this.FastSpeed, 0);
            this.ContentPanel.Controls.SetChildIndex(this.LowSpeed, 0);
            this.ContentPanel.Controls.SetChildIndex(this.SlowSpeed, 0);
            this.ContentPanel.Controls.SetChildIndex(this.FastDegree, 0);
            this.ContentPanel.Controls.SetChildIndex(this.Acceleration, 0);
            this.ContentPanel.Controls.SetChildIndex(this.Deceleration, 0);
            this.ContentPanel.Controls.SetChildIndex(this.MotorAddress, 0);
            this.ContentPanel.Controls.SetChildIndex(this.label4, 0);
            this.ContentPanel.Controls.SetChildIndex(this.SolenoidFunction, 0);
            this.ContentPanel.Controls.SetChildIndex(this.label3, 0);
            manager.ApplyResources(this.HeaderLabel, "HeaderLabel");
            this.TheToolTip.SetToolTip(this.HeaderLabel, manager.GetString("HeaderLabel.ToolTip"));
            manager.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.TheToolTip.SetToolTip(this.label3, manager.GetString("label3.ToolTip"));
            manager.ApplyResources(this.SolenoidFunction, "SolenoidFunction");
            this.SolenoidFunction.DataBindings.Add(new Binding("Value", this.TurntableBindingSource, "BridgeMotorFunction", true, DataSourceUpdateMode.OnPropertyChanged));
            this.SolenoidFunction.Maximum = new decimal(new int[] { 0x1c, 0, 0, 0 });
            this.SolenoidFunction.Name = "SolenoidFunction";
            this.SolenoidFunction.Tag = "Update";
            this.TheToolTip.SetToolTip(this.SolenoidFunction, manager.GetString("SolenoidFunction.ToolTip"));
            manager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.TheToolTip.SetToolTip(this.label4, manager.GetString("label4.ToolTip"));
            manager.ApplyResources(this.MotorAddress, "MotorAddress");
            this.MotorAddress.DataBindings.Add(new Binding("Value", this.TurntableBindingSource, "BridgeMotorAddress", true, DataSourceUpdateMode.OnPropertyChanged));
            this.MotorAddress.Maximum = new decimal(new int[] { 0x270f, 0, 0, 0 });
            this.MotorAddress.Name = "MotorAddress";
            this.MotorAddress.Tag = "Update";
            this.TheToolTip.SetToolTip(this.MotorAddress, manager.GetString("MotorAddress.ToolTip"));
            this.MotorAddress.Value = new decimal(new int[] { 0x13ec, 0, 0, 0 });
            manager.ApplyResources(this, "$this");
            this.Name = "TurnTableProfiControllerBase";
            this.TheToolTip.SetToolTip(this, manager.GetString("$this.ToolTip"));
            ((ISupportInitialize) this.Deceleration).EndInit();
            ((ISupportInitialize) this.Acceleration).EndInit();
            ((ISupportInitialize) this.RelayWaitTime).EndInit();
            ((ISupportInitialize) this.RelayPulseTime).EndInit();
            ((ISupportInitialize) this.MotorWaitTime).EndInit();
            ((ISupportInitialize) this.FastSpeed).EndInit();
            ((ISupportInitialize) this.SlowSpeed).EndInit();
            ((ISupportInitialize) this.LowSpeed).EndInit();
            ((ISupportInitialize) this.TurntableBindingSource).EndInit();
            ((ISupportInitialize) this.FastDegree).EndInit();
            ((ISupportInitialize) this.SpeedCompensation).EndInit();
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((ISupportInitialize) this.SolenoidFunction).EndInit();
            ((ISupportInitialize) this.MotorAddress).EndInit();
            base.ResumeLayout(false);
        }
    }
}
