using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TELNOTEC
{
    /// <summary>
    /// The connection to the unit and the settings the windows bind to. There is one running
    /// instance, created on first use of Instance. The configuration objects (tt, rc, lnet, dcc,
    /// rsbus, ext88, xnet) are what XmlSerializer exports and imports; connection and status
    /// values are XmlIgnore. Replies are read on a background thread, handed to Parse there and
    /// applied to the model on the main form's thread.
    /// </summary>
    public class CommandStation : INotifyPropertyChanged
    {
        /// <summary>
        /// COM and USB are the same connection, a serial port, and share the first combo item.
        /// </summary>
        public enum ConnectionVia
        {
            COM = 0,
            USB = 0,
            Network = 1,
            Demo = 2
        }

        /// <summary>
        /// The TCP port of the unit's network connection.
        /// </summary>
        public const int NetworkPort = 5550;

        public delegate void TurnTableStatusEventHandler(string sender, TurntablePictureBox.BridgeTurning turning, float rotationAngle, float currentAngle, TurntablePictureBox.BridgeTarget target, TurntablePictureBox.Polarity polarity, TurntablePictureBox.BridgeSpeed speed);
        public delegate void FeedbackEventHandler(string sender, int feedback, OnOff state, ContactSet.BUS_t bus, int address, char polarity);
        public delegate void PowerEventHandler(string sender, OnOff state);
        public delegate void TurnoutEventHandler(string sender, int turnout, ThrownClosed state, OnOff output);
        public delegate void ShortEventHandler(string sender, int bus);
        public delegate void USBEventHandler(string device);
        public delegate void RailComConfigEventHandler();
        public delegate void ModuleConfigEventHandler();
        public delegate void LNCVStatusHandler(string log, LNCV lncv);
        public delegate void ParseHandler(string incoming);
        public delegate void LogHandler(string log);
        public delegate void PropertyChangingHandler(bool changing);

        public event PropertyChangedEventHandler PropertyChanged;
        public event TurnTableStatusEventHandler TurnTableStatusChanged;
        public event FeedbackEventHandler FeedbackChanged;
        public event PowerEventHandler PowerChanged;
        public event TurnoutEventHandler TurnoutChanged;
        /// <summary>
        /// ScriptEngine listens for it; the unit sends no short reports.
        /// </summary>
#pragma warning disable 0067
        public event ShortEventHandler ShortChanged;
#pragma warning restore 0067
        public event USBEventHandler USBConnected;
        public event USBEventHandler USBDisconnected;
        public event RailComConfigEventHandler RailComConfigChanged;
        public event ModuleConfigEventHandler ModuleConfigRead;
        public event LNCVStatusHandler LNCVStatus;
        /// <summary>
        /// Every received line, raised on the reader thread before it is applied.
        /// </summary>
        public event ParseHandler Parse;
        public event LogHandler Logging;
        /// <summary>
        /// Raised by PropertyChange around each change the model classes make.
        /// </summary>
        public static event PropertyChangingHandler PropertyChanging;

        private static CommandStation _Instance;
        private static readonly object instanceLock = new object();

        /// <summary>
        /// Created on first use, with the connection type and IP address stored by Module_Props.
        /// Setting it, as an import does, copies the configuration of the given object into the
        /// running one and takes over its tt. The running instance stays, so its open connection
        /// and the subscriptions the windows took on it and its configuration objects are kept;
        /// ModuleConfigRead then refreshes the module list.
        /// </summary>
        public static CommandStation Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (_Instance == null)
                    {
                        CommandStation cs = new CommandStation();
                        if (Program.DR5000Key != null)
                        {
                            ConnectionVia via;
                            if (Enum.TryParse(Program.DR5000Key.GetValue("Connection", "") as string, out via))
                                cs.ConnectVia = via;
                            cs.IPAddress = Program.DR5000Key.GetValue("IPAddress", "") as string;
                        }
                        _Instance = cs;
                    }
                    return _Instance;
                }
            }
            set
            {
                lock (instanceLock)
                {
                    if (_Instance == null || value == null)
                    {
                        _Instance = value;
                        return;
                    }
                }
                if (value == _Instance)
                    return;
                CopySettings(value.rc, _Instance.rc);
                CopySettings(value.lnet, _Instance.lnet);
                CopySettings(value.dcc, _Instance.dcc);
                CopySettings(value.rsbus, _Instance.rsbus);
                CopySettings(value.ext88, _Instance.ext88);
                CopySettings(value.xnet, _Instance.xnet);
                _Instance.tt = value.tt;
                _Instance.ModuleConfigRead?.Invoke();
            }
        }

        /// <summary>
        /// True while an import loads and pushes settings; TurnTable then keeps its stored state.
        /// </summary>
        public static bool Importing { get; set; }

        #region Settings

        private TurnTable _tt = new TurnTable();
        /// <summary>
        /// Windows rebind on PropertyChanged("tt") when the table is replaced.
        /// </summary>
        public TurnTable tt
        {
            get { return _tt; }
            set { if (_tt != value) NotifyPropertyChanged(ref _tt, value, "tt"); }
        }
        public RailCom rc { get; set; } = new RailCom();
        public LNET lnet { get; set; } = new LNET();
        public DCC dcc { get; set; } = new DCC();
        public RSBus rsbus { get; set; } = new RSBus();
        public ext88 ext88 { get; set; } = new ext88();
        public XNET xnet { get; set; } = new XNET();

        #endregion

        #region Status

        /// <summary>
        /// The main form; replies and fan-outs run on its thread once it has a handle.
        /// </summary>
        [XmlIgnore]
        public TELNOTEC_Main TELNOTEC { get; set; }

        [XmlIgnore]
        public ConnectionVia ConnectVia { get; set; }

        private string _IPAddress = "";
        [XmlIgnore]
        public string IPAddress
        {
            get { return _IPAddress; }
            set { if (_IPAddress != value) NotifyPropertyChanged(ref _IPAddress, value, "IPAddress"); }
        }

        private string _COMPortName = "";
        [XmlIgnore]
        public string COMPortName
        {
            get { return _COMPortName; }
            set { if (_COMPortName != value) NotifyPropertyChanged(ref _COMPortName, value, "COMPortName"); }
        }

        private string _SerialNumber = "";
        /// <summary>
        /// From the V: reply; "DEMO" while no unit is used.
        /// </summary>
        [XmlIgnore]
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { if (_SerialNumber != value) NotifyPropertyChanged(ref _SerialNumber, value, "SerialNumber"); }
        }

        private string _Version = "--.--.--";
        [XmlIgnore]
        public string Version
        {
            get { return _Version; }
            set { if (_Version != value) NotifyPropertyChanged(ref _Version, value, "Version"); }
        }

        [XmlIgnore]
        public string XNET_Port { get; set; }
        [XmlIgnore]
        public string LNET_Port { get; set; }

        /// <summary>
        /// Read by the script CURRENT command; the unit reports no currents.
        /// </summary>
        public int Track_Current { get; }
        public int LNET_Current { get; }
        public int Prog_Current { get; }

        /// <summary>
        /// True while no port or network connection is open.
        /// </summary>
        public bool IsDemo
        {
            get { return link == null; }
        }

        #endregion

        #region Connection

        private readonly object portLock = new object();
        private IDisposable connection;
        private Stream link;

        /// <summary>
        /// Opens COMPortName (COM/USB) or IPAddress:NetworkPort (Network) and starts the reader.
        /// Demo opens nothing and returns false, as does a failure; report logs the outcome.
        /// An already open connection is kept and counts as success.
        /// </summary>
        public bool OpenCOMPort(bool report)
        {
            string result;
            bool opened = false;
            lock (portLock)
            {
                if (link != null)
                    return true;
                try
                {
                    if (ConnectVia == ConnectionVia.COM)
                    {
                        SerialPort port = new SerialPort(COMPortName, 115200) { DtrEnable = true, RtsEnable = true };
                        port.Open();
                        connection = port;
                        link = port.BaseStream;
                    }
                    else if (ConnectVia == ConnectionVia.Network)
                    {
                        TcpClient client = new TcpClient();
                        connection = client;
                        // A wrong address fails after a few seconds instead of stalling the caller.
                        if (!client.ConnectAsync(IPAddress, NetworkPort).Wait(5000))
                            throw new TimeoutException();
                        link = client.GetStream();
                    }
                    else
                        return false;
                    Thread reader = new Thread(ReadLines) { IsBackground = true, Name = "CommandStation reader" };
                    reader.Start(link);
                    opened = true;
                    result = "[USB] Connected via " + ConnectVia;
                }
                catch (Exception e)
                {
                    if (connection != null)
                        connection.Dispose();
                    connection = null;
                    link = null;
                    result = "[USB] Cannot connect via " + ConnectVia + ": " + e.GetBaseException().Message;
                }
            }
            if (report)
                Log(result);
            return opened;
        }

        /// <summary>
        /// Closes the connection, after which IsDemo is true again; report logs it.
        /// </summary>
        public void CloseCOMPort(bool report)
        {
            IDisposable closing;
            lock (portLock)
            {
                closing = connection;
                connection = null;
                link = null;
            }
            if (closing != null)
            {
                closing.Dispose();
                if (report)
                    Log("[USB] Disconnected");
            }
        }

        /// <summary>
        /// Sends command as one line. Without a connection the command is only logged after its
        /// tag and false is returned; false also means the write failed.
        /// </summary>
        public bool WriteCOMPort(string command, string tag)
        {
            string error = null;
            lock (portLock)
            {
                if (link != null)
                {
                    try
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(command + "\r\n");
                        link.Write(bytes, 0, bytes.Length);
                        link.Flush();
                        return true;
                    }
                    catch (Exception e)
                    {
                        error = e.Message;
                    }
                }
            }
            Log(error == null ? tag + " " + command : "[USB] Cannot write " + command + ": " + error);
            return false;
        }

        /// <summary>
        /// Reader thread: logs each line, raises Parse here and applies the line on the UI thread.
        /// When the unit drops the connection, the connection is closed.
        /// </summary>
        private void ReadLines(object stream)
        {
            try
            {
                StreamReader reader = new StreamReader((Stream)stream, Encoding.ASCII);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // A copy per line, because the UI thread may apply it after the next read.
                    string received = line.Trim('\r');
                    if (received.Length == 0)
                        continue;
                    Log(received);
                    Parse?.Invoke(received);
                    OnUI(delegate { Apply(received); }, false);
                }
            }
            catch (Exception)
            {
            }
            bool lost;
            lock (portLock)
                lost = ReferenceEquals(link, stream);
            if (lost)
                CloseCOMPort(true);
        }

        /// <summary>
        /// Runs action on the main form's thread when called from another one, waiting for it or
        /// not; without a main form handle, or on its thread, it runs at once.
        /// </summary>
        private void OnUI(MethodInvoker action, bool wait)
        {
            Form form = TELNOTEC;
            if (form != null && form.IsHandleCreated && form.InvokeRequired)
            {
                try
                {
                    if (wait)
                        form.Invoke(action);
                    else
                        form.BeginInvoke(action);
                }
                catch (InvalidOperationException)
                {
                }
            }
            else
                action();
        }

        #endregion

        #region Replies

        /// <summary>
        /// A configuration key: the property it fills and how the wire value maps back
        /// (value * Scale + Offset; bool is value != 0, an enum takes the number).
        /// </summary>
        private static (string Property, double Scale, int Offset) Key(string property, double scale = 1, int offset = 0)
        {
            return (property, scale, offset);
        }

        private static readonly Dictionary<string, (string Property, double Scale, int Offset)> RCKeys = new Dictionary<string, (string, double, int)>
        {
            { "MO", Key("ModuleNumber") }, { "RO", Key("ReportAfterPowerOn") }, { "7D", Key("Report7D") },
            { "RX", Key("ReportRX8") }, { "RS", Key("ReportSpeed") }, { "RQ", Key("ReportQoS") },
            { "RC", Key("ReportContainer") }, { "LD", Key("LogDetection") }, { "C2", Key("UseChannel2") },
            { "DC", Key("DetectCount") }, { "PC", Key("PolarityCount") }, { "PD", Key("PolarityDelay") },
            { "MT", Key("MuxTime") }, { "RD", Key("ReportDelay") }, { "QS", Key("QoSSuppress") },
            { "QD", Key("QoSDelta") }, { "SD", Key("SpeedDelta") }
        };

        private static readonly Dictionary<string, (string Property, double Scale, int Offset)> TTKeys = new Dictionary<string, (string, double, int)>
        {
            { "ST", Key("StartUpDelay") }, { "RA", Key("RotationAngle", 0.1) }, { "CA", Key("CurrentAngle", 0.1) },
            { "TP", Key("ControlProtocol") }, { "TC", Key("ControllerType") }, { "TM", Key("TurnTableType") },
            { "CT", Key("CType") }, { "MM", Key("MarklinMode") }, { "SD", Key("BridgeMotorStepsPerRev") },
            { "SB", Key("BridgeMotorStepsBacklash") }, { "SM", Key("BridgeMotorSensorMode") }, { "FD", Key("BridgeMotorFastDegree", 0.1) },
            { "BA", Key("BridgeMotorAddress") }, { "BF", Key("BridgeMotorFunction") }, { "MF", Key("BridgeMotorFastSpeed") },
            { "MS", Key("BridgeMotorSlowSpeed") }, { "ML", Key("BridgeMotorLowSpeed") }, { "MC", Key("BridgeMotorCompensation") },
            { "MA", Key("BridgeMotorAcceleration") }, { "MD", Key("BridgeMotorDeceleration") }, { "MP", Key("BridgeMotorPWMLowFreq") },
            { "MW", Key("BridgeMotorWait") }, { "PT", Key("BridgePulseTime") }, { "PW", Key("BridgePulseWait") },
            { "TB", Key("TurnoutBaseAddres", 1, 1) }, { "TE", Key("TurnoutBridgeEnterSignal", 1, 1) },
            { "TL", Key("TurnoutBridgeLeaveSignal", 1, 1) }, { "EF", Key("EmergencyFeedback", 1, 1) }
        };

        private static readonly Dictionary<string, (string Property, double Scale, int Offset)> ExitKeys = new Dictionary<string, (string, double, int)>
        {
            { "AN", Key("Angle", 0.1) }, { "PN", Key("Position") }, { "PO", Key("Polarity") },
            { "FL", Key("FeedbackLeft", 1, 1) }, { "FR", Key("FeedbackRight", 1, 1) },
            { "SL", Key("StepsLeft", 1, 1) }, { "SR", Key("StepsRight", 1, 1) }, { "AC", Key("Active") }
        };

        private static readonly Dictionary<string, (string Property, double Scale, int Offset)> SignalKeys = new Dictionary<string, (string, double, int)>
        {
            { "ST", Key("State") }, { "TA", Key("Turnout", 1, 1) }, { "DA", Key("Address") }, { "DF", Key("Function") }
        };

        private static readonly Dictionary<string, (string Property, double Scale, int Offset)> S88Keys = new Dictionary<string, (string, double, int)>
        {
            { "CB", Key("S88FirstContact") }, { "CC", Key("S88ContactCount") },
            { "RO", Key("S88ReportAfterPowerOn") }, { "RD", Key("S88ReportDelay", 10) }
        };

        private static readonly Dictionary<string, (string Property, double Scale, int Offset)> DCCKeys = new Dictionary<string, (string, double, int)>
        {
            { "TB", Key("FirstTurnoutModule") }
        };

        private static readonly Dictionary<string, (string Property, double Scale, int Offset)> LNKeys = new Dictionary<string, (string, double, int)>
        {
            { "FR", Key("FastClock_Rate") }, { "PT", Key("Purge_Time") }, { "FT", Key("FRED_Timing") },
            { "SR", Key("SenseReport") }, { "RR", Key("RailComReport") }
        };

        private static int Int(string s)
        {
            return int.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        private static T EnumOf<T>(string name)
        {
            return (T)Enum.Parse(typeof(T), name);
        }

        /// <summary>
        /// The enum value of number, typed like sample, for members whose enum type is not named here.
        /// </summary>
        private static T EnumOf<T>(T sample, int number)
        {
            return (T)Enum.ToObject(typeof(T), number);
        }

        /// <summary>
        /// The key/value pairs of tokens from start on; pairs with a non-numeric value are skipped.
        /// </summary>
        private static Dictionary<string, int> Pairs(string[] tokens, int start)
        {
            Dictionary<string, int> pairs = new Dictionary<string, int>();
            int value;
            for (int i = start; i + 1 < tokens.Length; i += 2)
                if (int.TryParse(tokens[i + 1], NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                    pairs[tokens[i]] = value;
            return pairs;
        }

        /// <summary>
        /// Sets the property of target named by each known key through its setter.
        /// </summary>
        private static void Fill(object target, Dictionary<string, int> pairs, Dictionary<string, (string Property, double Scale, int Offset)> keys)
        {
            foreach (KeyValuePair<string, int> pair in pairs)
            {
                (string Property, double Scale, int Offset) key;
                if (!keys.TryGetValue(pair.Key, out key))
                    continue;
                PropertyInfo property = target.GetType().GetProperty(key.Property);
                Type type = property.PropertyType;
                double value = pair.Value * key.Scale + key.Offset;
                property.SetValue(target, type == typeof(bool) ? value != 0 : type == typeof(float) ? (float)value
                    : type.IsEnum ? Enum.ToObject(type, (int)value) : (int)Math.Round(value), null);
            }
        }

        /// <summary>
        /// Applies one received line to the model and raises its event; the sender is the line's
        /// bracketed tag. Echoes and replies nobody uses (A:, other X:) change nothing.
        /// </summary>
        private void Apply(string line)
        {
            int close = line.IndexOf(']');
            if (!line.StartsWith("[") || close < 0)
                return;
            string tag = line.Substring(0, close + 1);
            string body = line.Substring(close + 1).Trim();
            string[] t = body.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (t.Length == 0)
                return;
            string head = t[0];
            try
            {
                if (head.StartsWith("V:"))
                {
                    Version = head.Substring(2);
                    if (t.Length > 1)
                        SerialNumber = t[1];
                }
                else if (head.StartsWith("P:"))
                    PowerChanged?.Invoke(tag, head == "P:ON" ? OnOff.On : OnOff.Off);
                else if (head.StartsWith("F:"))
                {
                    // F:<n>:<0|1>[:<bus>:<address>:<polarity>]
                    string[] f = body.Substring(2).Split(':');
                    FeedbackChanged?.Invoke(tag, Int(f[0]), f[1] == "1" ? OnOff.On : OnOff.Off,
                        f.Length > 2 ? EnumOf<ContactSet.BUS_t>(f[2]) : ContactSet.BUS_t.s88,
                        f.Length > 3 ? Int(f[3]) : 0, f.Length > 4 && f[4].Length > 0 ? f[4][0] : ' ');
                }
                else if (head.StartsWith("T:"))
                    TurnoutChanged?.Invoke(tag, Int(head.Substring(2)), t[1][0] == '|' ? ThrownClosed.Closed : ThrownClosed.Thrown,
                        t[1].Length > 1 && t[1][1] == '*' ? OnOff.On : OnOff.Off);
                else if (head.StartsWith("X:LN:"))
                {
                    // X:LN:<product>:<address> CV <cv>=<value>
                    string[] m = head.Split(':');
                    string[] cv = t[2].Split('=');
                    LNCV lncv = new LNCV { Product = Int(m[2]), Module = Int(m[3]), CV = Int(cv[0]), Value = Int(cv[1]) };
                    lnet.LNCVValue = lncv.Value;
                    lnet.LNCVStatus = "OK";
                    LNCVStatus?.Invoke("OK", lncv);
                }
                else if (head.StartsWith("C:"))
                {
                    ApplyConfig(head.Substring(2), t.Skip(1).ToArray());
                }
                else if (head == "TT:S")
                    TurnTableStatus(tag, EnumOf<TurntablePictureBox.BridgeTurning>(t[1]), Int(t[2]) / 10f, Int(t[3]) / 10f,
                        EnumOf<TurntablePictureBox.BridgeTarget>(t[4]), EnumOf<TurntablePictureBox.Polarity>(t[5]),
                        EnumOf<TurntablePictureBox.BridgeSpeed>(t[6]));
                else if (head == "TT:E")
                    tt.EmergencyStop = t[1] == "1";
            }
            catch (Exception e)
            {
                Log("[USB] Cannot use " + line + ": " + e.Message);
            }
        }

        /// <summary>
        /// Fills the settings of part from one stored record, the inverse of the DR.C writers.
        /// </summary>
        private void ApplyConfig(string part, string[] a)
        {
            int v;
            Dictionary<string, int> p;
            switch (part)
            {
                case "RC":
                    if (a[0] == "GL" || a[0] == "IN")
                    {
                        RC_Input input = a[0] == "GL" ? rc.Global : rc.Inputs != null && Int(a[1]) < rc.Inputs.Length ? rc.Inputs[Int(a[1])] : null;
                        if (input == null)
                            break;
                        p = Pairs(a, a[0] == "GL" ? 1 : 2);
                        // The addresses come last: the bridge feedback window sends the whole
                        // record again when one changes, which then holds the new values.
                        if (p.TryGetValue("FT", out v))
                            input.FeedBackTimeout = v * 10;
                        if (p.TryGetValue("DI", out v))
                            input.DirectionInvert = v != 0;
                        // 4095 marks a disabled address; others are sent 0-based.
                        if (p.TryGetValue("BA", out v))
                        {
                            input.BlockEnabled = v != 4095;
                            if (v != 4095)
                                input.BlockAddress = v + 1;
                        }
                        if (p.TryGetValue("FA", out v))
                        {
                            input.FeedBackEnabled = v != 4095;
                            if (v != 4095)
                                input.FeedBackAddress = v + 1;
                        }
                    }
                    else
                        Fill(rc, Pairs(a, 0), RCKeys);
                    RailComConfigChanged?.Invoke();
                    break;
                case "TT":
                    if (a[0] == "EE")
                    {
                        // Entries are numbered in ascending angle order.
                        List<TurntablePictureBox.ExitEntry> sorted = tt.ExitEntries.OrderBy(e => e.Angle).ToList();
                        TurntablePictureBox.ExitEntry entry = Int(a[1]) < sorted.Count ? sorted[Int(a[1])] : null;
                        if (entry == null)
                            tt.ExitEntries.Add(entry = new TurntablePictureBox.ExitEntry());
                        Fill(entry, Pairs(a, 2), ExitKeys);
                        tt.EntriesUpdated();
                    }
                    else if (a[0] == "BX")
                    {
                        // Slots 0-3 are the signals LL, LR, RL, RR; slot 4 is the light, whose
                        // state carries 2 for Show.
                        p = Pairs(a, 2);
                        int slot = Int(a[1]);
                        object target = slot == 0 ? tt.BridgeSignalLL : slot == 1 ? tt.BridgeSignalLR : slot == 2 ? tt.BridgeSignalRL
                            : slot == 3 ? (object)tt.BridgeSignalRR : tt.BridgeLight;
                        if (slot == 4 && p.TryGetValue("ST", out v))
                        {
                            tt.BridgeLight.Show = v >= 2;
                            p["ST"] = v & 1;
                        }
                        Fill(target, p, SignalKeys);
                    }
                    else
                    {
                        p = Pairs(a, 0);
                        Fill(tt, p, TTKeys);
                        // A negative TF means BridgeTurningStopped.
                        if (p.TryGetValue("TF", out v))
                        {
                            tt.BridgeTurningStopped = v < 0 ? 1 : 0;
                            tt.BridgeTurningFeedback = Math.Abs(v) + 1;
                        }
                        if (p.TryGetValue("EC", out v) && tt.ExitEntries.Count > v)
                        {
                            while (tt.ExitEntries.Count > v)
                                tt.ExitEntries.Remove(tt.ExitEntries.OrderBy(e => e.Angle).Last());
                            tt.EntriesUpdated();
                        }
                    }
                    break;
                case "DCC":
                    Fill(dcc, Pairs(a, 0), DCCKeys);
                    break;
                case "S88":
                    Fill(ext88, Pairs(a, 0), S88Keys);
                    ModuleConfigRead?.Invoke();
                    break;
                case "E88":
                    if (a[0] == "MC")
                    {
                        // The list is sized first, so a window syncing it to the count finds it done.
                        int count = Int(a[1]) / 16;
                        while (ext88.ext88Modules.Count > count)
                            ext88.ext88Modules.RemoveAt(ext88.ext88Modules.Count - 1);
                        while (ext88.ext88Modules.Count < count)
                            ext88.ext88Modules.Add(new ext88.ext88Module());
                        ext88.ext88ControlModules = count;
                    }
                    else if (a[0] == "MO")
                    {
                        // MO <module> MT <type> MB <base-1> CO <p> <type> <turnout-base> <thrown>
                        int m = Int(a[1]);
                        while (ext88.ext88Modules.Count <= m)
                            ext88.ext88Modules.Add(new ext88.ext88Module());
                        ext88.ext88Module module = ext88.ext88Modules[m];
                        p = Pairs(a, 2);
                        module.moduleType = (ext88.ext88Module.ModuleType_t)p["MT"];
                        module.moduleBase = p["MB"] + 1;
                        int co = Array.IndexOf(a, "CO");
                        var control = module.controls[Int(a[co + 1])];
                        control.controlType = EnumOf(control.controlType, Int(a[co + 2]));
                        control.turnout = Int(a[co + 3]) + module.moduleBase;
                        control.thrown = a[co + 4] == "1";
                    }
                    ModuleConfigRead?.Invoke();
                    break;
                case "LN":
                    p = Pairs(a, 0);
                    Fill(lnet, p, LNKeys);
                    // BT above 128 is a negative tuning; CT takes the middle of its step.
                    if (p.TryGetValue("BT", out v))
                        lnet.Baudrate_Tuning = v >= 128 ? -(v - 128) * 10 : v * 10;
                    if (p.TryGetValue("CT", out v))
                        lnet.Comparator_Tuning = Math.Round((v + 1.5m) * 3.3m / 64, 2);
                    break;
            }
        }

        #endregion

        #region Commands and events

        /// <summary>
        /// Sends the bridge's global detector settings, encoded like Detector_Props.
        /// </summary>
        public void RailComConfig()
        {
            RC_Input input = rc.Global;
            WriteCOMPort(String.Format("DR.C:RC GL  FA {0} BA {1} FT {2} DI {3}",
                input.FeedBackEnabled ? input.FeedBackAddress - 1 : 4095,
                input.BlockEnabled ? input.BlockAddress - 1 : 4095,
                input.FeedBackTimeout / 10,
                input.DirectionInvert ? "1" : "0"), "[DEM]");
        }

        /// <summary>
        /// Has every settings window query its settings from the unit.
        /// </summary>
        public void LoadFromTELNOTEC()
        {
            OnUI(delegate
            {
                foreach (PropertyForm form in PropertyForm.Forms.ToArray())
                    form.LoadFromTELNOTEC();
            }, true);
        }

        /// <summary>
        /// Has every settings window take the current settings and then write them to the unit.
        /// All windows refresh first, because one window's save can read another's controls.
        /// </summary>
        public void SaveToTELNOTEC()
        {
            OnUI(delegate
            {
                PropertyForm[] forms = PropertyForm.Forms.ToArray();
                foreach (PropertyForm form in forms)
                    form.SaveToDR5000ForImport();
                foreach (PropertyForm form in forms)
                    form.SaveToTELNOTEC();
            }, true);
        }

        /// <summary>
        /// Raises TurnTableStatusChanged on the UI thread.
        /// </summary>
        public void TurnTableStatus(string sender, TurntablePictureBox.BridgeTurning turning, float rotationAngle,
            float currentAngle, TurntablePictureBox.BridgeTarget target, TurntablePictureBox.Polarity polarity,
            TurntablePictureBox.BridgeSpeed speed)
        {
            OnUI(delegate { TurnTableStatusChanged?.Invoke(sender, turning, rotationAngle, currentAngle, target, polarity, speed); }, false);
        }

        public void USBConnect(string device)
        {
            USBConnected?.Invoke(device);
        }

        public void USBDisconnect(string device)
        {
            USBDisconnected?.Invoke(device);
        }

        /// <summary>
        /// Raises Logging on the calling thread; the log window marshals itself.
        /// </summary>
        public void Log(string text)
        {
            Logging?.Invoke(text);
        }

        /// <summary>
        /// Waits milliseconds. On the main form's thread the messages keep being handled, so
        /// replies arriving meanwhile are applied; other threads just sleep.
        /// </summary>
        public static void Delay(int milliseconds)
        {
            CommandStation cs = _Instance;
            Form form = cs != null ? cs.TELNOTEC : null;
            if (form == null || !form.IsHandleCreated || form.InvokeRequired)
            {
                Thread.Sleep(milliseconds);
                return;
            }
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Called by the model classes around each change; raises PropertyChanging. Must not use
        /// Instance, because it also runs while the instance is being built.
        /// </summary>
        public static void PropertyChange(bool changing)
        {
            PropertyChanging?.Invoke(changing);
        }

        #endregion

        /// <summary>
        /// Copies the serialized settings of from into to through their setters, so objects the
        /// windows hold stay the same and announce what changes. Nested settings objects are
        /// copied the same way; lists get the source's items.
        /// </summary>
        private static void CopySettings(object from, object to)
        {
            if (from == null || to == null)
                return;
            foreach (PropertyInfo property in to.GetType().GetProperties())
            {
                if (!property.CanRead || property.GetIndexParameters().Length != 0 || !ReflectionExtensions.IsSerializable(property))
                    continue;
                object value = property.GetValue(from, null);
                object current = property.GetValue(to, null);
                IList list = current as IList;
                if (list != null && !(current is Array) && value is IList)
                {
                    list.Clear();
                    foreach (object item in (IList)value)
                        list.Add(item);
                }
                else if (property.GetSetMethod() == null)
                    continue;
                else if (current != null && value != null && !property.PropertyType.IsValueType && property.PropertyType != typeof(string) && !(current is Array))
                    CopySettings(value, current);
                else
                    property.SetValue(to, value, null);
            }
        }

        /// <summary>
        /// Same pattern as the model classes; the event is raised on the UI thread.
        /// </summary>
        private T NotifyPropertyChanged<T>(ref T setval, T newval, string info)
        {
            setval = newval;
            OnUI(delegate
            {
                PropertyChange(true);
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
                PropertyChange(false);
            }, false);
            return newval;
        }
    }
}
