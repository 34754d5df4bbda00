/*
 * Edits the module settings held on CommandStation.Instance. The constructor binds its rc and tt
 * objects to the form's controls; SaveToTELNOTEC sends them as three text commands, and
 * LoadFromTELNOTEC sends two query commands. Instance_PropertyChanged rebinds the turntable
 * controls when tt is replaced. OnLoad fills the language and connection choices, and ApplyForm
 * restarts the application when another language is picked. The remaining handlers keep the log
 * window, connection type and IP address in step with values stored through Program.DR5000Key.
 */
using System;
using System.Windows.Forms;
using TELNOTEC.TELNOTEC_Properties;
using System.Globalization;

namespace TELNOTEC
{
    public partial class Module_Props : PropertyForm
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Module_Props()
        {
            InitializeComponent();
            // log must exist before logWindow.Checked is set, because checking the box runs
            // logWindow_CheckedChanged, which sets log.Visible without a null check.
            log = new Logging_Props();
            // The stored value must be text that bool.Parse accepts, such as the "True" or "False"
            // written by Log_VisibleChanged.
            logWindow.Checked = bool.Parse(Program.DR5000Key.GetValue("LoggingVisible", "True") as string);
            // Subscribed after the initial Checked assignment, so showing the log window at
            // startup does not write the stored value back again.
            log.VisibleChanged += new System.EventHandler(Log_VisibleChanged);
            CommandStation.Instance.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Instance_PropertyChanged);
            // The binding sources were typed at design time; adding the live objects lets every
            // OnPropertyChanged binding write edits straight into rc and tt.
            RailComBindingSource.Add(CommandStation.Instance.rc);
            TurntableBindingSource.Add(CommandStation.Instance.tt);
        }

        /// <summary>
        /// This method sends the module properties to the TELNOTEC.
        /// </summary>
        public override void SaveToTELNOTEC()
        {
            // With ModuleNumber 3 and only ReportAfterPowerOn true, this builds "DR.C:RC MO 3 RO 1
            // 7D 0 RX 0 RS 0 RQ 0 RC 0 LD 0 C2 0".
            string command = "DR.C:RC MO " + CommandStation.Instance.rc.ModuleNumber;
            command += " RO " + (CommandStation.Instance.rc.ReportAfterPowerOn? '1' : '0').ToString();
            command += " 7D " + (CommandStation.Instance.rc.Report7D ? '1' : '0').ToString();
            command += " RX " + (CommandStation.Instance.rc.ReportRX8 ? '1' : '0').ToString();
            command += " RS " + (CommandStation.Instance.rc.ReportSpeed ? '1' : '0').ToString();
            command += " RQ " + (CommandStation.Instance.rc.ReportQoS ? '1' : '0').ToString();
            command += " RC " + (CommandStation.Instance.rc.ReportContainer ? '1' : '0').ToString();
            command += " LD " + (CommandStation.Instance.rc.LogDetection ? '1' : '0').ToString();
            command += " C2 " + (CommandStation.Instance.rc.UseChannel2 ? '1' : '0').ToString();
            CommandStation.Instance.WriteCOMPort(command, "[DEM]");
            CommandStation.Delay(25);
            // The second command carries the numeric RailCom values in the same key-value form,
            // e.g. "DR.C:RC DC 31 PC 7 PD 100 ...".
            command = "DR.C:RC DC " + CommandStation.Instance.rc.DetectCount;
            command += " PC " + CommandStation.Instance.rc.PolarityCount;
            command += " PD " + CommandStation.Instance.rc.PolarityDelay;
            command += " MT " + CommandStation.Instance.rc.MuxTime;
            command += " RD " + CommandStation.Instance.rc.ReportDelay;
            command += " QS " + CommandStation.Instance.rc.QoSSuppress;
            command += " QD " + CommandStation.Instance.rc.QoSDelta;
            command += " SD " + CommandStation.Instance.rc.SpeedDelta;
            CommandStation.Instance.WriteCOMPort(command, "[DEM]");
            CommandStation.Delay(25);
            // The turntable start-up delay goes in its own command under the TT prefix.
            command = "DR.C:TT ST " + CommandStation.Instance.tt.StartUpDelay;
            CommandStation.Instance.WriteCOMPort(command, "[DEM]");
        }

        void Instance_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a replaced tt is handled; any other property name, including rc, leaves the
            // bindings as they are.
            if (e.PropertyName == "tt")
            {
                // Binding is suspended while the list is emptied and refilled, and
                // ResetBindings(false) then refreshes the control values without a schema change.
                TurntableBindingSource.SuspendBinding();
                TurntableBindingSource.Clear();
                TurntableBindingSource.Add(CommandStation.Instance.tt);
                TurntableBindingSource.ResetBindings(false);
                TurntableBindingSource.ResumeBinding();
            }
        }


        /// <summary>
        /// This method requests the module properties from the TELNOTEC.
        /// </summary>
        public override void LoadFromTELNOTEC()
        {
            // Returns once both queries are written; it neither waits for nor reads the answers.
            CommandStation.Instance.WriteCOMPort("DR.Q:C:RC", "[DEM]");
            CommandStation.Instance.WriteCOMPort("DR.Q:C:TT", "[DEM]");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Neutral cultures have names like "de"; with StartsWith, a current UI culture of
            // "de-DE" selects "de".
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.NeutralCultures);
            foreach (CultureInfo ci in cultures)
            {
                if (Program.SupportedLanguage(ci))
                {
                    Language.Items.Add(ci);
                    if (CultureInfo.CurrentUICulture.Name.StartsWith(ci.Name))
                        Language.SelectedItem = ci;
                }
            }
            // The cast relies on the three Connect_Combo items being in the same order as the
            // ConnectionVia values.
            Connect_Combo.SelectedIndex = (int)CommandStation.Instance.ConnectVia;
            ShowConnectVia();
        }

        protected override void ApplyForm()
        {
            base.ApplyForm();
            // Same StartsWith rule as OnLoad; the new name is flushed to the store before
            // Application.Restart, so the restarted process picks up the chosen language.
            if (!CultureInfo.CurrentUICulture.Name.StartsWith((Language.SelectedItem as CultureInfo).Name))
            {
                Program.DR5000Key.SetValue("Language", (Language.SelectedItem as CultureInfo).Name);
                Program.DR5000Key.Flush();
                Application.Restart();
            }
        }

        /// <summary>
        /// Unchecking is guarded against a null log, while checking assumes the constructor has
        /// already created it.
        /// </summary>
        private void logWindow_CheckedChanged(object sender, EventArgs e)
        {
            if (logWindow.Checked)
            {
                log.Visible = true;
            }
            else
                if (log != null)
                log.Visible = false;
        }

        private void Log_VisibleChanged(object sender, System.EventArgs e)
        {
            Program.DR5000Key.SetValue("LoggingVisible", log.Visible.ToString());
        }

        /// <summary>
        /// Wired to logWindow's VisibleChanged; when the form is shown, the box is resynced to the
        /// log window, which may have been closed while the form was hidden.
        /// </summary>
        private void Control_Props_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && log != null)
                logWindow.Checked = log.Visible;
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            // The message is shown only when ExportSettings reports success.
            if (CommandStation.Instance.TELNOTEC.ExportSettings(true, null))
                MessageBox.Show(String.Format(Resources.TELNOTEC_EXPORTED, "DR5052"), "DR5052",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
            if (CommandStation.Instance.TELNOTEC.ImportSettings(true, null))
                MessageBox.Show(String.Format(Resources.TELNOTEC_IMPORTED, "DR5052"), "DR5052",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The QoS threshold fields and their labels are enabled only while QoS reporting is
        /// checked.
        /// </summary>
        private void ReportQoS_CheckedChanged(object sender, EventArgs e)
        {
            SuppressQoSLabel.Enabled = DeltaQoSLabel.Enabled =
                SuppressQoS.Enabled = DeltaQoS.Enabled = ReportQoS.Checked;
        }

        private void ReportSpeed_CheckedChanged(object sender, EventArgs e)
        {
            DeltaSpeedLabel.Enabled = DeltaSpeed.Enabled = ReportSpeed.Checked;
        }

        private void Connect_Combo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The selected index maps directly to the enum, and the choice and current IP address
            // are stored together.
            CommandStation.Instance.ConnectVia = (CommandStation.ConnectionVia)Connect_Combo.SelectedIndex;
            Program.DR5000Key.SetValue("Connection", CommandStation.Instance.ConnectVia.ToString());
            Program.DR5000Key.SetValue("IPAddress", CommandStation.Instance.IPAddress);
            ShowConnectVia();
        }

        private void ShowConnectVia()
        {
            // USB shows the COM port label, Network shows the IP combo, and Demo hides both.
            switch (CommandStation.Instance.ConnectVia)
            {
                case CommandStation.ConnectionVia.USB:
                    comPortName.Visible = true;
                    ipAddress.Visible = false;
                    break;
                case CommandStation.ConnectionVia.Network:
                    comPortName.Visible = false;
                    ipAddress.Visible = true;
                    break;
                case CommandStation.ConnectionVia.Demo:
                    comPortName.Visible = false;
                    ipAddress.Visible = false;
                    break;
            }
        }

        private void ipAddress_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so each partial address is written to the instance and the
            // store.
            CommandStation.Instance.IPAddress = ipAddress.Text;
            Program.DR5000Key.SetValue("IPAddress", CommandStation.Instance.IPAddress);
        }


    }
}
