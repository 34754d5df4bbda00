/*
 * Extends the base turntable settings panel with bridge polarity and sensor turnout settings. It
 * adds two turnout-number spinners and two Closed/Thrown drop-downs, all bound to
 * TurntableBindingSource and tagged "Update". It also replaces some inherited tooltips and label
 * texts.
 */
namespace TELNOTEC
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    public class TurnTableProfiController5000 : TurnTableProfiControllerBase
    {
        private ComboBox PolarityNormal;
        private Label label2;
        private NumericUpDown PolarityTurnout;
        private Label label7;
        private ComboBox SensorsOn;
        private Label label8;
        private NumericUpDown SensorsTurnout;
        private Label label9;
        private IContainer components = null;

        public TurnTableProfiController5000()
        {
            // Must run first, because the drop-downs are created in InitializeComponent and only
            // then get their items.
            this.InitializeComponent();
            this.PolarityNormal.Items.Add(ThrownClosed.Closed);
            this.PolarityNormal.Items.Add(ThrownClosed.Thrown);
            this.SensorsOn.Items.Add(ThrownClosed.Closed);
            this.SensorsOn.Items.Add(ThrownClosed.Thrown);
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
            this.PolarityNormal = new ComboBox();
            this.label2 = new Label();
            this.PolarityTurnout = new NumericUpDown();
            this.label7 = new Label();
            this.SensorsOn = new ComboBox();
            this.label8 = new Label();
            this.SensorsTurnout = new NumericUpDown();
            this.label9 = new Label();
            ((ISupportInitialize) this.SolenoidFunction).BeginInit();
            ((ISupportInitialize) this.MotorAddress).BeginInit();
            ((ISupportInitialize) this.Deceleration).BeginInit();
            ((ISupportInitialize) this.Acceleration).BeginInit();
            ((ISupportInitialize) this.FastSpeed).BeginInit();
            ((ISupportInitialize) this.SlowSpeed).BeginInit();
            ((ISupportInitialize) this.LowSpeed).BeginInit();
            ((ISupportInitialize) this.TurntableBindingSource).BeginInit();
            ((ISupportInitialize) this.FastDegree).BeginInit();
            ((ISupportInitialize) this.SpeedCompensation).BeginInit();
            this.ContentPanel.SuspendLayout();
            ((ISupportInitialize) this.PolarityTurnout).BeginInit();
            ((ISupportInitialize) this.SensorsTurnout).BeginInit();
            base.SuspendLayout();
            this.TheToolTip.SetToolTip(this.SolenoidFunction, @"The function number (0=light) which turns on and off the latch-solenoid");
            this.TheToolTip.SetToolTip(this.MotorAddress, @"The DCC address of the motor decoder in the bridge");
            this.TheToolTip.SetToolTip(this.Deceleration, @"The rate the motor decelerates");
            this.TheToolTip.SetToolTip(this.Acceleration, @"The rate the motor accelerates");
            this.PWMFrequency.Size = new Size(0x4f, 0x1b);
            this.TheToolTip.SetToolTip(this.PWMFrequency, "The motor controllers PWM frequency.\r\nNote !! Use always 30kHz for bell-motors.");
            this.DecelerationLabel.Size = new Size(0x98, 0x15);
            this.DecelerationLabel.Text = "Deceleration (CV4)";
            this.AccelerationLabel.Size = new Size(150, 0x15);
            this.AccelerationLabel.Text = "Acceleration (CV3)";
            this.TheToolTip.SetToolTip(this.FastSpeed, @"The speed the bridge turns at when turning large angles");
            this.TheToolTip.SetToolTip(this.SlowSpeed, @"The speed the bridge turns at when turning small angles");
            this.TheToolTip.SetToolTip(this.LowSpeed, @"The speed the bridge turns at just before stopping");
            this.TurntableBindingSource.Position = 0;
            this.TheToolTip.SetToolTip(this.FastDegree, @"The turning angle from which to run on fast speed");
            this.TheToolTip.SetToolTip(this.SpeedCompensation, "Compensate the right (CW) turning speed.\r\n\r\nPositive values turn right faster than turn left\r\nNegative values turn right slower than turn left\r\n");
            this.ContentPanel.Controls.Add(this.SensorsOn);
            this.ContentPanel.Controls.Add(this.label8);
            this.ContentPanel.Controls.Add(this.SensorsTurnout);
            this.ContentPanel.Controls.Add(this.label9);
            this.ContentPanel.Controls.Add(this.PolarityNormal);
            this.ContentPanel.Controls.Add(this.label2);
            this.ContentPanel.Controls.Add(this.PolarityTurnout);
            this.ContentPanel.Controls.Add(this.label7);
            this.ContentPanel.Size = new Size(0x1b2, 0x160);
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
            this.ContentPanel.Controls.SetChildIndex(this.SolenoidFunction, 0);
            this.ContentPanel.Controls.SetChildIndex(this.label7, 0);
            this.ContentPanel.Controls.SetChildIndex(this.PolarityTurnout, 0);
            this.ContentPanel.Controls.SetChildIndex(this.label2, 0);
            this.ContentPanel.Controls.SetChildIndex(this.PolarityNormal, 0);
            this.ContentPanel.Controls.SetChildIndex(this.label9, 0);
            this.ContentPanel.Controls.SetChildIndex(this.SensorsTurnout, 0);
            this.ContentPanel.Controls.SetChildIndex(this.label8, 0);
            this.ContentPanel.Controls.SetChildIndex(this.SensorsOn, 0);
            this.PolarityNormal.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.PolarityNormal.DataBindings.Add(new Binding("SelectedItem", this.TurntableBindingSource, "BridgePolarityNormal", true, DataSourceUpdateMode.OnPropertyChanged));
            this.PolarityNormal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PolarityNormal.FormattingEnabled = true;
            this.PolarityNormal.Location = new Point(0x15d, 0x11d);
            this.PolarityNormal.Margin = new Padding(3, 4, 3, 4);
            this.PolarityNormal.Name = "PolarityNormal";
            this.PolarityNormal.Size = new Size(0x52, 0x1b);
            this.PolarityNormal.TabIndex = 20;
            this.PolarityNormal.Tag = "Update";
            this.TheToolTip.SetToolTip(this.PolarityNormal, @"State that sets the bridge polarity to normal");
            this.label2.AutoSize = true;
            this.label2.ImeMode = ImeMode.NoControl;
            this.label2.Location = new Point(3, 0x120);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x80, 0x15);
            this.label2.TabIndex = 0x11;
            this.label2.Text = "Polarity Turnout";
            this.PolarityTurnout.DataBindings.Add(new Binding("Value", this.TurntableBindingSource, "BridgePolarityTurnout", true, DataSourceUpdateMode.OnPropertyChanged));
            this.PolarityTurnout.Location = new Point(0xbd, 0x11e);
            this.PolarityTurnout.Margin = new Padding(3, 4, 3, 4);
            this.PolarityTurnout.Maximum = new decimal(new int[] { 0x800, 0, 0, 0 });
            this.PolarityTurnout.Name = "PolarityTurnout";
            this.PolarityTurnout.Size = new Size(0x40, 0x1b);
            this.PolarityTurnout.TabIndex = 0x12;
            this.PolarityTurnout.Tag = "Update";
            this.PolarityTurnout.TextAlign = HorizontalAlignment.Right;
            this.TheToolTip.SetToolTip(this.PolarityTurnout, @"Turnout that controls the bridge polarity");
            this.PolarityTurnout.Value = new decimal(new int[] { 0x67, 0, 0, 0 });
            this.label7.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.label7.ImeMode = ImeMode.NoControl;
            this.label7.Location = new Point(0xff, 0x120);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x61, 0x15);
            this.label7.TabIndex = 0x13;
            this.label7.Text = "normal=";
            this.label7.TextAlign = ContentAlignment.TopRight;
            this.SensorsOn.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.SensorsOn.DataBindings.Add(new Binding("SelectedItem", this.TurntableBindingSource, "BridgeSensorsOn", true, DataSourceUpdateMode.OnPropertyChanged));
            this.SensorsOn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SensorsOn.FormattingEnabled = true;
            this.SensorsOn.Location = new Point(0x15d, 320);
            this.SensorsOn.Margin = new Padding(3, 4, 3, 4);
            this.SensorsOn.Name = "SensorsOn";
            this.SensorsOn.Size = new Size(0x52, 0x1b);
            this.SensorsOn.TabIndex = 0x18;
            this.SensorsOn.Tag = "Update";
            this.TheToolTip.SetToolTip(this.SensorsOn, @"State that turns the sensors on");
            this.label8.AutoSize = true;
            this.label8.ImeMode = ImeMode.NoControl;
            this.label8.Location = new Point(3, 0x143);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x83, 0x15);
            this.label8.TabIndex = 0x15;
            this.label8.Text = "Sensors Turnout";
            this.SensorsTurnout.DataBindings.Add(new Binding("Value", this.TurntableBindingSource, "BridgeSensorsTurnout", true, DataSourceUpdateMode.OnPropertyChanged));
            this.SensorsTurnout.Location = new Point(0xbd, 0x141);
            this.SensorsTurnout.Margin = new Padding(3, 4, 3, 4);
            this.SensorsTurnout.Maximum = new decimal(new int[] { 0x800, 0, 0, 0 });
            this.SensorsTurnout.Name = "SensorsTurnout";
            this.SensorsTurnout.Size = new Size(0x40, 0x1b);
            this.SensorsTurnout.TabIndex = 0x16;
            this.SensorsTurnout.Tag = "Update";
            this.SensorsTurnout.TextAlign = HorizontalAlignment.Right;
            this.TheToolTip.SetToolTip(this.SensorsTurnout, @"Turnout that turns the sensors on/of");
            this.SensorsTurnout.Value = new decimal(new int[] { 0x68, 0, 0, 0 });
            this.label9.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.label9.ImeMode = ImeMode.NoControl;
            this.label9.Location = new Point(0xff, 0x143);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x61, 0x15);
            this.label9.TabIndex = 0x17;
            this.label9.Text = "on=";
            this.label9.TextAlign = ContentAlignment.TopRight;
            base.AutoScaleDimensions = new SizeF(9f, 19f);
            base.Name = "TurnTableProfiController5000";
            base.Size = new Size(0x1c4, 0x17f);
            ((ISupportInitialize) this.SolenoidFunction).EndInit();
            ((ISupportInitialize) this.MotorAddress).EndInit();
            ((ISupportInitialize) this.Deceleration).EndInit();
            ((ISupportInitialize) this.Acceleration).EndInit();
            ((ISupportInitialize) this.FastSpeed).EndInit();
            ((ISupportInitialize) this.SlowSpeed).EndInit();
            ((ISupportInitialize) this.LowSpeed).EndInit();
            ((ISupportInitialize) this.TurntableBindingSource).EndInit();
            ((ISupportInitialize) this.FastDegree).EndInit();
            ((ISupportInitialize) this.SpeedCompensation).EndInit();
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((ISupportInitialize) this.PolarityTurnout).EndInit();
            ((ISupportInitialize) this.SensorsTurnout).EndInit();
            base.ResumeLayout(false);
        }
    }
}
