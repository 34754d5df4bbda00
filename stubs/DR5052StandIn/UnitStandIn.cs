// Stands in for the DR5052 unit. The unit is a device and is not rebuilt here: this small program only speaks the
// line protocol of its network connection, so that the program's own code can run its device jobs on this machine.
// It answers only from what it was sent (settings, feedback, turnouts, locos, CVs) and turns a simulated bridge.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DR5052StandIn
{
    /// <summary>
    /// Stand-in for the unit on TCP 127.0.0.1: echoes every command line, then answers with "[CS0] " replies.
    /// </summary>
    public class UnitStandIn
    {
        private readonly object sync = new object();
        private readonly TcpListener listener;
        private readonly List<StreamWriter> clients = new List<StreamWriter>();
        private readonly string version, serial;
        private readonly float degreesPerSecond;
        private readonly Timer timer;
        private readonly Dictionary<string, List<List<string>>> config = new Dictionary<string, List<List<string>>>();
        private readonly Dictionary<int, string> feedback = new Dictionary<int, string>();
        private readonly Dictionary<int, string> turnouts = new Dictionary<int, string>();
        private readonly Dictionary<string, Dictionary<string, string>> locos = new Dictionary<string, Dictionary<string, string>>();
        private readonly Dictionary<string, string> cvs = new Dictionary<string, string>();
        private bool power;

        // The bridge: angles in degrees, the turn's direction (+1 clockwise) and the distance still to go.
        private float currentAngle, rotationAngle, remaining;
        private int direction;
        private string turning = "Off", speed = "Fast";
        private bool targetRight, reversed, arrivalReversed, emergency;

        /// <summary>
        /// The text writer each received command is logged to, or null.
        /// </summary>
        public TextWriter Log;

        /// <summary>
        /// Creates the stand-in for the given port (0 picks a free one), firmware version and serial number.
        /// </summary>
        public UnitStandIn(int port, string version, string serial, float degreesPerSecond = 30)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            this.version = version;
            this.serial = serial;
            this.degreesPerSecond = degreesPerSecond;
            timer = new Timer(Tick, null, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// The port it listens on.
        /// </summary>
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        /// <summary>
        /// Starts listening; each client is served on its own thread.
        /// </summary>
        public void Start()
        {
            // A port whose last connection this side closed can be bound again at once.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Stops listening, stops the bridge and closes the clients.
        /// </summary>
        public void Stop()
        {
            listener.Stop();
            timer.Change(Timeout.Infinite, Timeout.Infinite);
            lock (sync)
                foreach (StreamWriter client in clients.ToArray())
                    client.Close();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient tcp = listener.AcceptTcpClient();
                    new Thread(() => Serve(tcp)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient tcp)
        {
            StreamWriter writer = new StreamWriter(tcp.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            lock (sync)
                clients.Add(writer);
            try
            {
                StreamReader reader = new StreamReader(tcp.GetStream(), Encoding.ASCII);
                for (string line; (line = reader.ReadLine()) != null; )
                    if (line.Length > 0)
                        Handle(writer, line);
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                lock (sync)
                    clients.Remove(writer);
                tcp.Close();
            }
        }

        private void Send(StreamWriter client, string line)
        {
            try { client.WriteLine(line); }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        private void Reply(StreamWriter client, string text)
        {
            Send(client, "[CS0] " + text);
        }

        /// <summary>
        /// Reports a change of state to every client.
        /// </summary>
        private void Report(string text)
        {
            foreach (StreamWriter client in clients.ToArray())
                Reply(client, text);
        }

        private void Handle(StreamWriter client, string line)
        {
            lock (sync)
            {
                if (Log != null)
                    Log.WriteLine(line);
                Send(client, line);
                int cv = line.IndexOf(" CV "), equals = line.LastIndexOf('=');
                if (line == "DR.Q:V")
                    Reply(client, "V:" + version + " " + serial);
                else if (line == "DR.Q:P")
                    Reply(client, power ? "P:ON" : "P:OFF");
                else if (line.StartsWith("DR.P:"))
                {
                    power = line.Substring(5).Equals("ON", StringComparison.OrdinalIgnoreCase);
                    Report(power ? "P:ON" : "P:OFF");
                }
                else if (line.StartsWith("DR.Q:C:"))
                {
                    string part = line.Substring(7).Trim();
                    if (config.ContainsKey(part))
                        foreach (List<string> record in config[part])
                            Reply(client, "C:" + part + " " + string.Join(" ", record));
                }
                else if (line.StartsWith("DR.C:") && Split(line.Substring(5)).Length > 2)
                    Store(Split(line.Substring(5)));
                else if (line == "DR.U:R:" + serial)
                    foreach (System.Collections.IDictionary values in new System.Collections.IDictionary[] { config, feedback, turnouts, locos, cvs })
                        values.Clear();
                else if (line.StartsWith("DR.Q:F:"))
                {
                    string[] range = line.Substring(7).Split(':');
                    for (int n = Num(range[0]), last = range.Length > 1 ? Num(range[1]) : n + 1; n < last; n++)
                        Reply(client, "F:" + n + ":" + Value(feedback, n, "0"));
                }
                else if (line.StartsWith("DR.F:") && line.Substring(5).Split(':').Length > 1)
                {
                    // The state and the optional bus, address and polarity fields are kept and reported as sent.
                    string[] fields = line.Substring(5).Split(new char[] { ':' }, 2);
                    feedback[Num(fields[0])] = fields[1];
                    Report("F:" + Num(fields[0]) + ":" + fields[1]);
                }
                else if (line.StartsWith("DR.Q:T:"))
                    Reply(client, "T:" + Num(line.Substring(7)) + " " + Value(turnouts, Num(line.Substring(7)), "||"));
                else if (line.StartsWith("DR.T:"))
                    Turnout(Split(line.Substring(5)));
                else if (line.StartsWith("DR.Q:A:"))
                {
                    string address = line.Substring(7).Trim();
                    Dictionary<string, string> loco = locos.ContainsKey(address) ? locos[address] : new Dictionary<string, string>();
                    Reply(client, "A:" + address + " S " + Value(loco, "S", "0") + " D " + Value(loco, "D", "0") + " F " + Value(loco, "F", "0"));
                }
                else if (line.StartsWith("DR.A:") && Split(line.Substring(5)).Length > 0)
                {
                    string[] tokens = Split(line.Substring(5));
                    if (!locos.ContainsKey(tokens[0]))
                        locos[tokens[0]] = new Dictionary<string, string>();
                    for (int i = 1; i + 1 < tokens.Length; i += 2)
                        locos[tokens[0]][tokens[i]] = tokens[i + 1];
                }
                else if (line.StartsWith("DR.Q:X:") && cv > 7 && cvs.ContainsKey(line.Substring(7).Trim()))
                    Reply(client, "X:" + CvReply(line.Substring(7).Trim()) + "=" + cvs[line.Substring(7).Trim()]);
                else if (line.StartsWith("DR.X:") && cv > 5 && equals > cv)
                {
                    string key = line.Substring(5, equals - 5).Trim();
                    cvs[key] = line.Substring(equals + 1).Trim();
                    Report("X:" + CvReply(key) + "=" + cvs[key]);
                }
                else if (line.StartsWith("DR.TT:FL ") || line.StartsWith("DR.TT:FR "))
                    Report(line.Substring(3));
            }
        }

        /// <summary>
        /// A record's identity: lines keyed by IN, EE, BX, GL (E88: MO m … CO p) are records of their own; "" marks
        /// the part's one plain record, into which plain key/value lines are merged key by key.
        /// </summary>
        private static string Id(string part, List<string> tokens)
        {
            if (tokens[0] == "IN" || tokens[0] == "EE" || tokens[0] == "BX" || (part == "E88" && tokens[0] == "MO"))
                return tokens[0] + " " + tokens[1] + (part == "E88" ? " CO " + Key(tokens, "CO") : "");
            return tokens[0] == "GL" ? "GL" : "";
        }

        /// <summary>
        /// Stores one settings line (part first): it replaces the record with its identity; the plain record is
        /// merged into and listed first.
        /// </summary>
        private void Store(string[] line)
        {
            string part = line[0];
            List<string> tokens = new List<string>(line);
            tokens.RemoveAt(0);
            string id = Id(part, tokens);
            if (!config.ContainsKey(part))
                config[part] = new List<List<string>>();
            List<List<string>> records = config[part];
            int index = records.FindIndex(r => Id(part, r) == id);
            if (index < 0)
                records.Insert(id == "" ? 0 : records.Count, tokens);
            else if (id != "")
                records[index] = tokens;
            else
                for (int i = 0; i + 1 < tokens.Count; i += 2)
                    SetKey(records[index], tokens[i], tokens[i + 1]);

            // EC drops the exits with index EC and above, E88 MC the modules from MC/16 on.
            if (part == "TT" && tokens[0] == "EC")
                records.RemoveAll(r => r[0] == "EE" && Num(r[1]) >= Num(tokens[1]));
            if (part == "E88" && tokens[0] == "MC")
                records.RemoveAll(r => r[0] == "MO" && Num(r[1]) >= Num(tokens[1]) / 16);
            // A sent current angle places the bridge there while it stands still.
            if (part == "TT" && id == "" && Key(tokens, "CA") != null && turning == "Off")
                currentAngle = rotationAngle = Num(Key(tokens, "CA")) / 10f;
        }

        /// <summary>
        /// Switches a turnout and reports it. The turnouts from the stored TB + 1 (200 if none) up drive the bridge:
        /// B = emergency stop (|) or release (/), B+1 = turn 180 degrees ('/' clockwise), B+2 = step clockwise to the
        /// next active exit, B+3 = step counter-clockwise ('/' = the bridge's left end stops there, '|' = the right).
        /// </summary>
        private void Turnout(string[] tokens)
        {
            if (tokens.Length < 2 || tokens[1].Length != 2)
                return;
            int number = Num(tokens[0]), b = Num(Setting("TT", "TB", "199")) + 1;
            turnouts[number] = tokens[1];
            Report("T:" + number + " " + tokens[1]);
            if (tokens[1][1] != '*')
                return;
            bool slash = tokens[1][0] == '/';
            if (number == b)
            {
                emergency = !slash;
                Report("TT:E " + (emergency ? 1 : 0));
                if (emergency && turning != "Off")
                {
                    rotationAngle = currentAngle;
                    Stopped();
                }
            }
            else if (number == b + 1)
                Turn(slash ? 1 : -1, 180, !targetRight, !reversed);
            else if ((number == b + 2 || number == b + 3) && config.ContainsKey("TT"))
            {
                int dir = number == b + 2 ? 1 : -1;
                float best = 360;
                bool bestReversed = reversed;
                foreach (List<string> exit in config["TT"])
                {
                    float distance = Mod(dir * (Num(Key(exit, "AN")) / 10f + (slash ? 0 : 180) - currentAngle));
                    if (exit[0] == "EE" && Key(exit, "AC") == "1" && distance > 0.05f && distance < best)
                    {
                        best = distance;
                        bestReversed = Key(exit, "PO") == "1";
                    }
                }
                if (best < 360)
                    Turn(dir, best, !slash, bestReversed);
            }
        }

        /// <summary>
        /// Starts a turn unless one runs or the emergency stop holds; reports at once and then every 100 ms.
        /// </summary>
        private void Turn(int dir, float distance, bool right, bool arrivalPolarity)
        {
            if (turning != "Off" || emergency)
                return;
            direction = dir;
            remaining = distance;
            rotationAngle = Mod(currentAngle + dir * distance);
            targetRight = right;
            arrivalReversed = arrivalPolarity;
            turning = dir > 0 ? "Right" : "Left";
            speed = remaining <= Num(Setting("TT", "FD", "0")) / 10f ? "Slow" : "Fast";
            Report(Status());
            timer.Change(100, 100);
        }

        private void Tick(object state)
        {
            lock (sync)
            {
                if (turning == "Off")
                    return;
                // Fast runs at the set angular speed, Slow (the last FD degrees) scaled by MS/MF when both are stored.
                float fast = Num(Setting("TT", "MF", "0")), slow = fast > 0 ? Num(Setting("TT", "MS", "0")) / fast : 0.5f;
                float step = degreesPerSecond * 0.1f * (speed == "Slow" ? Math.Max(slow, 0.05f) : 1);
                remaining -= step;
                if (remaining <= 0)
                {
                    currentAngle = rotationAngle;
                    reversed = arrivalReversed;
                    Stopped();
                    return;
                }
                currentAngle = Mod(currentAngle + direction * step);
                speed = remaining <= Num(Setting("TT", "FD", "0")) / 10f ? "Slow" : "Fast";
                Report(Status());
            }
        }

        /// <summary>
        /// Ends a turn: keeps the reached angle in the stored RA and CA settings and reports it once.
        /// </summary>
        private void Stopped()
        {
            timer.Change(Timeout.Infinite, Timeout.Infinite);
            turning = "Off";
            List<string> plain = config.ContainsKey("TT") ? config["TT"].Find(r => Id("TT", r) == "") : null;
            if (plain != null && Key(plain, "RA") != null)
                SetKey(plain, "RA", ((int)Math.Round(rotationAngle * 10)).ToString());
            if (plain != null && Key(plain, "CA") != null)
                SetKey(plain, "CA", ((int)Math.Round(currentAngle * 10)).ToString());
            Report(Status());
        }

        private string Status()
        {
            return "TT:S " + turning + " " + (int)Math.Round(rotationAngle * 10) + " " + (int)Math.Round(currentAngle * 10) + " " +
                (targetRight ? "Right" : "Left") + " " + (reversed ? "Reversed" : "Normal") + " " + speed;
        }

        /// <summary>
        /// The reply form of a CV key "mode CV n"; service mode answers as "SVC:0", the form the scripts wait for.
        /// </summary>
        private static string CvReply(string key)
        {
            return key.StartsWith("SVC ") ? "SVC:0" + key.Substring(3) : key;
        }

        private string Setting(string part, string key, string missing)
        {
            List<string> plain = config.ContainsKey(part) ? config[part].Find(r => Id(part, r) == "") : null;
            return (plain != null ? Key(plain, key) : null) ?? missing;
        }

        private static string Key(List<string> tokens, string key)
        {
            for (int i = 0; i + 1 < tokens.Count; i += 2)
                if (tokens[i] == key)
                    return tokens[i + 1];
            return null;
        }

        private static void SetKey(List<string> tokens, string key, string value)
        {
            for (int i = 0; i + 1 < tokens.Count; i += 2)
                if (tokens[i] == key)
                {
                    tokens[i + 1] = value;
                    return;
                }
            tokens.Add(key);
            tokens.Add(value);
        }

        private static string Value<T>(Dictionary<T, string> values, T key, string missing)
        {
            return values.ContainsKey(key) ? values[key] : missing;
        }

        private static string[] Split(string text)
        {
            return text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static int Num(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private static float Mod(float angle)
        {
            return ((angle % 360) + 360) % 360;
        }
    }

    /// <summary>
    /// Starts the stand-in: DR5052StandIn.exe [port] [--version V] [--serial S]; Ctrl+C stops it.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 5550;
            string version = "1.0.0", serial = "12345678";
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--version" && i + 1 < args.Length)
                    version = args[++i];
                else if (args[i] == "--serial" && i + 1 < args.Length)
                    serial = args[++i];
                else
                    port = int.Parse(args[i]);
            }
            UnitStandIn unit = new UnitStandIn(port, version, serial) { Log = Console.Out };
            unit.Start();
            Console.WriteLine("Unit stand-in (not the device) listening on 127.0.0.1:" + unit.Port +
                ", version " + version + ", serial " + serial + ". Ctrl+C stops it.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
