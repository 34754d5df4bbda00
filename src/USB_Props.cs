/*
 * Finds units of the device by reading USB device IDs from the Windows registry, lists their
 * serial numbers in a combo box, resolves the COM port of the chosen unit and hands that port to
 * CommandStation.Instance. Two WMI watchers started in the constructor report USB hub and PnP
 * entity insertions and removals; the handlers reconnect or rescan for this form's own model and
 * only log or notify for other models. A firmware update exports settings, sends a command that
 * makes the unit restart in update mode, waits on ProgrammerInserted (which the insertion handler
 * sets), then runs an external programmer process and shows its output. After a successful update,
 * the next insertion goes through DoLoadCombo, which imports the exported settings instead of
 * reading them fresh; FWUpdateSuccess, exportFile, FWUpdated and ParentIdPrefix carry that state
 * between the calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TELNOTEC {
    public partial class USB_Props : PropertyForm {
        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed form.
        /// </summary>
        public static USB_Props Instance {
            get; set;
        }
        /// <summary>
        /// Also does the first scan for units and starts the device watchers, so constructing the
        /// form already drives the connection in CommandStation.Instance.
        /// </summary>
        public USB_Props() {
            Instance = this;
            InitializeComponent();
            // The resource texts carry a format placeholder that is filled with the model name
            // here; this must follow InitializeComponent, which loads those texts.
            labelDR_Name.Text = String.Format(labelDR_Name.Text, "DR5052");
            labelDR_Version.Text = String.Format(labelDR_Version.Text, "DR5052");
            updateFirmware_Button.Text = String.Format(updateFirmware_Button.Text, "DR5052");
            TheTooltip.SetToolTip(updateFirmware_Button, String.Format(TheTooltip.GetToolTip(updateFirmware_Button), "DR5052"));
            TheTooltip.SetToolTip(factoryReset, String.Format(TheTooltip.GetToolTip(factoryReset), "DR5052"));
            currentVersion.Text = Application.ProductVersion.Substring(0, Application.ProductVersion.LastIndexOf('.'));

            // These port fields stay hidden; LoadCombo also blanks them and the matching
            // CommandStation properties on every scan.
            LNET_Port.Visible = false;
            labelLNET.Visible = false;
            XNET_Port.Visible = false;
            labelXNET.Visible = false;

            // Both results are taken before the form is shown: LoadCombo may already have selected
            // a single unit and set its port.
            int count = LoadCombo();
            bool isInFWUpdate = IsInFWUpdate();
            // The form is raised on top only when the user must choose among several units over a
            // USB connection, or when a unit sits in firmware update mode.
            if((count > 1 && CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.USB) | isInFWUpdate) {
                TopMost = true;
                StartPosition = FormStartPosition.CenterScreen;
                Show();
                // In update mode there may be nothing to choose, so the drop-down is opened only
                // for the multi-unit case.
                if(!isInFWUpdate) {
                    TELNOTEC_Combo.Focus();
                    TELNOTEC_Combo.DroppedDown = true;
                }
            }
            TELNOTEC_Combo.DropDownClosed += TELNOTEC_Combo_DropDownClosed;

            // WITHIN 2 makes WMI poll for new instances every 2 seconds; the handler runs on a WMI
            // thread, not the window's thread, which is why the handlers marshal LoadCombo calls
            // with Invoke.
            insertQuery = new WqlEventQuery("SELECT * FROM __InstanceCreationEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBHub' OR TargetInstance ISA 'Win32_PnPEntity'");
            insertWatcher = new ManagementEventWatcher(insertQuery);
            insertWatcher.EventArrived += DeviceInsertedEvent;
            insertWatcher.Start();

            // Same polling for removals; both watchers run until USB_Props_FormClosed stops them.
            removeQuery = new WqlEventQuery("SELECT * FROM __InstanceDeletionEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBHub' OR TargetInstance ISA 'Win32_PnPEntity'");
            removeWatcher = new ManagementEventWatcher(removeQuery);
            removeWatcher.EventArrived += DeviceRemovedEvent;
            removeWatcher.Start();
        }

        /// <summary>
        /// Prefixed with "USB\\" it matches this model's device IDs; it also forms the registry
        /// path of the device under Enum\USB.
        /// </summary>
        private const string VIDPID_5XXX = "VID_03EB&PID_245D";
        private const string MI_DCMD_5XXX = null;
        private const string MI_XNET_5XXX = "xx";
        private const string MI_LNET_5XXX = "xx";

        /// <summary>
        /// The ID the unit reports once it has restarted in firmware update mode; IsInFWUpdate and
        /// both device event handlers match it.
        /// </summary>
        private const string VIDPID_FWUPD = "VID_03EB&PID_2FDE";

        /// <summary>
        /// Compared case-insensitively with a PnP entity's ClassGuid so that only entities of this
        /// class go through the connect and disconnect logic.
        /// </summary>
        private const string GUID_DEVCLASS_PORTS = "{4d36e978-e325-11ce-bfc1-08002be10318}";

        private void TELNOTEC_Combo_DropDownClosed(object sender, EventArgs e) {
        }

        /// <summary>
        /// Returns the unit count. With one unit it connects it (importing saved settings right
        /// after a successful update, otherwise loading them) and hides the form if it had been
        /// raised on top; with several it raises the form with the list open; with none it leaves
        /// the form as it is.
        /// </summary>
        private int DoLoadCombo() {
            // FWUpdated stays true only while LoadCombo runs. Selecting the single unit there
            // raises SelectedIndexChanged, which then skips LoadFromTELNOTEC so that the settings
            // saved before a firmware update can be imported below instead of being overwritten by
            // a fresh read.
            FWUpdated = FWUpdateSuccess;
            int cnt = LoadCombo();
            FWUpdated = false;
            if (cnt == 1) {
                // exportFile is null after a silent update or one started in demo mode, so those
                // fall through to a normal load.
                if (FWUpdateSuccess && exportFile != null) {
                    CommandStation.Instance.Log("[FWU] importing Settings\n");
                    CommandStation.Delay(2500);
                    CommandStation.Instance.TELNOTEC.ImportSettings(false, exportFile);
                    CommandStation.Instance.Log("[FWU] Settings imported\n");
                    CommandStation.Instance.WriteCOMPort("DR.Q:V", "[DEM]");
                } else
                    CommandStation.Instance.LoadFromTELNOTEC();
                // Cleared so that a later plain reconnect loads settings instead of importing the
                // same file again.
                FWUpdateSuccess = false;
                // Only a form raised on top by this code is hidden, so a window the user opened
                // normally stays visible.
                if (TopMost)
                {
                    TopMost = false;
                    this.Visible = false;
                }
            } else if (cnt != 0 ) {
                TopMost = true;
                this.Visible = true;
                TELNOTEC_Combo.Focus();
                TELNOTEC_Combo.DroppedDown = true;
            }
            return cnt;
        }

        /// <summary>
        /// Returns true when devId belongs to this form's model, so the caller skips the
        /// other-model path. The serial number is the part after the last backslash, e.g.
        /// "USB\\VID_x&amp;PID_y\\A1B2" gives "A1B2". This blocks the WMI thread while it waits for
        /// Windows to register the COM port.
        /// </summary>
        private bool ConnectOwnDevID(string devId) {
            if(devId.StartsWith("USB\\" + VIDPID_5XXX)) {
                string sernum = devId.Substring(devId.LastIndexOf('\\') + 1);
                CommandStation.Instance.Log("\r\nDR5052-" + sernum + " Connected\r\n\n");

                // delay, to get right ParentIdPrefix
                GetParentIdPrefix(sernum);
                int n = 0;
                // Up to 30 checks one second apart (n runs 0 to 29); GetPort returns an empty
                // string while the device key is missing, and ParentIdPrefix is re-read each time
                // because it can appear later than the device.
                while(n != 30 && string.IsNullOrEmpty(GetPort(null))) {
                    CommandStation.Instance.Log("Waiting(" + n + ") for COM port of " + sernum);
                    Thread.Sleep(1000);
                    GetParentIdPrefix(sernum);
                    n++;
                }
                // The combo is rescanned only when no unit is connected or the program is in demo
                // mode, so an already connected unit keeps its port.
                if(String.IsNullOrEmpty(CommandStation.Instance.SerialNumber) || CommandStation.Instance.SerialNumber == "DEMO") {
                    // is in already running DR5000Windows demo mode, connect
                    if (InvokeRequired) Invoke(new LoadComboDelegate(DoLoadCombo)); else DoLoadCombo();
                    // A port was found while still in demo mode: open it now. Otherwise stay in
                    // demo mode and mark the serial number as such.
                    if(!String.IsNullOrEmpty(CommandStation.Instance.COMPortName) && CommandStation.Instance.IsDemo) {
                        CommandStation.Instance.OpenCOMPort(true);
                    } else if(CommandStation.Instance.IsDemo) {
                        CommandStation.Instance.Log(TELNOTEC_Properties.Resources.RUNNING_IN_DEMO);
                        CommandStation.Instance.SerialNumber = "DEMO";
                    }
                }
                CommandStation.Instance.USBConnect("DR5052");
                return true;
            } 
            return false;
        }

        /// <summary>
        /// Maps a device ID prefix to a model name and notifies CommandStation; the first matching
        /// prefix wins, and an unknown ID is only logged.
        /// </summary>
        private void ConnectOtherDevID(string devId) {
            if(devId.StartsWith("USB\\VID_03EB&PID_245B")) { CommandStation.Instance.Log("DR5088 Connected"); CommandStation.Instance.USBConnect("DR5088"); }
            else if(devId.StartsWith("USB\\VID_03EB&PID_245C")) { CommandStation.Instance.Log("DR5022 Connected"); CommandStation.Instance.USBConnect("DR5022"); }
            else if(devId.StartsWith("USB\\VID_03EB&PID_245D")) { CommandStation.Instance.Log("DR5052 Connected"); CommandStation.Instance.USBConnect("DR5052"); }
            else if(devId.StartsWith("USB\\VID_03EB&PID_245E")) { CommandStation.Instance.Log("DR5010 Connected"); CommandStation.Instance.USBConnect("DR5010"); }
            else if(devId.StartsWith("USB\\VID_03EB&PID_245F")) { CommandStation.Instance.Log("DR5013 Connected"); CommandStation.Instance.USBConnect("DR5013"); }
            else if(devId.StartsWith("USB\\VID_03EB&PID_2460")) { CommandStation.Instance.Log("DR5018 Connected"); CommandStation.Instance.USBConnect("DR5018"); }
            else if(devId.StartsWith("USB\\VID_03EB&PID_245A")) { CommandStation.Instance.Log("TELNOTEC Connected"); CommandStation.Instance.USBConnect("TELNOTEC"); }
            else if(devId.StartsWith("USB\\VID_0403&PID_6001")) { CommandStation.Instance.Log("DR4050 Connected"); CommandStation.Instance.USBConnect("DR4050"); }
            else
                CommandStation.Instance.Log(devId + " Connected");
        }

        /// <summary>
        /// Returns true only when the removed device is this model and its ID ends with the serial
        /// selected in the combo; removal of another unit of the same model returns false and falls
        /// through to DisconnectOtherDevID.
        /// </summary>
        private bool DisconnectOwnDevID(string devId) {
            string selected = TELNOTEC_Combo.SelectedItem as string;
            if(devId.StartsWith("USB\\" + VIDPID_5XXX) && selected != null && devId.EndsWith(selected)) {
                CommandStation.Instance.Log("\r\nDR5052-" + devId.Substring(devId.LastIndexOf('\\') + 1) + " Disconnected\r\n\n");
                // The connected unit itself went away: close its port and rescan, then fall back
                // to a remaining unit's port or to demo mode.
                if(devId.EndsWith(CommandStation.Instance.SerialNumber)) {
                    CommandStation.Instance.CloseCOMPort(true);
                    // The plain rescan, without DoLoadCombo's import and hide steps; selecting a
                    // single remaining unit in it can reopen a port through SelectedIndexChanged.
                    if (InvokeRequired) Invoke(new LoadComboDelegate(LoadCombo)); else LoadCombo();
                    if(!String.IsNullOrEmpty(CommandStation.Instance.COMPortName) && CommandStation.Instance.IsDemo)
                        CommandStation.Instance.OpenCOMPort(true);
                    else {
                        CommandStation.Instance.Log(TELNOTEC_Properties.Resources.RUNNING_IN_DEMO);
                        CommandStation.Instance.SerialNumber = "DEMO";
                    }
                }
                CommandStation.Instance.USBDisconnect("DR5052");
               return true;
            }
            return false;
        }

        /// <summary>
        /// Mirror of ConnectOtherDevID for removals: first matching prefix wins, unknown IDs are
        /// only logged.
        /// </summary>
        private void DisconnectOtherDevID(string devId) {
            if(devId.StartsWith("USB\\VID_03EB&PID_245B")) { CommandStation.Instance.Log("DR5088 Disconnected"); CommandStation.Instance.USBDisconnect("DR5088"); }
            else if(devId.StartsWith("USB\\VID_03EB&PID_245C")) { CommandStation.Instance.Log("DR5022 Disconnected"); CommandStation.Instance.USBDisconnect("DR5022"); }
            else if(devId.StartsWith("USB\\VID_03EB&PID_245D")) { CommandStation.Instance.Log("DR5052 Disconnected"); CommandStation.Instance.USBDisconnect("DR5052"); }
            else if(devId.StartsWith("USB\\VID_03EB&PID_245E")) { CommandStation.Instance.Log("DR5010 Disconnected"); CommandStation.Instance.USBDisconnect("DR5010"); }
            else if(devId.StartsWith("USB\\VID_03EB&PID_245F")) { CommandStation.Instance.Log("DR5013 Disconnected"); CommandStation.Instance.USBDisconnect("DR5013"); }
            else if(devId.StartsWith("USB\\VID_03EB&PID_2460")) { CommandStation.Instance.Log("DR5018 Disconnected"); CommandStation.Instance.USBDisconnect("DR5018"); }
            else if(devId.StartsWith("USB\\VID_03EB&PID_245A")) { CommandStation.Instance.Log("TELNOTEC Disconnected"); CommandStation.Instance.USBDisconnect("TELNOTEC"); }
            else if(devId.StartsWith("USB\\VID_0403&PID_6001")) { CommandStation.Instance.Log("DR4050 Disconnected"); CommandStation.Instance.USBDisconnect("DR4050"); }
            else
                CommandStation.Instance.Log(devId + " Disconnected");
        }

        /// <summary>
        /// Runs on the WMI thread for each new instance. Hub events go to the own/other connect
        /// logic and return; PnP entity events do so only when their class GUID matches the ports
        /// class, and then only for the listed prefixes. Every PnP entity event, of any class, then
        /// reaches the firmware update check below.
        /// </summary>
        private void DeviceInsertedEvent(object sender, EventArrivedEventArgs e) {
            ManagementBaseObject evt = e.NewEvent["TargetInstance"] as ManagementBaseObject;
            string devId = evt["PNPDeviceID"] as string;
            // Instances without a device ID are ignored.
            if(devId == null) return;
            switch(evt["CreationClassName"] as string) {
            case "Win32_USBHub":
                if(!ConnectOwnDevID(devId))
                    ConnectOtherDevID(devId);
                return;
            case "Win32_PnPEntity":
                string classGuid = evt["ClassGuid"] as string;
                if(GUID_DEVCLASS_PORTS.Equals(classGuid, StringComparison.OrdinalIgnoreCase)) {
                    //if connect own device goto next step
                    if(!ConnectOwnDevID(devId))
                        //on connect other device
                        if(devId.StartsWith("USB\\VID_0403&PID_6001") ||  // DR4050, FTDISER
                            devId.StartsWith("USB\\VID_03EB&PID_245C") ||  // DR5022
                            devId.StartsWith("USB\\VID_03EB&PID_245F") ||  // DR5013
                            devId.StartsWith("USB\\VID_03EB&PID_2460") || // DR5018
                            devId.StartsWith("USB\\VID_03EB&PID_245D")    // DR5052
                           )
                            ConnectOtherDevID(devId);
                }
                break;
            default:
                return;
            }
            // One of the update-mode IDs appeared: log it and release the wait in UpdateFirmware.
            // A missing Description yields a generic label with " in FW update mode" appended.
            if(devId.StartsWith("USB\\VID_03EB&PID_2FE6") || devId.StartsWith("USB\\VID_03EB&PID_2FE7") || devId.StartsWith("USB\\" + VIDPID_FWUPD)) {
                string description = evt["Description"] as string;
                CommandStation.Instance.Log((description == null ? "DR5xxx" : description)
                    + " Connected" + (description == null ? " in FW update mode" : string.Empty) + "\n");
                // AutoResetEvent: releases one waiting call and then resets itself.
                ProgrammerInserted.Set();
            }
        }

        /// <summary>
        /// Mirror of DeviceInsertedEvent for removals; the update-mode check here only logs and
        /// does not touch ProgrammerInserted.
        /// </summary>
        private void DeviceRemovedEvent(object sender, EventArrivedEventArgs e) {
            ManagementBaseObject evt = e.NewEvent["TargetInstance"] as ManagementBaseObject;
            string devId = evt["PNPDeviceID"] as string;
            if(devId == null) return;
            switch(evt["CreationClassName"] as string) {
            case "Win32_USBHub":
                if(!DisconnectOwnDevID(devId))
                    DisconnectOtherDevID(devId);
                return;
            case "Win32_PnPEntity":
                string classGuid = evt["ClassGuid"] as string;
                if(GUID_DEVCLASS_PORTS.Equals(classGuid, StringComparison.OrdinalIgnoreCase)) {
                    //if disconnect own device goto next step
                    if(!DisconnectOwnDevID(devId))
                        // on disconnect other device
                        if(devId.StartsWith("USB\\VID_0403&PID_6001") || // DR4050, FTDISER
                            devId.StartsWith("USB\\VID_03EB&PID_245C") || // DR5022
                            devId.StartsWith("USB\\VID_03EB&PID_245F") || // DR5013
                            devId.StartsWith("USB\\VID_03EB&PID_2460") || // DR5018
                            devId.StartsWith("USB\\VID_03EB&PID_245D")    // DR5052
                           )
                            DisconnectOtherDevID(devId);
                }
                break;
            default:
                return;
            }
            if(devId.StartsWith("USB\\VID_03EB&PID_2FE6") || devId.StartsWith("USB\\VID_03EB&PID_2FE7") || devId.StartsWith("USB\\" + VIDPID_FWUPD)) {
                string description = evt["Description"] as string;
                CommandStation.Instance.Log("\n" + (description == null ? "DR5xxx" : description) + " Disconnected" + (description == null ? " from FW update mode" : string.Empty));
            }
        }

        /// <summary>
        /// Reads the value list of the libusb0 service's Enum key; values whose name does not parse
        /// as an integer are skipped through the caught FormatException. Returns true if any listed
        /// device ID starts with the update-mode prefix, ignoring case, logging one line per match;
        /// a missing key returns false.
        /// </summary>
        private bool IsInFWUpdate() {
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\services\\libusb0\\Enum");
            if(key == null) return false;
            var valueNames = key.GetValueNames();
            List<string> devIDs = new List<string>();
            if(valueNames != null) {
                foreach(var name in valueNames) {
                    try {
                        int.Parse(name);
                        string devId = key.GetValue(name) as string;
                        if(devId.ToLower().StartsWith(("USB\\" + VIDPID_FWUPD).ToLower())) {
                            devIDs.Add(devId.Substring(devId.LastIndexOf('\\') + 1));
                            CommandStation.Instance.Log("DR5052 Connected in FW update mode\n");
                        }
                    } catch(FormatException) {
                    }
                }
            }
            key.Close();
            return devIDs.Count != 0;
        }

        /// <summary>
        /// Returns the serial numbers of this model's units, taken after the last backslash of each
        /// matching device ID. The usbccgp Enum key is read first and the usbser key only when that
        /// gave none; if the usbccgp key itself is missing, an empty array is returned without
        /// trying usbser.
        /// </summary>
        private string[] FindTELNOTEC() {
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\services\\usbccgp\\Enum");
            if(key != null) {
                var valueNames = key.GetValueNames();
                List<string> devIDs = new List<string>();
                if(valueNames != null) {
                    foreach(var name in valueNames) {
                        try {
                            int.Parse(name);
                            string devId = key.GetValue(name) as string;
                            if(devId.ToLower().StartsWith(("USB\\" + VIDPID_5XXX).ToLower()))
                                devIDs.Add(devId.Substring(devId.LastIndexOf('\\') + 1));
                        } catch(FormatException) {

                        }
                    }
                }
                key.Close();
                if(devIDs.Count == 0) {
                    key = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\services\\usbser\\Enum");
                    if(key != null) {
                        valueNames = key.GetValueNames();
                        if(valueNames != null) {
                            foreach(var name in valueNames) {
                                try {
                                    int.Parse(name);
                                    string devId = key.GetValue(name) as string;
                                    if(devId.ToLower().StartsWith(("USB\\" + VIDPID_5XXX).ToLower()))
                                        devIDs.Add(devId.Substring(devId.LastIndexOf('\\') + 1));
                                } catch(FormatException) {

                                }
                            }
                        }
                        key.Close();
                    }

                }
                return devIDs.ToArray();
            }
            return new string[] { };
        }

        /// <summary>
        /// Shared between GetParentIdPrefix, which sets it, and GetPort, which builds its registry
        /// path from it, so GetParentIdPrefix must run first for the chosen serial.
        /// </summary>
        private string ParentIdPrefix;
        /// <summary>
        /// Falls back to the serial number when the device key is missing or has no ParentIdPrefix
        /// value.
        /// </summary>
        private void GetParentIdPrefix(string sernum) {
            // Reads Enum\USB\<VIDPID_5XXX>\<serial>, e.g. serial "A1B2" opens
            // ...\Enum\USB\VID_03EB&PID_245D\A1B2.
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\" + VIDPID_5XXX + '\\' + sernum);
            ParentIdPrefix = key == null ? null : key.GetValue("ParentIdPrefix") as string;
            if(key != null) key.Close();
            if(String.IsNullOrEmpty(ParentIdPrefix)) ParentIdPrefix = sernum;
        }

        /// <summary>
        /// Returns the PortName under the device's Device Parameters key, an empty string when that
        /// key is missing, or null when the value is absent. With mi null the path is
        /// ...\USB\VID_03EB&amp;PID_245D\&lt;ParentIdPrefix&gt;\Device Parameters; with mi "02" it
        /// becomes ...\USB\VID_03EB&amp;PID_245D&amp;MI_02\&lt;ParentIdPrefix&gt;&amp;0002\Device
        /// Parameters.
        /// </summary>
        private string GetPort(string mi) {
            string portKey = "SYSTEM\\CurrentControlSet\\Enum\\USB\\" + VIDPID_5XXX
                                                            + (String.IsNullOrEmpty(mi) ? "" : "&MI_" + mi)
                                                            + '\\' + ParentIdPrefix
                                                            + (String.IsNullOrEmpty(mi) ? "" : "&00" + mi)
                                                            + "\\Device Parameters";
            RegistryKey key = Registry.LocalMachine.OpenSubKey(portKey);
            if(key == null) return "";
            string port = key.GetValue("PortName") as string;
            key.Close();
            return port;
        }

        // called from within the FWU watcher
        private delegate int LoadComboDelegate();
        /// <summary>
        /// Returns 0 on Unix without touching any state. Otherwise resets the port, serial number
        /// (kept in demo mode) and version in CommandStation, refills the list from FindTELNOTEC,
        /// and auto-selects when exactly one unit is found; the count is returned and logged when
        /// it is 0 or greater than 1.
        /// </summary>
        private int LoadCombo() {
            if(Environment.OSVersion.Platform == PlatformID.Unix)
                return 0;
            CommandStation.Instance.COMPortName = "";
            if(CommandStation.Instance.ConnectVia != CommandStation.ConnectionVia.Demo)
                CommandStation.Instance.SerialNumber = "";
            CommandStation.Instance.Version = "--.--.--";
            TELNOTEC_Combo.Items.Clear();
            // After this reset, selecting index 0 below is always a change, so
            // SelectedIndexChanged fires.
            TELNOTEC_Combo.SelectedIndex = -1;
            TELNOTEC_Combo.Items.AddRange(FindTELNOTEC());
            CommandStation.Instance.XNET_Port = XNET_Port.Text = "";
            CommandStation.Instance.LNET_Port = LNET_Port.Text = "";
            if(TELNOTEC_Combo.Items.Count == 1) {
                try {
                    // Raises SelectedIndexChanged synchronously, which already resolves the port
                    // and, over USB, reopens it; FWUpdated decides there whether settings are
                    // loaded.
                    TELNOTEC_Combo.SelectedIndex = 0;
                    GetParentIdPrefix(TELNOTEC_Combo.SelectedItem as string);
                    CommandStation.Instance.COMPortName = DCMD_Port.Text = GetPort(null);
                } catch(Exception) {
                    TELNOTEC_Combo.Items.Clear();
                    TELNOTEC_Combo.SelectedIndex = -1;
                    CommandStation.Instance.COMPortName = "";
                    CommandStation.Instance.SerialNumber = "DEMO";
                }
            }
            int count = TELNOTEC_Combo.Items.Count;
            if(count == 0) CommandStation.Instance.Log("[USB] No DR5052 detected,\r\n" + "      Please connect your DR5052");
            if(count > 1) CommandStation.Instance.Log("[USB] " + count + " DR5052s detected,\r\n      Please select one DR5052 from USB Properties");
            return count;
        }

        /// <summary>
        /// Index -1 comes from clearing the list and is ignored. Otherwise the port of the chosen
        /// serial is stored, and over USB the port is closed and reopened before the three commands
        /// are sent; settings are then loaded unless DoLoadCombo set FWUpdated to import them
        /// instead.
        /// </summary>
        private void TELNOTEC_Combo_SelectedIndexChanged(object sender, EventArgs e) {
            if(TELNOTEC_Combo.SelectedIndex == -1) return;
            GetParentIdPrefix(TELNOTEC_Combo.Text);
            CommandStation.Instance.COMPortName = DCMD_Port.Text = GetPort(null);
            if(CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.USB) {
                CommandStation.Instance.CloseCOMPort(true);
                CommandStation.Delay(100);
                if(CommandStation.Instance.OpenCOMPort(false)) {
                    CommandStation.Instance.WriteCOMPort("DR.U:O", "[DEM]");
                    CommandStation.Instance.WriteCOMPort("DR.Q:V", "[DEM]");
                    CommandStation.Instance.WriteCOMPort("DR.Q:P", "[DEM]");
                    if(!FWUpdated) {
                        CommandStation.Delay(500);
                        CommandStation.Instance.LoadFromTELNOTEC();
                    }
                }
            }
        }

        /// <summary>
        /// Set true only after the programmer exits with code 0; DoLoadCombo reads and clears it on
        /// the next single-unit connect.
        /// </summary>
        private bool FWUpdateSuccess = false;
        /// <summary>
        /// Temp file with settings exported before an update, or null when nothing was exported.
        /// </summary>
        private string exportFile = null;
        private bool FWUpdated = false;

        /// <summary>
        /// Reset before the update command is sent and waited on by UpdateFirmware;
        /// DeviceInsertedEvent sets it when an update-mode ID appears.
        /// </summary>
        private AutoResetEvent ProgrammerInserted = new AutoResetEvent(false);

        /// <summary>
        /// Returns true only when the programmer process exited with code 0. With silent set it
        /// skips the settings load, confirmation, settings export and the failure message, but the
        /// timeout and start-failure message boxes are still shown.
        /// </summary>
        public bool UpdateFirmware(bool silent = false) {
            isSilentUpdate = false;
            FWUpdateSuccess = false;
            if(!CommandStation.Instance.IsDemo) {
                if(!silent) CommandStation.Instance.LoadFromTELNOTEC();
            }
            if(!silent && MessageBox.Show(String.Format(TELNOTEC_Properties.Resources.SURE_TO_UPDATE, "DR5052"), "Update DR5052", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return false;
            if(!silent && !CommandStation.Instance.IsDemo) {
                CommandStation.Instance.Log("[FWU] exporting Settings\n");
                exportFile = Path.GetTempPath() + "DR5052-Update-" + Guid.NewGuid().ToString() + ".xml";
                CommandStation.Instance.TELNOTEC.ExportSettings(false, exportFile);
                CommandStation.Instance.Log("[FWU] Settings exported\n");
            } else {
                exportFile = null;
            }
            updateFirmware_Button.Enabled = false;
            updateFirmware_Button.Refresh();
            programUpdateStatus.Text = String.Empty;
            programUpdateStatus.Refresh();
            ProgrammerInserted.Reset();
            // With no port name the command and the wait are skipped and the programmer runs at
            // once; with a port the command must be written successfully, otherwise the
            // communication error below is shown.
            if(String.IsNullOrEmpty(CommandStation.Instance.COMPortName) || CommandStation.Instance.WriteCOMPort("DR.U:F:" + CommandStation.Instance.SerialNumber, "[DEM]")) {
                if(!String.IsNullOrEmpty(CommandStation.Instance.COMPortName)) {
                    bool gotEvent = false;
                    DateTime waitStart = DateTime.UtcNow;
                    // Non-silent: 50 ms waits with message pumping between them keep the window
                    // responsive; silent: one 10.5 s wait. In both cases the loop ends once more
                    // than 10 seconds have passed.
                    while(!gotEvent) {
                        gotEvent = ProgrammerInserted.WaitOne(silent ? 10500 : 50);
                        if(!silent) Application.DoEvents();
                        if((DateTime.UtcNow - waitStart).TotalSeconds > 10) {
                            break;
                        }
                    }
                    // The port is closed whether or not the unit reported update mode.
                    CommandStation.Instance.CloseCOMPort(false);
                    if(!gotEvent) {
                        MessageBox.Show("DR5052 did not enter FW update mode within 10 seconds\n\nDisconnect and re-connect the DR5052 from and to USB\n\nand try Firmware Update again.", "DR5052", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        updateFirmware_Button.Enabled = true;
                        return false;
                    }
                }
                FWUpdateSuccess = false;
                Process process = new Process();
                string progPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\prog\";
                process.StartInfo.FileName = progPath + "avrdude.exe";
                process.StartInfo.WorkingDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                // Erases the chip and writes the application and EEPROM images from the prog
                // folder next to the executable.
                process.StartInfo.Arguments = "-p x128a4u -c flip2 -q -e -V -Uapplication:w:\"" + progPath + "DR5052.hex\":i -Ueeprom:w:\"" + progPath + "DR5052.eep.hex\":i -E reset";
                process.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                process.StartInfo.CreateNoWindow = true;
                // Output is redirected so each line raises the data events below; redirection
                // requires UseShellExecute to be false.
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.UseShellExecute = false;
                if(process.Start()) {
                    process.PriorityClass = ProcessPriorityClass.Idle;
                    DateTime startupUpdate = DateTime.UtcNow;
                    CommandStation.Instance.Log("[FWU] Firmware Update started\n");
                    // Set only once the process has started, so Process_Data knows whether to
                    // write to the status box; every path after this clears it again.
                    isSilentUpdate = silent;
                    process.ErrorDataReceived += new DataReceivedEventHandler(Process_ErrorDataReceived);
                    process.OutputDataReceived += new DataReceivedEventHandler(Process_OutputDataReceived);
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                    process.PriorityClass = ProcessPriorityClass.AboveNormal;
                    // On the window's thread a non-silent run pumps messages in a busy loop;
                    // otherwise it waits up to 1 s per pass. After 60 seconds the process is
                    // killed, the handlers are unhooked and false is returned.
                    while(!process.HasExited) {
                        if(!silent && !InvokeRequired)
                            Application.DoEvents();
                        else
                            process.WaitForExit(1000);
                        if((DateTime.UtcNow - startupUpdate).TotalSeconds > 60) {
                            if(!process.HasExited) process.Kill();
                            MessageBox.Show("Update took too long ( more than 60 seconds ), \n\nterminated " + process.StartInfo.FileName, "DR5052", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            process.ErrorDataReceived -= new DataReceivedEventHandler(Process_ErrorDataReceived);
                            process.OutputDataReceived -= new DataReceivedEventHandler(Process_OutputDataReceived);
                            updateFirmware_Button.Enabled = true;
                            isSilentUpdate = false;
                            return false;
                        }
                    }
                    isSilentUpdate = false;
                    // A non-zero exit code counts as failure and leaves FWUpdateSuccess false;
                    // zero sets it, which DoLoadCombo reads when the unit reconnects after the
                    // update.
                    if(process.ExitCode != 0) {
                        TopMost = false;
                        CommandStation.Instance.Log("[FWU] Firmware Update failed (" + process.ExitCode + ") !\n");
                        if(!silent) {
                            programUpdateStatus.Text += "Firmware Update failed !";
                            MessageBox.Show(TELNOTEC_Properties.Resources.FIRMWARE_UPDATE_FAIL, "DR5052", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    } else {
                        if(!silent) {
                            programUpdateStatus.Text += "Firmware Update successfull !";
                            programUpdateStatus.SelectionStart = programUpdateStatus.Text.Length;
                            programUpdateStatus.SelectionLength = 0;
                            programUpdateStatus.ScrollToCaret();
                        }
                        CommandStation.Instance.Log("[FWU] Firmware Update successfull !\n");
                        FWUpdateSuccess = true;
                    }
                }
                else
                    MessageBox.Show("Could not start updater:\n\n" + process.StartInfo.FileName, "DR5052", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                MessageBox.Show(TELNOTEC_Properties.Resources.COULD_NOT_COMMUNICATE + " DR5052@" + CommandStation.Instance.COMPortName,
                    "DR5052",MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Reached on every path that does not return early, including the failure messages.
            updateFirmware_Button.Enabled = true;
            return FWUpdateSuccess;
        }
        /// <summary>
        /// Invoke blocks the calling thread until the window's thread has handled the line.
        /// "avrdude.exe: erasing chip" becomes "erasing chip" and "avrdude.exe done" becomes
        /// "Programming done" before the line is logged and, unless the update is silent, appended
        /// to the status box.
        /// </summary>
        private void Process_Data(string sender, string s) {
            // The data events come on thread-pool threads: the line is handled on the window's thread.
            if(InvokeRequired) {
                Invoke(new Action<string, string>(Process_Data), sender, s);
                return;
            }
            if(s.ToLower().StartsWith("avrdude.exe:"))
                s = s.Substring(13);
            else if(s.ToLower().StartsWith("avrdude.exe"))
                s = "Programming" + s.Substring(11);
            CommandStation.Instance.Log("[FWU] " + s);
            if(!isSilentUpdate) {
                programUpdateStatus.Text += s + "\r\n";
                programUpdateStatus.Refresh();
                programUpdateStatus.SelectionStart = programUpdateStatus.Text.Length;
                programUpdateStatus.SelectionLength = 0;
                programUpdateStatus.ScrollToCaret();
                programUpdateStatus.Refresh();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// True only while a silent update's programmer process runs; keeps its output out of the
        /// status box.
        /// </summary>
        private bool isSilentUpdate = false;

        /// <summary>
        /// A null Data marks the end of the redirected stream and is skipped.
        /// </summary>
        void Process_ErrorDataReceived(object sender, DataReceivedEventArgs e) {
            if(e == null || e.Data == null) return;
            Process_Data("[ERR]", e.Data);
        }

        /// <summary>
        /// Same end-of-stream check as for the error stream.
        /// </summary>
        void Process_OutputDataReceived(object sender, DataReceivedEventArgs e) {
            if(e == null || e.Data == null) return;
            Process_Data("[OUT]", e.Data);
        }
        private void updateFirmware_Button_Click(object sender, EventArgs e) {
            UpdateFirmware(false);
        }

        /// <summary>
        /// Returns true once the user confirms or silent is set; the result of WriteCOMPort is not
        /// checked. Settings are reloaded 500 ms after the reset command is sent.
        /// </summary>
        public bool FactoryReset(bool silent = false) {
            if(silent || MessageBox.Show(String.Format(TELNOTEC_Properties.Resources.SURE_TO_FACTORY_RESET, "DR5052"), "DR5052", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                CommandStation.Instance.WriteCOMPort("DR.U:R:" + CommandStation.Instance.SerialNumber, "[DEM]");
                CommandStation.Delay(500);
                CommandStation.Instance.LoadFromTELNOTEC();
                return true;
            }
            return false;
        }
        private void factoryReset_Click(object sender, EventArgs e) {
            FactoryReset(false);
        }

        /// <summary>
        /// Runs each time the form is activated, so the update button follows the current
        /// connection type.
        /// </summary>
        private void USB_Props_Activated(object sender, EventArgs e) {
            updateFirmware_Button.Enabled = CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.USB;
        }

        /// <summary>
        /// Created and started in the constructor; released in USB_Props_FormClosed.
        /// </summary>
        WqlEventQuery insertQuery;
        ManagementEventWatcher insertWatcher;
        WqlEventQuery removeQuery;
        ManagementEventWatcher removeWatcher;
        /// <summary>
        /// Stops and disposes both watchers; the null checks make a second call do nothing.
        /// </summary>
        public void USB_Props_FormClosed(object sender, FormClosedEventArgs e) {
            if(insertWatcher != null) {
                insertWatcher.Stop();
                insertWatcher.Dispose();
                insertWatcher = null;
            }
            if(removeWatcher != null) {
                removeWatcher.Stop();
                removeWatcher.Dispose();
                removeWatcher = null;
            }
        }
    }
}
