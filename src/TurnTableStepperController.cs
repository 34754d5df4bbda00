/*
 * A WinForms settings panel that extends the inherited acceleration panel with stepper fields for
 * steps per revolution, backlash steps and a five-entry sensor-mode dropdown. Each field is bound
 * to a turntable property through the inherited binding source, so edits are written back as soon
 * as they change.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace TELNOTEC
{
    public class TurnTableStepperController : TurnTableBridgeControllerAccel
    {
        private Label label3;
        private NumericUpDown StepsPerRevolution;
        private Label label4;
        private NumericUpDown StepsBacklash;
        private ComboBox SensorMode;
        private Label label7;
        private IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnTableStepperController"/> class.
        /// </summary>
        public TurnTableStepperController()
        {
            // The SensorMode binding below needs the combo box that this call creates.
            InitializeComponent();

            /////////////////////////////////////
            //Build data bindings after all user interface objects have been initialized.

            SensorMode.DataBindings.Add(
                new Binding(
                    nameof(SensorMode.SelectedIndex),
                    TurntableBindingSource,
                    nameof(TurnTable.BridgeMotorSensorMode),
                    true,
                    DataSourceUpdateMode.OnPropertyChanged));
            // Loads the stored mode from the shared command station turntable into the dropdown.
            SensorMode.SelectedIndex = CommandStation.Instance.tt.BridgeMotorSensorMode;

            /////////////////////////////////////
            // Set UI boundries
            SpeedCompensation.Maximum = 126;
            // Runs after the resources are applied, so this 0 to 126 range replaces any designer
            // limits.
            SpeedCompensation.Minimum = 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the new controls to the inherited ContentPanel between the BeginInit and EndInit
        /// calls, so values and bindings are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TurnTableStepperController));
            this.label3 = new System.Windows.Forms.Label();
            this.StepsPerRevolution = new System.Windows.Forms.NumericUpDown();
            this.StepsBacklash = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.SensorMode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Deceleration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Acceleration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelayWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelayPulseTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MotorWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlowSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDegree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpeedCompensation)).BeginInit();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StepsPerRevolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepsBacklash)).BeginInit();
            this.SuspendLayout();
            // 
            // Deceleration
            // 
            resources.ApplyResources(this.Deceleration, "Deceleration");
            this.TheToolTip.SetToolTip(this.Deceleration, resources.GetString("Deceleration.ToolTip"));
            resources.ApplyResources(this.Acceleration, "Acceleration");
            this.TheToolTip.SetToolTip(this.Acceleration, resources.GetString("Acceleration.ToolTip"));
            resources.ApplyResources(this.PWM_label, "PWM_label");
            this.TheToolTip.SetToolTip(this.PWM_label, resources.GetString("PWM_label.ToolTip"));
            resources.ApplyResources(this.PWMFrequency, "PWMFrequency");
            this.TheToolTip.SetToolTip(this.PWMFrequency, resources.GetString("PWMFrequency.ToolTip"));
            resources.ApplyResources(this.DecelerationLabel, "DecelerationLabel");
            this.TheToolTip.SetToolTip(this.DecelerationLabel, resources.GetString("DecelerationLabel.ToolTip"));
            resources.ApplyResources(this.AccelerationLabel, "AccelerationLabel");
            this.TheToolTip.SetToolTip(this.AccelerationLabel, resources.GetString("AccelerationLabel.ToolTip"));
            resources.ApplyResources(this.PulseWaitLabel, "PulseWaitLabel");
            this.TheToolTip.SetToolTip(this.PulseWaitLabel, resources.GetString("PulseWaitLabel.ToolTip"));
            resources.ApplyResources(this.RelayWaitTime, "RelayWaitTime");
            this.TheToolTip.SetToolTip(this.RelayWaitTime, resources.GetString("RelayWaitTime.ToolTip"));
            resources.ApplyResources(this.PulseTimeLabel, "PulseTimeLabel");
            this.TheToolTip.SetToolTip(this.PulseTimeLabel, resources.GetString("PulseTimeLabel.ToolTip"));
            resources.ApplyResources(this.RelayPulseTime, "RelayPulseTime");
            this.TheToolTip.SetToolTip(this.RelayPulseTime, resources.GetString("RelayPulseTime.ToolTip"));
            resources.ApplyResources(this.MotorWaitLabel, "MotorWaitLabel");
            this.TheToolTip.SetToolTip(this.MotorWaitLabel, resources.GetString("MotorWaitLabel.ToolTip"));
            resources.ApplyResources(this.MotorWaitTime, "MotorWaitTime");
            this.TheToolTip.SetToolTip(this.MotorWaitTime, resources.GetString("MotorWaitTime.ToolTip"));
            resources.ApplyResources(this.FastSpeed, "FastSpeed");
            this.TheToolTip.SetToolTip(this.FastSpeed, resources.GetString("FastSpeed.ToolTip"));
            resources.ApplyResources(this.SlowSpeed, "SlowSpeed");
            this.TheToolTip.SetToolTip(this.SlowSpeed, resources.GetString("SlowSpeed.ToolTip"));
            resources.ApplyResources(this.LowSpeed, "LowSpeed");
            this.TheToolTip.SetToolTip(this.LowSpeed, resources.GetString("LowSpeed.ToolTip"));
            this.TurntableBindingSource.Position = 0;
            resources.ApplyResources(this.FastDegree, "FastDegree");
            this.TheToolTip.SetToolTip(this.FastDegree, resources.GetString("FastDegree.ToolTip"));
            resources.ApplyResources(this.SpeedCompensation, "SpeedCompensation");
            this.TheToolTip.SetToolTip(this.SpeedCompensation, resources.GetString("SpeedCompensation.ToolTip"));
            resources.ApplyResources(this.compensationLabel, "compensationLabel");
            this.TheToolTip.SetToolTip(this.compensationLabel, resources.GetString("compensationLabel.ToolTip"));
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this.label7);
            this.ContentPanel.Controls.Add(this.SensorMode);
            this.ContentPanel.Controls.Add(this.label4);
            this.ContentPanel.Controls.Add(this.StepsBacklash);
            this.ContentPanel.Controls.Add(this.label3);
            this.ContentPanel.Controls.Add(this.StepsPerRevolution);
            this.TheToolTip.SetToolTip(this.ContentPanel, resources.GetString("ContentPanel.ToolTip"));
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
            this.ContentPanel.Controls.SetChildIndex(this.StepsPerRevolution, 0);
            this.ContentPanel.Controls.SetChildIndex(this.label3, 0);
            this.ContentPanel.Controls.SetChildIndex(this.StepsBacklash, 0);
            this.ContentPanel.Controls.SetChildIndex(this.label4, 0);
            this.ContentPanel.Controls.SetChildIndex(this.SensorMode, 0);
            this.ContentPanel.Controls.SetChildIndex(this.label7, 0);
            resources.ApplyResources(this.HeaderLabel, "HeaderLabel");
            this.TheToolTip.SetToolTip(this.HeaderLabel, resources.GetString("HeaderLabel.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.TheToolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // StepsPerRevolution
            // 
            resources.ApplyResources(this.StepsPerRevolution, "StepsPerRevolution");
            this.StepsPerRevolution.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgeMotorStepsPerRev", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.StepsPerRevolution.Maximum = new decimal(new int[] {1024000,0,0,0});
            this.StepsPerRevolution.Name = "StepsPerRevolution";
            this.StepsPerRevolution.Tag = "Update";
            this.TheToolTip.SetToolTip(this.StepsPerRevolution, resources.GetString("StepsPerRevolution.ToolTip"));
            this.StepsPerRevolution.Value = new decimal(new int[] {25600,0,0,0});
            // 
            // StepsBacklash
            // 
            resources.ApplyResources(this.StepsBacklash, "StepsBacklash");
            this.StepsBacklash.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.TurntableBindingSource, "BridgeMotorStepsBacklash", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.StepsBacklash.Maximum = new decimal(new int[] {65535,0,0,0});
            this.StepsBacklash.Name = "StepsBacklash";
            this.StepsBacklash.Tag = "Update";
            this.TheToolTip.SetToolTip(this.StepsBacklash, resources.GetString("StepsBacklash.ToolTip"));
            this.StepsBacklash.Value = new decimal(new int[] {25600,0,0,0});
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.TheToolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // SensorMode
            // 
            resources.ApplyResources(this.SensorMode, "SensorMode");
            this.SensorMode.CausesValidation = false;
            this.SensorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SensorMode.FormattingEnabled = true;
            this.SensorMode.Items.AddRange(new object[] {
            resources.GetString("SensorMode.Items"),
            resources.GetString("SensorMode.Items1"),
            resources.GetString("SensorMode.Items2"),
            resources.GetString("SensorMode.Items3"),
            resources.GetString("SensorMode.Items4")});
            this.SensorMode.Name = "SensorMode";
            this.SensorMode.Tag = "Update";
            this.TheToolTip.SetToolTip(this.SensorMode, resources.GetString("SensorMode.ToolTip"));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.TheToolTip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // TurnTableStepperController
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "TurnTableStepperController";
            this.TheToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.Deceleration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Acceleration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelayWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelayPulseTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MotorWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlowSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurntableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDegree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpeedCompensation)).EndInit();
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StepsPerRevolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepsBacklash)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
