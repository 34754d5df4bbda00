/*
 * Drives the CommandStation singleton over a real loopback TCP connection in which the test plays
 * the unit. The constructor listens on NetworkPort, has the station connect to it and accepts that
 * connection, and Dispose closes both ends. Feed writes reply lines followed by an END marker and
 * blocks on the Parse event until END is seen. The tests then check the events raised, the
 * settings filled in, the lines sent to the unit, the switch to demo after the unit hangs up, and
 * that importing serialized settings keeps the running instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Serialization;
using Xunit;

namespace TELNOTEC.Tests
{
    /// <summary>
    /// Each test plays the unit on 127.0.0.1:NetworkPort, so tests using that port share this collection.
    /// </summary>
    [Collection("CommandStation")]
    public class CommandStationTests : IDisposable
    {
        /// <summary>
        /// The same instance serves every test, so its settings and handlers carry over from one
        /// test to the next unless a test removes them.
        /// </summary>
        private readonly CommandStation cs = CommandStation.Instance;
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, CommandStation.NetworkPort);
        private readonly TcpClient unit;
        private readonly StreamWriter toStation;
        /// <summary>
        /// Collects every parsed line except END, across all Feed calls in one test.
        /// </summary>
        private readonly List<string> seen = new List<string>();

        public CommandStationTests()
        {
            // Lets each test bind NetworkPort again right after the previous test stopped its
            // listener, while the old connection may still hold the port.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            // Network mode and the loopback address must be set before OpenCOMPort, or the station
            // would not connect to this listener.
            cs.ConnectVia = CommandStation.ConnectionVia.Network;
            cs.IPAddress = "127.0.0.1";
            Assert.True(cs.OpenCOMPort(false));
            // Blocks until the station's connection, made inside OpenCOMPort, is taken from the
            // listener's queue.
            unit = listener.AcceptTcpClient();
            // CRLF ends each reply line, and AutoFlush sends each WriteLine at once rather than
            // holding it in the writer's buffer.
            toStation = new StreamWriter(unit.GetStream()) { NewLine = "\r\n", AutoFlush = true };
        }

        public void Dispose()
        {
            // The station is closed first, then the unit socket, then the listener.
            cs.CloseCOMPort(false);
            unit.Close();
            listener.Stop();
        }

        /// <summary>
        /// Sends the lines as the unit and returns once the station has parsed and applied them.
        /// </summary>
        private void Feed(params string[] lines)
        {
            ManualResetEventSlim done = new ManualResetEventSlim();
            // The handler runs on the thread that raises Parse; setting done after each earlier
            // Add lets the test read seen once Wait returns.
            CommandStation.ParseHandler parse = line => { if (line == "END") done.Set(); else seen.Add(line); };
            cs.Parse += parse;
            // END goes last, so its arrival at Parse shows that the lines before it were handled.
            foreach (string line in lines.Concat(new[] { "END" }))
                toStation.WriteLine(line);
            // A timeout after 5 seconds fails the test instead of hanging it.
            Assert.True(done.Wait(5000));
            // Unhooked so a later Feed or test does not add to this seen list or set this event.
            cs.Parse -= parse;
        }

        [Fact]
        public void StatusRepliesRaiseEventsWithTheirTag()
        {
            List<string> events = new List<string>();
            CommandStation.PowerEventHandler power = (s, st) => events.Add(s + " P " + st);
            CommandStation.FeedbackEventHandler feedback = (s, n, st, bus, address, pol) => events.Add(s + " F " + n + st + bus + address + pol);
            CommandStation.TurnoutEventHandler turnout = (s, n, st, output) => events.Add(s + " T " + n + st + output);
            CommandStation.TurnTableStatusEventHandler status = (s, turning, ra, ca, target, pol, speed) => events.Add(s + " S " + turning + ra + "/" + ca + target + pol + speed);
            CommandStation.LNCVStatusHandler lncv = (log, l) => events.Add(log + " LNCV " + l.Product + ":" + l.Module + " " + l.CV + "=" + l.Value);
            cs.PowerChanged += power;
            cs.FeedbackChanged += feedback;
            cs.TurnoutChanged += turnout;
            cs.TurnTableStatusChanged += status;
            cs.LNCVStatus += lncv;

            Feed("DR.Q:V", "[CS0] V:1.2.3 98765", "[CS0] P:ON", "[CS0] F:5:1", "[CS0] F:7:0:lnet:12:+", "[CS0] T:12 /*", "[CS0] T:13 ||",
                "[CS0] TT:S Right 1800 455 Left Normal Fast", "[CS0] TT:E 1", "[CS0] X:LN:5088:1 CV 3=42");

            cs.PowerChanged -= power;
            cs.FeedbackChanged -= feedback;
            cs.TurnoutChanged -= turnout;
            cs.TurnTableStatusChanged -= status;
            cs.LNCVStatus -= lncv;
            // The DR.Q:V line is handed to Parse as well and comes first, even though it carries
            // no tag.
            Assert.Equal("DR.Q:V", seen[0]);
            Assert.Equal(new[] { "[CS0] P On", "[CS0] F 5Ons880 ", "[CS0] F 7Offlnet12+", "[CS0] T 12ThrownOn", "[CS0] T 13ClosedOff",
                "[CS0] S Right180/45.5LeftNormalFast", "OK LNCV 5088:1 3=42" }, events);
            Assert.Equal("1.2.3", cs.Version);
            Assert.Equal("98765", cs.SerialNumber);
            // The "TT:E 1" reply shows up only as this flag.
            Assert.True(cs.tt.EmergencyStop);
            Assert.Equal(42, cs.lnet.LNCVValue);
            Assert.Equal("OK", cs.lnet.LNCVStatus);
        }

        [Fact]
        public void ConfigRepliesFillTheSettingsWithTheWritersScaling()
        {
            int rcChanged = 0, modulesRead = 0;
            CommandStation.RailComConfigEventHandler rcHandler = () => rcChanged++;
            CommandStation.ModuleConfigEventHandler moduleHandler = () => modulesRead++;
            cs.RailComConfigChanged += rcHandler;
            cs.ModuleConfigRead += moduleHandler;

            Feed("[CS0] C:RC MO 3 RO 0 7D 1 RX 0 RS 0 RQ 0 RC 0 LD 0 C2 1",
                "[CS0] C:RC DC 20 PC 3 PD 110 MT 40 RD 900 QS 12 QD 7 SD 4",
                "[CS0] C:RC GL  FA 11 BA 4095 FT 15 DI 1",
                "[CS0] C:TT ST 900 RA 1800 CA 455 TP 1 TC 3 FD 125 BA 77 TB 199 TF -4 EF 5 EC 0",
                "[CS0] C:TT EE 0 AN 455 PN 3 PO 1 FL 9 FR 10 SL 0 SR 1 AC 0",
                "[CS0] C:TT BX 1 ST 2 TA 9 DA 100 DF 3",
                "[CS0] C:TT BX 4 ST 3 TA 254 DA 5052 DF 4",
                "[CS0] C:DCC TB 7",
                "[CS0] C:S88 CB 16 CC 32 RO 1 RD 70",
                "[CS0] C:E88 MC 32",
                "[CS0] C:E88 MO 1 MT 0 MB 199 CO 2 1 5 1",
                "[CS0] C:LN FR 4 PT 200 FT 1 BT 133 CT 20 SR 2 RR 1");

            cs.RailComConfigChanged -= rcHandler;
            cs.ModuleConfigRead -= moduleHandler;
            // Each of the three C:RC lines raises RailComConfigChanged once.
            Assert.Equal(3, rcChanged);
            Assert.Equal(3, modulesRead);
            Assert.Equal(new object[] { 3, false, true, true, 20, 900, 7 },
                new object[] { cs.rc.ModuleNumber, cs.rc.ReportAfterPowerOn, cs.rc.Report7D, cs.rc.UseChannel2, cs.rc.DetectCount, cs.rc.ReportDelay, cs.rc.QoSDelta });
            // Worked example: "FA 11" reads as address 12, "FT 15" as 150, "BA 4095" as block
            // disabled and "DI 1" as inverted.
            Assert.Equal(new object[] { 12, true, false, 150, true },
                new object[] { cs.rc.Global.FeedBackAddress, cs.rc.Global.FeedBackEnabled, cs.rc.Global.BlockEnabled, cs.rc.Global.FeedBackTimeout, cs.rc.Global.DirectionInvert });
            TurnTable tt = cs.tt;
            // "RA 1800" and "CA 455" become 180 and 45.5, "FD 125" becomes 12.5, and "TB 199"
            // becomes 200.
            Assert.Equal(new object[] { 900, 180f, 45.5f, TurntablePictureBox.Protocol.Märklin, TurntablePictureBox.ControllerType.Stepper_5052, 12.5f, 77, 200, 5, 1, 6 },
                new object[] { tt.StartUpDelay, tt.RotationAngle, tt.CurrentAngle, tt.ControlProtocol, tt.ControllerType, tt.BridgeMotorFastDegree,
                    tt.BridgeMotorAddress, tt.TurnoutBaseAddres, tt.BridgeTurningFeedback, tt.BridgeTurningStopped, tt.EmergencyFeedback });
            // The single exit comes from the "C:TT EE 0" line: "AN 455" gives 45.5, "FL 9" and "FR
            // 10" give 10 and 11, and "PO 1" gives Reversed.
            TurntablePictureBox.ExitEntry exit = Assert.Single(tt.ExitEntries);
            Assert.Equal(new object[] { 45.5f, 3, TurntablePictureBox.Polarity.Reversed, 10, 11, 1, 2, false },
                new object[] { exit.Angle, exit.Position, exit.Polarity, exit.FeedbackLeft, exit.FeedbackRight, exit.StepsLeft, exit.StepsRight, exit.Active });
            // "BX 1" fills BridgeSignalLR with "TA 9" read as turnout 10; "BX 4" fills BridgeLight
            // with "TA 254" read as 255.
            Assert.Equal(new object[] { TurntablePictureBox.SignalState.White, 10, 100, 3 },
                new object[] { tt.BridgeSignalLR.State, tt.BridgeSignalLR.Turnout, tt.BridgeSignalLR.Address, tt.BridgeSignalLR.Function });
            Assert.Equal(new object[] { TurntablePictureBox.OnOff.On, true, 255, 5052, 4 },
                new object[] { tt.BridgeLight.State, tt.BridgeLight.Show, tt.BridgeLight.Turnout, tt.BridgeLight.Address, tt.BridgeLight.Function });
            Assert.Equal(7, cs.dcc.FirstTurnoutModule);
            // "RD 70" is read as a delay of 700.
            Assert.Equal(new object[] { 16, 32, true, 700, 2 },
                new object[] { cs.ext88.S88FirstContact, cs.ext88.S88ContactCount, cs.ext88.S88ReportAfterPowerOn, cs.ext88.S88ReportDelay, cs.ext88.ext88ControlModules });
            // The "MO 1" line fills index 1; the count of 2 shows the list holds an entry before
            // it.
            ext88.ext88Module module = cs.ext88.ext88Modules[1];
            Assert.Equal(2, cs.ext88.ext88Modules.Count);
            Assert.Equal(new object[] { ext88.ext88Module.ModuleType_t.DR4088, 200, 1, 205, true },
                new object[] { module.moduleType, module.moduleBase, (int)module.controls[2].controlType, module.controls[2].turnout, module.controls[2].thrown });
            Assert.Equal(new object[] { 4, 200, true, -50, 1.11m, 2, 1 },
                new object[] { cs.lnet.FastClock_Rate, cs.lnet.Purge_Time, cs.lnet.FRED_Timing, cs.lnet.Baudrate_Tuning, cs.lnet.Comparator_Tuning, cs.lnet.SenseReport, cs.lnet.RailComReport });
        }

        [Fact]
        public void WritesReachTheUnitUntilTheConnectionEnds()
        {
            StreamReader fromStation = new StreamReader(unit.GetStream());
            List<string> log = new List<string>();
            // The reader thread logs the disconnect while this thread writes, often in the same microsecond.
            CommandStation.LogHandler logger = text => { lock (log) log.Add(text); };
            cs.Logging += logger;

            cs.rc.Global.FeedBackEnabled = true;
            cs.rc.Global.FeedBackAddress = 12;
            cs.rc.Global.BlockEnabled = false;
            cs.rc.Global.FeedBackTimeout = 150;
            cs.rc.Global.DirectionInvert = false;
            cs.RailComConfig();
            // The reverse of the reading in the config test: address 12 is sent as "FA 11",
            // timeout 150 as "FT 15", and a disabled block as "BA 4095". Writes use the "DR."
            // prefix.
            Assert.Equal("DR.C:RC GL  FA 11 BA 4095 FT 15 DI 0", fromStation.ReadLine());

            // The unit hangs up: the station falls back to demo and only logs what it would send.
            unit.Close();
            // The station's reader thread has to notice the closed socket first, so the test polls
            // for up to 5 seconds.
            SpinWait.SpinUntil(() => cs.IsDemo, 5000);
            Assert.True(cs.IsDemo);
            // In demo the write returns false, and the command is logged behind the given prefix.
            Assert.False(cs.WriteCOMPort("DR.Q:V", "[DEM]"));
            cs.Logging -= logger;
            lock (log)
                Assert.Contains("[DEM] DR.Q:V", log);
            cs.ConnectVia = CommandStation.ConnectionVia.Demo;
            // With Demo selected, OpenCOMPort reports false, and Dispose then closes a station in
            // demo mode.
            Assert.False(cs.OpenCOMPort(false));
        }

        [Fact]
        public void ImportKeepsTheRunningInstanceAndItsConnection()
        {
            // References are kept so the test can check that the import reuses these same objects.
            RailCom rc = cs.rc;
            RC_Input global = cs.rc.Global;
            cs.rc.ModuleNumber = 7;
            global.FeedBackAddress = 33;
            cs.lnet.Purge_Time = 150;
            cs.dcc.FirstTurnoutModule = 5;
            cs.ext88.ext88Modules.Clear();
            cs.ext88.ext88Modules.Add(new ext88.ext88Module { moduleBase = 300 });
            cs.tt.BridgeMotorAddress = 1234;
            XmlSerializer xml = new XmlSerializer(typeof(CommandStation));
            MemoryStream file = new MemoryStream();
            // Serializes the current values so the import has something to restore.
            xml.Serialize(file, cs);

            // Every saved value is changed here, so restored values can be told apart from
            // leftover ones.
            cs.rc.ModuleNumber = 1;
            global.FeedBackAddress = 1;
            cs.lnet.Purge_Time = 0;
            cs.dcc.FirstTurnoutModule = 1;
            cs.ext88.ext88Modules.Clear();
            List<string> changed = new List<string>();
            PropertyChangedEventHandler handler = (s, e) => changed.Add(e.PropertyName);
            cs.PropertyChanged += handler;
            global.PropertyChanged += handler;

            // As TELNOTEC_Main.ImportSettings does it.
            file.Position = 0;
            CommandStation imported = xml.Deserialize(file) as CommandStation;
            TurnTable table = imported.tt;
            // Assigning Instance keeps the running object and copies the imported values into it,
            // as the Same checks below show. tt is then assigned again from the imported object.
            CommandStation.Instance = imported;
            CommandStation.Instance.tt = table;

            cs.PropertyChanged -= handler;
            global.PropertyChanged -= handler;
            Assert.Same(cs, CommandStation.Instance);
            Assert.Same(rc, cs.rc);
            Assert.Same(global, cs.rc.Global);
            Assert.Same(table, cs.tt);
            // Only these two changes raise PropertyChanged on the watched objects: FeedBackAddress
            // on the global input and tt on the station.
            Assert.Equal(new[] { "FeedBackAddress", "tt" }, changed);
            Assert.Equal(new object[] { 7, 33, 150, 5, 300, 1234 },
                new object[] { cs.rc.ModuleNumber, global.FeedBackAddress, cs.lnet.Purge_Time, cs.dcc.FirstTurnoutModule, Assert.Single(cs.ext88.ext88Modules).moduleBase, cs.tt.BridgeMotorAddress });
            // The import leaves the open network connection out of demo mode.
            Assert.False(cs.IsDemo);
        }
    }
}
