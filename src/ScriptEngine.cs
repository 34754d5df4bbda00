/*
 * Runs a line-based script on its own thread, sending text commands to the command station's COM
 * port and reading its replies. The constructor indexes labels and ON lines and registers one
 * handler per keyword. Run then starts Execute, which walks the lines and dispatches each one
 * through EvalLine to a handler that returns its result as a string, usually "True" or "False".
 * Instance_Parse receives the station's incoming lines: the echo of the last written command wakes
 * WriteCOMPort, and every other line is queued for WaitForHandler. Station events become OnEvent
 * entries that Execute turns into jumps to ON handlers, which RETURN closes. The script thread and
 * the station's callbacks share the message and event queues, the pending echo and the pause and
 * stop flags, guarded by locks and AutoResetEvents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Media;
using System.Management;

namespace TELNOTEC
{
    /// <summary>
    /// One instance runs one script. The label, ON and keyword tables are filled only by the
    /// constructor, and Execute clears them when the script ends.
    /// </summary>
    public class ScriptEngine
    {
        /// <summary>
        /// Set by Run and set back to null by Execute when it finishes. IsRunning and Stop test it
        /// for a live thread.
        /// </summary>
        private Thread executerThread = null;
        /// <summary>
        /// Maps each keyword name, case-sensitive, to its handler. Each handler gets parms (the
        /// text inside parentheses, or null when the line has none) and args (the rest of the
        /// line), both after variable expansion.
        /// </summary>
        private Dictionary<string, KeywordHandler> keywords = new Dictionary<string, KeywordHandler>();
        /// <summary>
        /// Keys keep the trailing colon, as in "loop:". Each value is the zero-based index of the
        /// line that declares the label.
        /// </summary>
        private Dictionary<string, int> labels = new Dictionary<string, int>();
        /// <summary>
        /// Maps an event name to the zero-based index of its ON line. Dispatch starts at the line
        /// after it.
        /// </summary>
        private Dictionary<string, int> onHandlers = new Dictionary<string, int>();
        /// <summary>
        /// Every variable value is stored as text. Numeric work parses it again each time it is
        /// used.
        /// </summary>
        private Dictionary<string, string> vars = new Dictionary<string, string>();
        /// <summary>
        /// Holds the line indexes saved by GOSUB and by event dispatch. RETURN pops one to continue
        /// after it.
        /// </summary>
        private Stack<int> returnstack = new Stack<int>();
        /// <summary>
        /// The event on top feeds $EVENT, $PARMS and $ARGS. Its returnsp records the return stack
        /// depth at dispatch, so ReturnHandler can tell which RETURN ends the handler.
        /// </summary>
        private Stack<OnEvent> eventstack = new Stack<OnEvent>();
        /// <summary>
        /// stop ends both loops in Execute. paused makes Execute wait on pauseEvent before running
        /// its next line.
        /// </summary>
        private bool paused, stop;
        private AutoResetEvent pauseEvent = new AutoResetEvent(false);
        /// <summary>
        /// Holds station lines that were not the awaited echo. Instance_Parse adds to it and
        /// WaitForHandler takes from it; both lock on the queue itself.
        /// </summary>
        private Queue<string> messages = new Queue<string>();
        /// <summary>
        /// Set whenever a line is queued and reset once the queue is emptied, so a WAITFOR with
        /// nothing queued blocks until the next line arrives.
        /// </summary>
        private AutoResetEvent messageEvent = new AutoResetEvent(false);
        private AutoResetEvent echoEvent = new AutoResetEvent(false);
        /// <summary>
        /// Holds events that have an ON handler. Execute dispatches at most one after each executed
        /// line.
        /// </summary>
        private Queue<OnEvent> onEvents = new Queue<OnEvent>();
        private bool debug = false;
        private Random randomizer = new Random();
        /// <summary>
        /// pauseTimout is the wait, in milliseconds, for the current pause, with -1 meaning until
        /// signalled. line is the zero-based index of the line being run; jump handlers change it.
        /// </summary>
        private int pauseTimout, line;
        private string[] lines;
        /// <summary>
        /// Holds the command text whose echo WriteCOMPort is waiting for, or null when none is
        /// pending. It is read and written only under the lock on echoEvent.
        /// </summary>
        private string echoMessage = null;

        public delegate void StateChangeEventHandler();
        public event StateChangeEventHandler Started;
        public event StateChangeEventHandler Paused;
        public event StateChangeEventHandler Resumed;
        public event StateChangeEventHandler Terminated;

        /// <summary>
        /// Raised with the current line index and that line's raw text each time a line, or a
        /// command nested in IF or in an expanded $keyword, is dispatched.
        /// </summary>
        public delegate void ExecuteLineEventHandler(int line, string command);
        public event ExecuteLineEventHandler ExecuteLine;

        /// <summary>
        /// Whatever string the subscriber returns becomes the PRINTLABEL result. With no subscriber
        /// the result is "False".
        /// </summary>
        public delegate string PrintLabelEventHandler(string parms, string args);
        public event PrintLabelEventHandler PrintLabel;

        public delegate string SSIDEventHandler(string parms, string args);
        public event SSIDEventHandler SSID;

        /// <summary>
        /// Before the script can run, the constructor scans every line for label and ON
        /// declarations, so forward jumps and event handlers are known in advance.
        /// </summary>
        public ScriptEngine(string[] lines, bool debug = false)
        {
            int linenr = 0;
            foreach (String line in lines)
            {
                // Splits the line into at most two tokens at the first run of spaces or tabs,
                // skipping leading blanks. For example, "loop: SEND Q" gives "loop:" and "SEND Q".
                String[] tokens = line.Split(new Char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);

                // A first token ending in ':' declares a label. A duplicate is logged and the
                // first declaration wins.
                if (tokens.Length > 0 && tokens[0][tokens[0].Length - 1] == ':')
                {
                    if (labels.ContainsKey(tokens[0]))
                        CommandStation.Instance.Log("[DRS] L:ERROR: label '" + tokens[0] + "' already declared at line " + labels[tokens[0]]);
                    else
                        labels.Add(tokens[0], linenr);
                }

                // The key is the whole remainder after ON, so "ON POWER" registers "POWER". It
                // must equal an event name exactly for EnqueueEvent to accept that event.
                if (tokens.Length > 1 && tokens[0].Trim() == "ON")
                {
                    if (onHandlers.ContainsKey(tokens[1]))
                        CommandStation.Instance.Log("[DRS] L:ERROR: ON '" + tokens[1] + "' already declared at line " + onHandlers[tokens[1]]);
                    else
                        onHandlers.Add(tokens[1], linenr);
                }

                linenr++;
            }

            // Several names share one handler: EXIT with STOP, JUMP with GOTO, and CALL with
            // GOSUB.
            keywords.Add("VAR", VarHandler);
            keywords.Add("ASSIGN", AssignHandler);
            keywords.Add("STOP", StopHandler);
            keywords.Add("EXIT", StopHandler);
            keywords.Add("PAUSE", PauseHandler);
            keywords.Add("GOTO", GotoHandler);
            keywords.Add("JUMP", GotoHandler);           
            keywords.Add("GOSUB", GoSubHandler);
            keywords.Add("CALL", GoSubHandler);
            keywords.Add("RETURN", ReturnHandler);
            keywords.Add("IF", IfHandler);
            keywords.Add("FLUSH", FlushHandler);
            keywords.Add("SEND", SendHandler);
            keywords.Add("WAITFOR", WaitForHandler);
            keywords.Add("CONNECT", ConnectHandler);
            keywords.Add("SSID", SSIDHandler);
            keywords.Add("LOG", LogHandler);
            keywords.Add("PRODUCT", ProductHandler);
            keywords.Add("VERSION", VersionHandler);
            keywords.Add("APPVERSION", AppVersionHandler);
            keywords.Add("SERIAL", SerialHandler);
            keywords.Add("POWER", PowerHandler);
            keywords.Add("TURNOUT", TurnoutHandler);
            keywords.Add("FEEDBACK", FeedbackHandler);
            keywords.Add("LOCO", LocoHandler);
            keywords.Add("SPEED", SpeedHandler);
            keywords.Add("DIRECTION", DirectionHandler);
            keywords.Add("FUNCTION", FunctionHandler);
            keywords.Add("CURRENT", CurrentHandler);
            keywords.Add("READCV", ReadCVHandler);
            keywords.Add("WRITECV", WriteCVHandler);
            keywords.Add("MESSAGE", MessageHandler);
            keywords.Add("PROMPT", PromptHandler);
            keywords.Add("SOUND", SoundHandler);
            keywords.Add("RANDOM", RandomHandler);
            keywords.Add("DATE", DateHandler);
            keywords.Add("TIME", TimeHandler);
            keywords.Add("SECONDS", SecondsHandler);
            keywords.Add("SUBSTRING", SubStringHandler);
            keywords.Add("PRINTLABEL", PrintLabelHandler);
            keywords.Add("FWUPDATE", FWUpdateHandler);
            keywords.Add("FWRESET", FWResetHandler);
            
            // These subscriptions turn station notifications into script events. Execute removes
            // them when the script ends.
            CommandStation.Instance.PowerChanged += Instance_PowerChanged;
            CommandStation.Instance.TurnoutChanged += Instance_TurnoutChanged;
            CommandStation.Instance.FeedbackChanged += Instance_FeedbackChanged;
            CommandStation.Instance.ShortChanged += Instance_ShortChanged;
            CommandStation.Instance.USBConnected += Instance_USBConnected;
            CommandStation.Instance.USBDisconnected += Instance_USBDisconnected;

            this.debug = debug;
            this.lines = lines;
        }

        private void Instance_USBDisconnected(string device)
        {
            // The event argument is the device text before its first '-'.
            EnqueueEvent(new OnEvent() { name = "USBDISCONNECT", args = device.Split('-')[0] });
        }

        private void Instance_USBConnected(string device)
        {
            EnqueueEvent(new OnEvent() { name = "USBCONNECT", args = device.Split('-')[0] });
        }

        private void Instance_ShortChanged(string sender, int bus)
        {
            EnqueueEvent(new OnEvent() { name = "SHORT", args = bus.ToString() });
        }

        private void Instance_FeedbackChanged(string sender, int feedback, OnOff state, ContactSet.BUS_t bus, int address, char polarity)
        {
            // A non-zero address marks a block contact. Off becomes BLOCKENTER and On becomes
            // BLOCKLEAVE, with the feedback number in args and the address in parms. A zero
            // address gives a plain FEEDBACK event whose parms is the state name.
            if (address != 0)
                EnqueueEvent(new OnEvent() { name = state == OnOff.Off ? "BLOCKENTER" : "BLOCKLEAVE", args = feedback.ToString(), parms = address.ToString() });
            else
                EnqueueEvent(new OnEvent() { name = "FEEDBACK", args = feedback.ToString(), parms = state.ToString() });
        }

        private void Instance_TurnoutChanged(string sender, int turnout, ThrownClosed state, OnOff output)
        {
            // parms uses the same notation TurnoutHandler sends: '|' for closed and '/' for
            // thrown, followed by '*' while the output is on or by the symbol repeated once it is
            // off. A closed turnout with its output off gives "||".
            if(output == OnOff.On)
                EnqueueEvent(new OnEvent() { name = "TURNOUT", args = turnout.ToString(), parms = state == ThrownClosed.Closed ? "|*" : "/*" });
            else
                EnqueueEvent(new OnEvent() { name = "TURNOUT", args = turnout.ToString(), parms = state == ThrownClosed.Closed ? "||" : "//" });
        }

        private void Instance_PowerChanged(string sender, OnOff state)
        {
            EnqueueEvent(new OnEvent() { name = "POWER", args = state.ToString() });
        }

        /// <summary>
        /// Thrown by WriteCOMPort. Execute catches it and raises a "USBError" event when the script
        /// has an ON USBError handler.
        /// </summary>
        private class USBError : Exception
        {
            public USBError() : base() { }
            public USBError(string message) : base(message){ }
        }

        /// <summary>
        /// Never returns false: it either returns true or throws USBError, and the exception
        /// travels up through the handler to Execute's catch.
        /// </summary>
        private bool WriteCOMPort(string message)
        {
            lock (echoEvent)
            {
                // The expected echo is stored before writing, so a fast reply cannot arrive before
                // Instance_Parse knows what to match.
                echoMessage = message;
                if (!CommandStation.Instance.WriteCOMPort(message, "[DEM]"))
                {
                    echoMessage = null;
                    throw new USBError("Cannot write to " + CommandStation.Instance.ConnectVia.ToString());
                }
                else
                {
                    // The lock is released during the wait because Instance_Parse must take it to
                    // compare the incoming line and set echoEvent. Holding it would make every
                    // echo time out after 2000 ms.
                    Monitor.Exit(echoEvent);
                    bool echoed = false;
                    // Also taken again when Stop interrupts the wait.
                    try { echoed = echoEvent.WaitOne(2000, true); }
                    finally { Monitor.Enter(echoEvent); }
                    // Cleared so that a later identical line from the station is queued as an
                    // ordinary message.
                    echoMessage = null;
                    if (echoed == false)
                        throw new USBError("No echo from " + CommandStation.Instance.ConnectVia.ToString() + " received");
                }
            }
            return true;
        }

        /// <summary>
        /// Only sets the flag. Execute ends its loops once the current line has finished.
        /// </summary>
        private string StopHandler(string parms, string args)
        {
            stop = true;
            return true.ToString();
        }

        private string PauseHandler(string parms, string args)
        {
            try
            {
                // The timeout comes from parms, then from args, and otherwise is -1. So
                // "PAUSE(500)" and "PAUSE 500" each pause for 500 ms, and a bare PAUSE waits until
                // resumed or woken by an event. Non-numeric text is logged as a FormatException.
                int timeout = !String.IsNullOrEmpty(parms) ? Int32.Parse(parms) : !String.IsNullOrEmpty(args) ? Int32.Parse(args) : -1;
                Pause(timeout);
                return true.ToString();
            }
            catch (FormatException e)
            {
                CommandStation.Instance.Log("[DRS] L:ERROR: " + e.Message + " at line " + line);
                return false.ToString();
            }
        }

        private string GotoHandler(string parms, string args)
        {
            // parms is null only when the line has no parentheses, so "GOTO(x)" and "GOTO x" both
            // name label x.
            string label = parms ?? args;

            if (String.IsNullOrEmpty(label))
                return false.ToString();

            // The colon is added so the name matches the dictionary keys, which keep it.
            if (label[label.Length - 1] != ':')
                label = label + ":";

            if (!labels.ContainsKey(label))
                return false.ToString();

            line = labels[label] - 1;
            return true.ToString();
        }

        private string GoSubHandler(string parms, string args)
        {
            // The GOSUB line itself is saved, so after RETURN restores it Execute's increment
            // continues on the following line.
            returnstack.Push(line);
            return GotoHandler(parms, args);
        }

        private string ReturnHandler(string parms, string args)
        {
            // A RETURN with nothing saved, such as one reached by falling into a subroutine, ends
            // the script.
            if (returnstack.Count > 0)
                line = returnstack.Pop();
            else       
                return StopHandler(parms, args);
            // This pop ends an event handler when the depth falls back to the one recorded at
            // dispatch. For example, dispatch at depth 0 records 0 and pushes to 1, and the
            // handler's RETURN pops back to 0, which removes the event. A GOSUB inside the handler
            // goes to depth 2 and returns to 1, so the event stays.
            if (eventstack.Count > 0)
                if (eventstack.Peek().returnsp == returnstack.Count)
                    eventstack.Pop();
            return true.ToString();
        }

        private string SendHandler(string parms, string args)
        {
            // Adds the "DR." prefix to the raw command in args. The result is "True", or
            // WriteCOMPort throws.
            return WriteCOMPort("DR." + args).ToString();
        }

        private string FlushHandler(string parms, string args)
        {
            // Discards the replies collected so far, so a following WAITFOR only sees lines that
            // arrive after it. The reset takes the same lock as Instance_Parse so the event and
            // the queue stay consistent.
            lock (messages)
            {
                messageEvent.Reset();
                messages.Clear();
            }

            return true.ToString();
        }

        /// <summary>
        /// parms gives the timeout in milliseconds (-1 when absent) and args is a regular
        /// expression. Queued lines that do not match are dequeued and dropped. The first matching
        /// line is returned whole; otherwise the result is "False".
        /// </summary>
        private string WaitForHandler(string parms, string args)
        {
            try
            {
                int timeout = !String.IsNullOrEmpty(parms) ? Int32.Parse(parms) : -1;
                double start = DateTime.Now.TimeOfDay.TotalMilliseconds;
                do
                {
                    if(messages.Count == 0)
                    {
                        // Each wait may use the full timeout. The overall deadline is checked only
                        // after a line that did not match.
                        messageEvent.WaitOne(timeout);
                        if(messages.Count == 0)
                            return false.ToString();
                    }

                    string message;
                    lock (messages)
                    {
                        message = messages.Dequeue();
                        // Reset once the queue is empty so the next WaitOne blocks until
                        // Instance_Parse queues a new line.
                        if (messages.Count == 0)
                            messageEvent.Reset();
                    }

                    if (Regex.Match(message, args).Success)
                    {
                        if (debug)
                            CommandStation.Instance.Log("WaitFor: Found[" + args + "] in [" + message + "]");
                        return message;
                    }
                } while(timeout == -1 || (DateTime.Now.TimeOfDay.TotalMilliseconds - start < timeout));
                return false.ToString();
            }
            catch (FormatException e)
            {
                CommandStation.Instance.Log("[DRS] L:ERROR: " + e.Message + " at line " + line);
                return false.ToString();
            }
        }

        /// <summary>
        /// Runs on the station's side whenever it parses an incoming line. Only an exact match with
        /// the pending echo is consumed here; everything else goes to the message queue.
        /// </summary>
        private void Instance_Parse(string incoming)
        {
            lock (echoEvent)
            {
                if (incoming == echoMessage)
                {
                    echoEvent.Set();
                    return;
                }
            }
            lock (messages)
            {
                messages.Enqueue(incoming);
                messageEvent.Set();
            }
        }

        private string ConnectHandler(string parms, string args)
        {
            // CONNECT always returns "False".
            return false.ToString();
        }

        private string SSIDHandler(string parms, string args)
        {
            return SSID != null ? SSID(parms, args) : false.ToString();
        }

        private string LogHandler(string parms, string args)
        {
            // A literal backslash-n in the script text becomes a real newline in the log.
            CommandStation.Instance.Log("[DRS] L:" + args.Replace("\\n", "\n"));
            return true.ToString();
        }

        private string PowerHandler(string parms, string args)
        {
            // With no args or with "?", the handler queries and waits, using parms as the timeout,
            // for a line with "[CS0]" then "P:". It returns the text after the first colon, so a
            // reply "[CS0] P:abc" yields "abc". Any other args are sent as "DR.P:" plus args.
            if (String.IsNullOrEmpty(args) || args == "?")
            {
                if (WriteCOMPort("DR.Q:P"))
                {   
                    string status = WaitForHandler(parms, @"\[CS0\]\s*P:");
                    if (status != false.ToString())
                        return status.Substring(status.IndexOf(':') + 1);
                    else
                        return status;
                }
                else
                    return false.ToString();
            }
            else
                return WriteCOMPort("DR.P:" + args).ToString();
        }

        private string ProductHandler(string parms, string args)
        {
            // Returns a fixed product string without asking the station.
            return "DR5052";
        }

        private string VersionHandler(string parms, string args)
        {
            if (String.IsNullOrEmpty(args) || args == "?")
            {
                if (WriteCOMPort("DR.Q:V"))
                {
                    string status = WaitForHandler(parms, @"\[CS0\]\s*V:");
                    if (status != false.ToString())
                    {
                        // VERSION returns the first whitespace-separated token after the first
                        // colon of the V: reply. SERIAL parses the same reply and returns the
                        // second token.
                        string[] tokens = status.Substring(status.IndexOf(':') + 1).Split(new Char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                        if (tokens.Length > 0)
                            return tokens[0];
                    }
                }
            }
            return false.ToString();
        }

        private string AppVersionHandler(string parms, string args)
        {
            return Application.ProductVersion.Substring(0, Application.ProductVersion.LastIndexOf('.'));
        }

        private string SerialHandler(string parms, string args)
        {
            if (String.IsNullOrEmpty(args) || args == "?")
            {
                if (WriteCOMPort("DR.Q:V"))
                {
                    string status = WaitForHandler(parms, @"\[CS0\]\s*V:");
                    if (status != false.ToString())
                    {
                        string[] tokens = status.Substring(status.IndexOf(':') + 1).Split(new Char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                        // The split keeps at most two tokens, so this is the whole remainder after
                        // the first token.
                        if (tokens.Length > 1)
                            return tokens[1];
                    }
                }
            }
            return false.ToString();
        }

        private string TurnoutHandler(string parms, string args)
        {
            try
            {
                // parms does two jobs here: the delay in milliseconds between the switching
                // commands (50 when absent), and the WAITFOR timeout for a query (-1 when absent).
                // A non-numeric value is logged.
                int timeout = !String.IsNullOrEmpty(parms) ? Int32.Parse(parms) : 50;

                if (!String.IsNullOrEmpty(args))
                {
                    string[] tokens = args.Split(new Char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    if (tokens.Length > 0)
                    {
                        // "n" or "n ?" queries turnout n. The result is the second token after the
                        // first colon, so a reply "[CS0] T:12 ||" yields "||".
                        if (tokens.Length == 1 || tokens[1] == "?")
                        {
                            if (WriteCOMPort("DR.Q:T:" + tokens[0]))
                            {
                                string status = WaitForHandler(parms, @"\[CS0\]\s*T:");
                                if (status != false.ToString())
                                {
                                    string[] statustokens = status.Substring(status.IndexOf(':') + 1).Split(new Char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                                    if (statustokens.Length > 1)
                                        return statustokens[1];
                                }
                            }
                        }
                        else if (tokens[1] == "|" || tokens[1] == "/")
                        {
                            // Sends "n |*" to switch the output on, waits, then sends "n ||" to
                            // switch it off and waits again. These are the same symbols
                            // Instance_TurnoutChanged reports.
                            if (WriteCOMPort("DR.T:" + tokens[0] + " " + tokens[1] + "*"))
                            {
                                Thread.Sleep(timeout);
                                if (WriteCOMPort("DR.T:" + tokens[0] + " " + tokens[1] + tokens[1]))
                                {
                                    Thread.Sleep(timeout);
                                    return true.ToString();
                                }
                            }
                        }
                    }
                }
                return false.ToString();
            }
            catch (FormatException e)
            {
                CommandStation.Instance.Log("[DRS] L:ERROR: " + e.Message + " at line " + line);
                return false.ToString();
            }
        }

        private string FeedbackHandler(string parms, string args)
        {
            try
            {
                int timeout = !String.IsNullOrEmpty(parms) ? Int32.Parse(parms) : 50;

                if (!String.IsNullOrEmpty(args))
                {
                    string[] tokens = args.Split(new Char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    if (tokens.Length > 0)
                    {
                        if (tokens.Length == 1 || tokens[1] == "?")
                        {
                            if (WriteCOMPort("DR.Q:F:" + tokens[0]))
                            {
                                string status = WaitForHandler(parms, @"\[CS0\]\s*F:");
                                if (status != false.ToString())
                                {
                                    // The reply is split on ':' and tab rather than space, so the
                                    // result is the text after the second colon. A reply "[CS0]
                                    // F:3:1" yields "1".
                                    string[] statustokens = status.Substring(status.IndexOf(':') + 1).Split(new Char[] { ':', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                                    if (statustokens.Length > 1)
                                        return statustokens[1];
                                }
                            }
                        }
                        else if (tokens[1] == "1" || tokens[1] == "0")
                        {
                            if (WriteCOMPort("DR.F:" + tokens[0] + ":" + tokens[1]))
                            {
                                return true.ToString();
                            }
                        }
                    }
                }
                return false.ToString();
            }
            catch (FormatException e)
            {
                CommandStation.Instance.Log("[DRS] L:ERROR: " + e.Message + " at line " + line);
                return false.ToString();
            }
        }

        private string LocoHandler(string parms, string args)
        {   
            if (!String.IsNullOrEmpty(args))
            {
                string[] tokens = args.Split(new Char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length > 0)
                {
                    // The query returns everything after the first whitespace that follows the
                    // first colon of the A: reply. Any other form of args is sent unchanged after
                    // "DR.A:".
                    if (tokens.Length == 1 || tokens[1] == "?")
                    {
                        if (WriteCOMPort("DR.Q:A:" + tokens[0]))
                        {
                            string status = WaitForHandler(parms, @"\[CS0\]\s*A:");
                            if (status != false.ToString())
                            {
                                string[] statustokens = status.Substring(status.IndexOf(':') + 1).Split(new Char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                                if (statustokens.Length > 1)
                                    return statustokens[1];
                            }
                        }
                    }
                    else
                    {
                        if (WriteCOMPort("DR.A:" + args))
                            return true.ToString();
                    }
                }
            }

            return false.ToString();
        }

        private string SpeedHandler(string parms, string args)
        {   
            if (!String.IsNullOrEmpty(args))
            {
                string[] tokens = args.Split(new Char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length > 0)
                {
                    if (tokens.Length == 1 || tokens[1] == "?")
                    {
                        if (WriteCOMPort("DR.Q:A:" + tokens[0]))
                        {
                            string status = WaitForHandler(parms, @"\[CS0\]\s*A:");
                            if (status != false.ToString())
                            {
                                // Takes the first token after " S" in the A: reply, so a reply
                                // holding " S 40 D" yields "40". DIRECTION and FUNCTION read after
                                // " D" and " F" in the same way.
                                string[] statustokens = status.Substring(status.IndexOf(" S") + 2).Split(new Char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                                if (statustokens.Length > 0)
                                    return statustokens[0];
                            }
                        }
                    }
                    else
                    {
                        // Sets the speed with "DR.A:addr S value". DIRECTION and FUNCTION send D
                        // and F in the same position.
                        if (WriteCOMPort("DR.A:" + tokens[0] + " S " + tokens[1]))
                            return true.ToString();
                    }
                }
            }

            return false.ToString();
        }

        private string DirectionHandler(string parms, string args)
        {   
            if (!String.IsNullOrEmpty(args))
            {
                string[] tokens = args.Split(new Char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length > 0)
                {
                    if (tokens.Length == 1 || tokens[1] == "?")
                    {
                        if (WriteCOMPort("DR.Q:A:" + tokens[0]))
                        {
                            string status = WaitForHandler(parms, @"\[CS0\]\s*A:");
                            if (status != false.ToString())
                            {
                                string[] statustokens = status.Substring(status.IndexOf(" D") + 2).Split(new Char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                                if (statustokens.Length > 0)
                                    return statustokens[0];
                            }
                        }
                    }
                    else
                    {
                        if (WriteCOMPort("DR.A:" + tokens[0] + " D " + tokens[1]))
                            return true.ToString();
                    }
                }
            }

            return false.ToString();
        }

        private string FunctionHandler(string parms, string args)
        {   
            if (!String.IsNullOrEmpty(args))
            {
                string[] tokens = args.Split(new Char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length > 0)
                {
                    if (tokens.Length == 1 || tokens[1] == "?")
                    {
                        if (WriteCOMPort("DR.Q:A:" + tokens[0]))
                        {
                            string status = WaitForHandler(parms, @"\[CS0\]\s*A:");
                            if (status != false.ToString())
                            {
                                string[] statustokens = status.Substring(status.IndexOf(" F") + 2).Split(new Char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                                if (statustokens.Length > 0)
                                    return statustokens[0];
                            }
                        }
                    }
                    else
                    {
                        if (WriteCOMPort("DR.A:" + tokens[0] + " F " + tokens[1]))
                            return true.ToString();
                    }
                }
            }

            return false.ToString();
        }

        private string CurrentHandler(string parms, string args)
        {   
            // The current source may come from args or parms and defaults to TRACK. Any name other
            // than TRACK, LOCONET or PROG gives "False".
            if (String.IsNullOrEmpty(args)) args = parms;
            
            if (String.IsNullOrEmpty(args)) args = "TRACK";

            switch (args)
            {
                case "TRACK": return CommandStation.Instance.Track_Current.ToString();
                case "LOCONET": return CommandStation.Instance.LNET_Current.ToString();
                case "PROG": return CommandStation.Instance.Prog_Current.ToString();
                default: return false.ToString();
            }
        }

        private string ReadCVHandler(string parms, string args)
        {
            // An empty parms or "SVC" selects service mode. A parms starting with "POM" is passed
            // through as the mode. Anything else is rejected.
            string mode = String.IsNullOrEmpty(parms) || (parms == "SVC") ? "SVC" : 
                (parms.StartsWith("POM") ? parms : "ERROR");
            if (mode != "ERROR")
            {
                if (WriteCOMPort("DR.Q:X:" + mode + " CV " + args))
                {
                    // "\[...]" matches any three characters in brackets. For SVC the reply must
                    // show ":0" after the mode. READCV 29 sends "DR.Q:X:SVC CV 29" and, from a
                    // reply "[CS0] X:SVC:0 CV 29=6", returns "6". The wait is fixed at 5000 ms.
                    string pattern = @"\[...]\s*X:" + mode + (mode == "SVC" ? ":0+" : "") + @"\s+CV\s+" + args + "=";
                    string status = WaitForHandler("5000", pattern);
                    if (status != false.ToString())
                    {
                        status = status.Substring(status.IndexOf('=') + 1);
                        status = status.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)[0];
                    }
                    return status.Trim();
                }
            }
            else
                CommandStation.Instance.Log("[DRS] L:ERROR: invalid programming mode: " + mode);

            return false.ToString();
        }

        private string WriteCVHandler(string parms, string args)
        {
            string mode = String.IsNullOrEmpty(parms) || (parms == "SVC") ? "SVC" :
                (parms.StartsWith("POM") ? parms : "ERROR");
            if (mode != "ERROR")
            {
                // The CV number and value must split into exactly two tokens on whitespace or '=',
                // so "29=6" and "29 6" both work. Any other count is logged and gives "False".
                string[] tokens = args.Split(new char[] { ' ', '\t', '=' }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 2)
                {
                    if (WriteCOMPort("DR.X:" + mode + " CV " + tokens[0] + "=" + tokens[1]))
                    {
                        // The result is the value the station reports back for that CV, not the
                        // value that was sent.
                        string pattern = @"\[...]\s*X:" + mode + (mode == "SVC" ? ":0+" : "") + @"\s+CV\s+" + tokens[0] + "=";
                        string status = WaitForHandler("5000", pattern);
                        if (status != false.ToString())
                        {
                            status = status.Substring(status.IndexOf('=') + 1);
                            status = status.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)[0];
                        }
                        return status.Trim();
                    }
                }
                else
                    CommandStation.Instance.Log("[DRS] L:ERROR: invalid CV parameter(s): " + args);
            }
            else
                CommandStation.Instance.Log("[DRS] L:ERROR: invalid programming mode: " + mode);

            return false.ToString();
        }

        private string VarHandler(string parms, string args)
        {
            // The first token of args names the variable. parms gives its initial value, so
            // "VAR(5) count" sets count to "5" and a plain "VAR count" sets it to empty.
            // Redeclaring is logged and keeps the old value.
            if (!String.IsNullOrEmpty(args))
            {
                string[] tokens = args.Split(new Char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length > 0)
                {
                    if (vars.ContainsKey(tokens[0]))
                        CommandStation.Instance.Log("[DRS] L:ERROR: variable '" + tokens[0] + "' already declared");
                    else
                        vars.Add(tokens[0], parms ?? string.Empty);
                }
            }
            return true.ToString();
        }

        /// <summary>
        /// Finds the first operator written with whitespace on both sides and evaluates everything
        /// to its right first. There is no precedence and the result groups from the right: "10 - 2
        /// - 3" is 10 - (2 - 3) = 11. Without spaces, "2+3" is returned unchanged.
        /// </summary>
        private string EvalMath(string expression)
        {
            Match match = Regex.Match(expression, @"\s\*\s|\s\/\s|\s\:\s|\s\+\s|\s\-\s");
            if (match.Success)
            {
                String oper = match.Value.Trim();
                String[] tokens = new String[2];
                tokens[0] = expression.Substring(0, match.Index);
                tokens[1] = expression.Substring(match.Index + match.Length);
                decimal lhs, rhs;
                String right = EvalMath(tokens[1]);
                // Only the left side is parsed as written; the right side has already been
                // reduced. A zero divisor throws DivideByZeroException, which Execute catches.
                if (Decimal.TryParse(tokens[0], out lhs) && Decimal.TryParse(right, out rhs))
                {
                    switch (oper)
                    {
                        case "*":
                            expression = (lhs * rhs).ToString();
                            break;
                        case ":":
                        case "/":
                            expression = (lhs / rhs).ToString();
                            break;
                        case "+":
                            expression = (lhs + rhs).ToString();
                            break;
                        case "-":
                            expression = (lhs - rhs).ToString();
                            break;
                    }
                }
                else // our poor man's formula parser can only do + for strings
                {
                    // When either side is not a number, only '+' applies and it joins the texts
                    // without the spaces around the operator, so "a + b" gives "ab". Other
                    // operators are logged and the expression is returned unchanged.
                    if (oper == "+")
                        expression = tokens[0] + right;
                    else
                        CommandStation.Instance.Log("[DRS] L:ERROR: cannot apply '*', '/', ':' or '-' to strings");
                }

            }

            return expression;
        }

        private string AssignHandler(string parms, string args)
        {
            if (!String.IsNullOrEmpty(args))
            {
                // args names the variable and parms holds the expression, so "ASSIGN(1 + 2) x"
                // stores "3" in x. An undeclared name is logged and nothing is stored.
                string[] tokens = args.Split(new Char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length > 0)
                {
                    if (!vars.ContainsKey(tokens[0]))
                        CommandStation.Instance.Log("[DRS] L:ERROR: variable '" + tokens[0] + "' not declared");
                    else
                        vars[tokens[0]] = EvalMath(parms ?? string.Empty);
                }
            }               

            return true.ToString();
        }

        private string SubStringHandler(string parms, string args)
        {
            // parms holds "start" or "start,length", separated by space, tab, comma or colon, and
            // args is the text. "SUBSTRING(2,3) abcdefg" gives "cde". Bad numbers or ranges throw
            // and are caught by Execute.
            string[] tokens = 
                !String.IsNullOrEmpty(parms) ? parms.Split(new Char[] { ' ', '\t', ',', ':' }, StringSplitOptions.RemoveEmptyEntries) : new string[] { };

            if(tokens.Length == 1)
                return args.Substring(Int32.Parse(tokens[0]));
            else if(tokens.Length == 2) 
                return args.Substring(Int32.Parse(tokens[0]), Int32.Parse(tokens[1]));

            return false.ToString();
        }
        
        private bool EvalCondition(string condition)
        {
            bool bret = false;
            int nret = 0;

            // The condition is expanded first, so "$count > 3" with count "5" is tested as "5 >
            // 3".
            string retval = ExpandVars(condition);
            // Operators count only with whitespace on both sides. At a given position " <= " fails
            // the " < " alternative because '=' follows '<', so the longer operator is still
            // found.
            Match match = Regex.Match(retval, @"\s<\s|\s>\s|\s=\s|\s<=\s|\s>=\s|\s<>\s|\s!=\s|\s==\s");
            if (match.Success)
            {
                String oper = match.Value.Trim();
                // The matched text is reused as the split pattern. If the operator appears twice
                // the split gives three parts, no comparison is made, and the expanded text goes
                // straight to the truth test below.
                String[] tokens = Regex.Split(retval, match.Value);
                if (tokens.Length == 2)
                {
                    decimal lhs, rhs;
                    // Both sides must parse as decimals for a numeric comparison. Otherwise
                    // string.CompareTo, which is culture-sensitive, orders the texts.
                    if (Decimal.TryParse(tokens[0], out lhs) && Decimal.TryParse(tokens[1], out rhs))
                    {
                        switch (oper)
                        {
                            case "<": retval = (lhs < rhs) ? true.ToString() : false.ToString(); break;
                            case ">": retval = (lhs > rhs) ? true.ToString() : false.ToString(); break;
                            case "<=": retval = (lhs <= rhs) ? true.ToString() : false.ToString(); break;
                            case ">=": retval = (lhs >= rhs) ? true.ToString() : false.ToString(); break;
                            case "=": 
                            case "==": retval = (lhs == rhs) ? true.ToString() : false.ToString(); break;
                            case "<>":
                            case "!=": retval = (lhs != rhs) ? true.ToString() : false.ToString(); break;
                        }
                    }
                    else
                    {
                        // compare strings
                        switch (oper)
                        {
                            case "<": retval = (tokens[0].CompareTo(tokens[1]) < 0) ? true.ToString() : false.ToString(); break;
                            case ">": retval = (tokens[0].CompareTo(tokens[1]) > 0) ? true.ToString() : false.ToString(); break;
                            case "<=": retval = (tokens[0].CompareTo(tokens[1]) <= 0) ? true.ToString() : false.ToString(); break;
                            case ">=": retval = (tokens[0].CompareTo(tokens[1]) >= 0) ? true.ToString() : false.ToString(); break;
                            case "=":
                            case "==": retval = (tokens[0].CompareTo(tokens[1]) == 0) ? true.ToString() : false.ToString(); break;
                            case "<>":
                            case "!=": retval = (tokens[0].CompareTo(tokens[1]) != 0) ? true.ToString() : false.ToString(); break;
                        }
                    }
                }
            }

            // Maps the text to a truth value: "True"/"False" in any case map to themselves, an
            // integer is true when non-zero, and any other non-empty text is true. So "0" and ""
            // are false and "abc" is true.
            if (Boolean.TryParse(retval, out bret))
                retval = bret.ToString();
            else if (Int32.TryParse(retval, out nret))
                retval = (nret != 0).ToString();
            else
                retval = (!String.IsNullOrEmpty(retval)).ToString();

            return retval == true.ToString();
        }

        private string IfHandler(string parms, string args)
        {
            // Form: "IF(condition) command". The command is dispatched through EvalLine only when
            // the condition holds, and its result becomes the IF result, so "IF($n > 3) GOTO done"
            // jumps.
            if (!String.IsNullOrEmpty(parms) && !String.IsNullOrEmpty(args))
            {
                if (EvalCondition(parms))
                    return EvalLine(args);
            }
            else
                CommandStation.Instance.Log("[DRS] L:ERROR: missing condition or argument at line " + line);

            return false.ToString();
        }

        private string MessageHandler(string parms, string args)
        {   
            string[] tokens = 
                !String.IsNullOrEmpty(parms) ? parms.Split(new Char[] { ' ', '\t', ',', ':' }, StringSplitOptions.RemoveEmptyEntries) : new string[] { };

            // Names are parsed case-insensitively from "buttons:icon:defaultbutton", with OK,
            // Information and Button1 as defaults. An unknown name throws ArgumentException, which
            // Execute catches.
            MessageBoxButtons? buttons = tokens.Length > 0 ? Enum.Parse(typeof(MessageBoxButtons), tokens[0], true) as MessageBoxButtons? : new MessageBoxButtons?(MessageBoxButtons.OK);
            MessageBoxIcon? icon = tokens.Length > 1 ? Enum.Parse(typeof(MessageBoxIcon), tokens[1], true) as MessageBoxIcon? : new MessageBoxIcon?(MessageBoxIcon.Information);
            MessageBoxDefaultButton? defbtn = tokens.Length > 2 ? Enum.Parse(typeof(MessageBoxDefaultButton), tokens[2], true) as MessageBoxDefaultButton? : new MessageBoxDefaultButton?(MessageBoxDefaultButton.Button1);

            // The dialog blocks the script thread until it is answered. The result is the
            // DialogResult name, such as "Yes" or "Cancel", and an IF can test it.
            return MessageBox.Show(args.Replace("\\n", "\n").Replace("\\t", "\t"), "DR5052 Script", buttons.HasValue ? buttons.Value : 0, icon.HasValue ? icon.Value : MessageBoxIcon.Information, defbtn.HasValue ? defbtn.Value : 0).ToString();
        }

        private string PromptHandler(string parms, string args)
        {   
            // Split on ':' only, so an empty field keeps its default, as in PROMPT(:prompt).
            // PROMPT(Close) closes the prompt.
            string[] tokens = 
                !String.IsNullOrEmpty(parms) ? parms.Split(new Char[] { ':' }) : new string[] { };

            if (tokens.Length == 1 && tokens[0].Trim().Equals("Close", StringComparison.OrdinalIgnoreCase))
            {
                MessageForm.UnShow();
                return true.ToString();
            }
            else
            {
                // Fields are icon, prompt and caption. "PROMPT(Warning:Enter name) text" keeps the
                // default caption. An unknown icon name throws ArgumentException.
                MessageBoxIcon? icon = (tokens.Length > 0) && !String.IsNullOrEmpty(tokens[0]) ? Enum.Parse(typeof(MessageBoxIcon), tokens[0], true) as MessageBoxIcon? : new MessageBoxIcon?(MessageBoxIcon.Information);
                string prompt = tokens.Length > 1 && !String.IsNullOrEmpty(tokens[1]) ? tokens[1] : String.Empty;
                string caption = tokens.Length > 2 && !String.IsNullOrEmpty(tokens[2]) ? tokens[2] : "DR5052 Script";

                MessageForm.Show(args.Replace("\\n", "\n").Replace("\\t", "\t"), prompt, caption, icon.HasValue ? icon.Value : 0);
                // Returns "True" as soon as the form has been shown. No answer is returned.
                return true.ToString();
            }
        }
        private string SoundHandler(string parms, string args)
        {
            // In MessageBoxIcon, Information has the same value as Asterisk, so SOUND with no
            // parms plays the asterisk sound. Error and Stop share Hand's value and Warning shares
            // Exclamation's. None matches no case and plays nothing.
            MessageBoxIcon? icon = !String.IsNullOrEmpty(parms) ? Enum.Parse(typeof(MessageBoxIcon), parms, true) as MessageBoxIcon? : new MessageBoxIcon?(MessageBoxIcon.Information);
            switch (icon)
            {
                case MessageBoxIcon.Hand: SystemSounds.Hand.Play(); break;
                case MessageBoxIcon.Question: SystemSounds.Question.Play(); break;
                case MessageBoxIcon.Exclamation: SystemSounds.Exclamation.Play(); break;
                case MessageBoxIcon.Asterisk: SystemSounds.Asterisk.Play(); break;
                default: break;
            }
            return true.ToString();
        }

        private string RandomHandler(string parms, string args)
        {
            string[] tokens =
                !String.IsNullOrEmpty(parms) ? parms.Split(new Char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries) : new string[] { };

            int min = 0, max = Int32.MaxValue;
            
            // One number is an exclusive maximum: "RANDOM(6)" gives 0 to 5. Two numbers are min
            // and exclusive max: "RANDOM(1,7)" gives 1 to 6. With none the range is 0 to
            // Int32.MaxValue - 1. A min above the max throws in Random.Next.
            if(tokens.Length == 1) max = Int32.Parse(tokens[0]);
            else 
            {   
                if(tokens.Length > 0) min = Int32.Parse(tokens[0]);
                if(tokens.Length > 1) max = Int32.Parse(tokens[1]);
            }
            
            return randomizer.Next(min, max).ToString();
        }

        private string DateHandler(string parms, string args)
        {
            // Uses local time. TIME gives 24-hour "HH:mm".
            return DateTime.Now.ToString("yyyy-MM-dd");
        }

        private string TimeHandler(string parms, string args)
        {
            return DateTime.Now.ToString("HH:mm");
        }

        private string SecondsHandler(string parms, string args)
        {
            // Counts whole seconds since local midnight, so 01:00:05 gives "3605". The value wraps
            // to 0 at midnight.
            return ((int)DateTime.Now.TimeOfDay.TotalSeconds).ToString();
        }

        private string PrintLabelHandler(string parms, string args)
        {
            if (PrintLabel != null)
                return PrintLabel(parms, args);

            return false.ToString();
        }

        private string FWUpdateHandler(string parms, string args)
        {
            // parms must read "true" or "false" in any case, or Boolean.Parse throws and Execute
            // catches it. FWRESET reads parms the same way.
            bool forceBootloader = !String.IsNullOrEmpty(parms) ? Boolean.Parse(parms) : false;
            return USB_Props.Instance.UpdateFirmware(forceBootloader).ToString();
        }

        private string FWResetHandler(string parms, string args)
        {
            bool forceBootloader = !String.IsNullOrEmpty(parms) ? Boolean.Parse(parms) : false;
            return USB_Props.Instance.FactoryReset(forceBootloader).ToString();
        }

        private delegate string KeywordHandler(string parms, string args);

        /// <summary>
        /// name is the key looked up in the ON table. parms and args are exposed as $PARMS and
        /// $ARGS. returnsp is set only when Execute dispatches the event.
        /// </summary>
        private struct OnEvent
        {
            public String name;
            public String parms;
            public String args;
            public int returnsp;
        }

        /// <summary>
        /// Events with no matching ON handler are dropped. This runs on the station's callback
        /// threads and from Execute's catch, hence the lock.
        /// </summary>
        private void EnqueueEvent(OnEvent onEvent)
        {
            if (onHandlers.ContainsKey(onEvent.name))
            {
                lock (onEvents)
                    onEvents.Enqueue(onEvent);
                // Wakes a paused script. Execute then resumes, runs its next line and dispatches
                // the event after it.
                if (paused)
                    pauseEvent.Set();
            }
        }

        /// <summary>
        /// Starts the script, or, when the thread is already running, clears a pause and raises
        /// Resumed instead. Started and Resumed fire on the caller's thread.
        /// </summary>
        public bool Run()
        {
            paused = false;
            // Set before the running check so that, when resuming, a thread waiting in Execute
            // wakes at once.
            pauseEvent.Set();
            stop = false;

            if (!IsRunning)
            {
                if (lines == null || lines.Length == 0)
                    return false;
                // Replies left from an earlier run are dropped before Parse is subscribed, so the
                // first WAITFOR sees only new lines.
                messages.Clear();
                CommandStation.Instance.Parse += Instance_Parse;
                line = 0;
                executerThread = new Thread(Execute);
                executerThread.Start();

                if (Started != null)
                    Started();
            }
            else
            {
                if (Resumed != null)
                    Resumed();
            }

            return IsRunning;
        }

        /// <summary>
        /// Has effect only while running. The thread notices the flag before its next line, so a
        /// line already in progress finishes first.
        /// </summary>
        public void Pause(int timeout = -1)
        {
            if (IsRunning)
            {
                // Reset before setting paused, so a signal left over from Run, Resume or an earlier
                // event cannot end this pause at once.
                pauseEvent.Reset();
                pauseTimout = timeout;
                paused = true;

                if (Paused != null)
                    Paused();
            }
        }

        public void Resume()
        {
            if (IsRunning)
            {
                // The event is set before the flag is cleared. Execute also calls Resume after
                // every wait, so Resumed fires on the script thread each time a pause ends.
                pauseEvent.Set();
                paused = false;

                if (Resumed != null)
                    Resumed();
            }
        }

        public void Stop()
        {
            // Read once, since Execute clears the field when the script ends.
            Thread thread = executerThread;
            if (thread != null && thread.IsAlive)
            {
                stop = true;
                // Interrupt breaks a blocking wait or sleep with ThreadInterruptedException, which
                // Execute turns into stop. A thread that is not blocked keeps running until its
                // loop sees the flag.
                thread.Interrupt();
            }
        }

        public bool IsRunning
        {
            // Reads the field once for the same reason as Stop, because Execute sets it to null
            // when it ends.
            get { Thread thread = executerThread; return thread != null ? thread.IsAlive : false; }
        }

        private string ExpandVars(String input)
        {   
            // Text without '$' is returned unchanged, and null stays null, so handlers still see
            // null parms when a line has no parentheses.
            if (String.IsNullOrEmpty(input) || input.IndexOf('$') == -1)
                return input;

            // A name may begin with a second '$': "$$EVENT" gives "$EVENT". Names stop at '(' and
            // other punctuation.
            Match match = Regex.Match(input, @"\$[\$A-Za-z0-9_]+");
            String retval = String.Empty;
            int index = 0;
            for(; match.Success; match = match.NextMatch()) 
            {
                string name = match.Value.Substring(1);
                if (match.Index > index)
                    retval += input.Substring(index, match.Index - index);
                if (name[0] == '$')
                {
                    switch (name)
                    {
                        // The $$ names read the innermost event being handled, and append nothing
                        // outside a handler. Any other $$ name is dropped.
                        case "$EVENT": if(eventstack.Count > 0) retval += eventstack.Peek().name; break;
                        case "$PARMS": if(eventstack.Count > 0) retval += eventstack.Peek().parms; break;
                        case "$ARGS": if(eventstack.Count > 0) retval += eventstack.Peek().args; break;
                    }
                }
                else if (vars.ContainsKey(name))
                    retval += vars[name];
                else if (keywords.ContainsKey(name))
                    return retval + EvalLine(name + input.Substring(match.Index + match.Length));
                // The index moves past the token in every case, so an unknown $name simply
                // disappears from the text.
                index = match.Index + match.Length;
            }
            if (index < input.Length)
                retval += input.Substring(index);
            
            return retval;
        }

        private string EvalLine(String currentline)
        {
            String retval = false.ToString();

            // Accepts a name followed by "(parms)" and then whitespace or the end of the line, or
            // a name followed by ':', whitespace or the end. "WAITFOR(1000) P:" gives token
            // "WAITFOR", parms "1000" and args "P:". "loop:" gives token "loop:". A line that
            // matches neither form returns "False" without a log entry.
            Match match = Regex.Match(currentline, @"^[A-Za-z0-9_]+(\([^\)]*\)(\s+|$)|(:|\s+|$))");
            if (debug)
                CommandStation.Instance.Log("Script: " + currentline);

            if (match.Success)
            {
                String token = match.Value.Trim();
                int lpos = token.IndexOf('(');
                int rpos = token.IndexOf(')');
                String parms = null;

                String args = currentline.Substring(match.Index + match.Length).Trim();

                if (lpos != -1 && rpos != -1)
                {
                    // parms ends at the first ')', so it can never contain one.
                    parms = token.Substring(lpos + 1, rpos - lpos - 1).Trim();
                    token = token.Substring(0, lpos);
                }
                
                if (debug)
                    CommandStation.Instance.Log("Script: token: [" + token + "]\n        parms: [" + parms + "]\n        args:  [" + args + "]");

                // Reports the current script line even when this call is nested inside IF or an
                // expanded $keyword.
                if (ExecuteLine != null) ExecuteLine(line, lines[line]);

                if (keywords.ContainsKey(token))
                {
                    retval = keywords[token](ExpandVars(parms), ExpandVars(args));
                }
                else if (vars.ContainsKey(token))
                {
                    // A line that starts with a declared variable, such as "count = 5", is handled
                    // as an assignment.
                    retval = AssignLine(currentline);
                }
                else if (labels.ContainsKey(token))
                {
                    if (debug)
                        CommandStation.Instance.Log("Script: Label [" + token + "] encountered on line " + line + " (" + labels[token] + ")");
                    retval = true.ToString();
                }
                else
                {   // unknown keyword or variable
                    // A line starting with ON also ends up here, because ON is not a registered
                    // keyword.
                    CommandStation.Instance.Log("[DRS] L:ERROR: Unknown script keyword, label or variable: " + token + " at line: " + line);
                }
            }

            return retval;
        }

        private string AssignLine(String currentline)
        {
            String retval = false.ToString();

            if (debug)
                CommandStation.Instance.Log("Script: " + currentline);

            // Splits at the first '=' only, so "s = a=b" stores "a=b". Both sides must be
            // non-empty, otherwise the missing '=' is logged.
            string[] tokens = currentline.Split(new char[] { '=' }, 2, StringSplitOptions.RemoveEmptyEntries);

            if (tokens.Length != 2)
                CommandStation.Instance.Log("[DRS] L:ERROR: missing '=' in assignment at line: " + line);
            else
            {   // an assignment for example: Eng = Test
                if (ExecuteLine != null) ExecuteLine(line, lines[line]);
                // The right side is expanded and then evaluated by AssignHandler. With x holding
                // "4", "$x = $x + 1" stores "5".
                retval = AssignHandler(ExpandVars(tokens[1].Trim()), ExpandVars(tokens[0].Trim()));

            }

            return retval;
        }

        /// <summary>
        /// Runs on the script thread. The outer loop re-enters the inner one after a caught
        /// exception, which has already moved past the failing line, until stop is set.
        /// </summary>
        private void Execute()
        {
            while (!stop)
            {
                try
                {
                    while (!stop && line < lines.Length)
                    {
                        if (paused)
                        {
                            if (debug)
                                CommandStation.Instance.Log("Script: pausing(" + pauseTimout + ")");
                            // Wakes on the timeout or on a signal from Run, Resume or
                            // EnqueueEvent, and the script resumes either way. A timeout of -1,
                            // the PAUSE default, waits until signalled.
                            pauseEvent.WaitOne(pauseTimout);
                            Resume();
                        }
                        else
                        {
                            // Raw lines that are empty or start with '#' are skipped before
                            // trimming. Indented comments are caught after the trim below.
                            if (lines[line].Length > 0 && lines[line][0] != '#')
                            {   // not an empty or comment line
                                string currentline = lines[line].Trim();

                                if (currentline.Length > 0)
                                {
                                    if (currentline[0] == '#')
                                    {   //comment line (duplicate for trim space)
                                        if (debug)
                                            CommandStation.Instance.Log("Script: Comment => " + currentline);
                                    }
                                    else if (currentline[0] == '$')
                                    {
                                        // A leading '$' marks an assignment. It is removed so the
                                        // variable name can be looked up.
                                        AssignLine(currentline.Substring(1));
                                    }
                                    else
                                    {   // an executable line
                                        EvalLine(currentline);
                                    }
                                }
                            }
                            line++;

                            // Only this thread dequeues, apart from the final clear, so a count
                            // above zero here means the Dequeue below will succeed.
                            if (onEvents.Count > 0)
                            {
                                OnEvent onEvent;
                                lock (onEvents)
                                    onEvent = onEvents.Dequeue();
                                if (onHandlers.ContainsKey(onEvent.name))
                                {
                                    // Records the return stack depth from before the push, which
                                    // ReturnHandler compares against to finish the handler.
                                    onEvent.returnsp = returnstack.Count;
                                    eventstack.Push(onEvent);
                                    // The line before the one due next is saved, as GOSUB saves
                                    // its own line, so RETURN's increment resumes on the due one.
                                    returnstack.Push(line - 1);
                                    line = onHandlers[onEvent.name] + 1;
                                }
                            }

                            // Checked after dispatch, so an event taken after the last line still
                            // runs its handler, which can jump back into the script.
                            if (line == lines.Length)
                                stop = true;
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                    stop = true;
                }
                catch (ThreadInterruptedException)
                {
                    stop = true;
                }
                catch (Exception e)
                {
                    // An exception can be handled in the script: with "ON FormatException" or "ON
                    // USBError" the exception is raised as an event named after its type, with the
                    // message in args. Otherwise the message and stack trace are logged.
                    if (onHandlers.ContainsKey(e.GetType().Name))
                        EnqueueEvent(new OnEvent() { name = e.GetType().Name, args = e.Message });
                    else
                        CommandStation.Instance.Log("[DRS] L:ERROR: " + e.Message + "\n" + e.StackTrace);

                    // The failing line is skipped so the script goes on with the next one.
                    line++;
                    if (line == lines.Length)
                        stop = true;
                }
            }
            // Cleared first so IsRunning reports false while cleanup runs and when Terminated
            // fires.
            executerThread = null;
            CommandStation.Instance.Parse -= Instance_Parse;
            CommandStation.Instance.PowerChanged -= Instance_PowerChanged;
            CommandStation.Instance.TurnoutChanged -= Instance_TurnoutChanged;
            CommandStation.Instance.FeedbackChanged -= Instance_FeedbackChanged;
            CommandStation.Instance.ShortChanged -= Instance_ShortChanged;
            CommandStation.Instance.USBConnected -= Instance_USBConnected;
            CommandStation.Instance.USBDisconnected -= Instance_USBDisconnected;

            // After this the instance recognises no keyword, label or ON handler, since only the
            // constructor fills these tables.
            keywords.Clear();
            labels.Clear();
            onHandlers.Clear();
            vars.Clear();
            returnstack.Clear();
            eventstack.Clear();
            messages.Clear();
            lock (onEvents)
                onEvents.Clear();
            // Closes any prompt the script left open.
            MessageForm.UnShow();

            CommandStation.Instance.Log("[DRS] L:Script terminated");
            // Terminated is raised on the script thread after all cleanup, whether the script
            // ended at its last line, by STOP or RETURN, or by Stop.
            if (Terminated != null)
                Terminated();
        }
    }
}
