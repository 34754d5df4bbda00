/*
 * Provides ProgramRun, the base class of every program test, and the demo-mode tests built on it.
 * ProgramRun points the program's static DR5000Key at a fresh key under HKCU and subscribes to
 * CommandStation.Logging. Start then runs Program.Main on an STA thread of its own and waits for
 * the main window. Ui, Until, Open, Click and Raise act on that window from the test thread, and
 * Stop or Dispose closes it and undoes the test's changes to the CommandStation singleton. Start
 * must come before any helper that uses Main.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DR5052StandIn;
using Microsoft.Win32;
using Xunit;

// The program's windows, CommandStation and the port are one per process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELNOTEC.Tests
{
    /// <summary>
    /// Runs the program as Program.Main does, on a UI thread of its own, with its registry key moved to a test key;
    /// with a unit, the stand-in plays it on 127.0.0.1 and the program connects at start. Each test ends the run.
    /// </summary>
    public abstract class ProgramRun : IDisposable
    {
        /// <summary>
        /// The subkey under HKCU is deleted and recreated by each test instance and deleted again
        /// in Dispose.
        /// </summary>
        const string TestKey = @"Software\Lorlatra\DR5052-Test";
        static readonly Type ProgramType = typeof(CommandStation).Assembly.GetType("TELNOTEC.Program");
        /// <summary>
        /// GetField with only a name finds public fields, so DR5000Key is found only as a public
        /// static field of Program.
        /// </summary>
        static readonly FieldInfo KeyField = ProgramType.GetField("DR5000Key");
        /// <summary>
        /// Read by the field initializer, before the constructor swaps in the test key, and written
        /// back in Dispose.
        /// </summary>
        readonly object ownKey = KeyField.GetValue(null);
        /// <summary>
        /// The process-wide singleton, so any state a test leaves on it reaches later tests unless
        /// Stop or Dispose undoes it.
        /// </summary>
        protected readonly CommandStation cs = CommandStation.Instance;
        protected readonly RegistryKey Key;
        /// <summary>
        /// Every line the program logs; with a unit, its echo of each command and its replies.
        /// </summary>
        protected readonly List<string> Log = new List<string>();
        /// <summary>
        /// Set only by Start; Ui, Open and the tests use it, so none of them can run before Start.
        /// </summary>
        protected TELNOTEC_Main Main;
        /// <summary>
        /// Created on the first Start(unit: true) of an instance and reused by a later Start in the
        /// same test.
        /// </summary>
        protected UnitStandIn Unit;
        /// <summary>
        /// Null when no run is going on; Stop sets it to null and Dispose calls Stop only while it
        /// is set.
        /// </summary>
        Thread ui;

        protected ProgramRun()
        {
            // throwOnMissingSubKey false lets the delete pass when no earlier key is left.
            Registry.CurrentUser.DeleteSubKeyTree(TestKey, false);
            Key = Registry.CurrentUser.CreateSubKey(TestKey);
            // Language en makes the texts the tests compare come out in English; one test
            // overwrites it before Start.
            Key.SetValue("Language", "en");
            // The program's key field is swapped before Start, so the run reads and writes only
            // the test key.
            KeyField.SetValue(null, Key);
            // Subscribed before any Start, so the lines of the connection at start are collected
            // too.
            cs.Logging += Collect;
        }

        void Collect(string text)
        {
            // Log is written by whatever thread raises Logging and read from the test thread, so
            // every access takes the lock on Log.
            lock (Log) Log.Add(text);
        }

        protected bool Logged(string line)
        {
            lock (Log) return Log.Contains(line);
        }

        /// <summary>
        /// The logged lines that start with start, as they are now.
        /// </summary>
        protected string[] Lines(string start)
        {
            // Returns a copied array, so callers can count or compare the lines after the lock is
            // released.
            lock (Log) return Log.Where(line => line.StartsWith(start)).ToArray();
        }

        protected void Forget()
        {
            // Tests call Settle first, so no late reply to an earlier command arrives after the
            // clear.
            lock (Log) Log.Clear();
        }

        /// <summary>
        /// Waits until the unit has answered all that was sent so far (its answer to a last query comes last).
        /// </summary>
        protected void Settle()
        {
            // The answers already logged are counted first. Otherwise an answer to an earlier
            // Settle's query would end the wait at once, which a plain Logged check would do.
            int answers = Lines("[CS0] T:2047 ").Length;
            Ui(() => cs.WriteCOMPort("DR.Q:T:2047", "[DEM]"));
            Until(() => Lines("[CS0] T:2047 ").Length > answers, "the unit's answers");
        }

        /// <summary>
        /// Starts the program, connected to the stand-in (serial 55667788, version 2.3.4) when unit is true.
        /// </summary>
        protected void Start(bool unit = false)
        {
            // The unit is created only once per instance, so a second Start keeps the same unit
            // running.
            if (unit && Unit == null)
            {
                Unit = new UnitStandIn(CommandStation.NetworkPort, "2.3.4", "55667788", 360);
                Unit.Start();
            }
            cs.ConnectVia = unit ? CommandStation.ConnectionVia.Network : CommandStation.ConnectionVia.Demo;
            cs.IPAddress = unit ? "127.0.0.1" : "";
            // TELNOTEC is cleared so that the wait below finds the new main window, not one left
            // from an earlier run.
            cs.TELNOTEC = null;
            ui = new Thread(delegate ()
            {
                // Invoke with null arguments calls the private static Main with no parameters. It
                // returns when the program ends, and the loop below then disposes the PropertyForm
                // windows and the main window on this thread.
                ProgramType.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                foreach (Form form in PropertyForm.Forms.Concat(new Form[] { cs.TELNOTEC }).ToArray())
                    try
                    {
                        form.Dispose();
                    }
                    catch (NullReferenceException)
                    {
                        // Mono's ComboBox.Dispose can fail inside a grid; the window is gone anyway.
                    }
            });
            // Windows Forms needs an STA thread for its UI.
            ui.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test process alive if the program hangs.
            ui.IsBackground = true;
            ui.Start();
            // Waits up to 20 s for the main window and for its ready light.
            Assert.True(SpinWait.SpinUntil(() => cs.TELNOTEC != null && cs.TELNOTEC.ReadyPanel.On, 20000));
            Main = cs.TELNOTEC;
        }

        /// <summary>
        /// Closes the connection and the program, as Exit does, and drops the handlers its windows left on
        /// CommandStation's events (no other windows live then: tests run one at a time).
        /// </summary>
        protected void Stop()
        {
            Thread thread = ui;
            // ui is set to null before anything can fail, so Dispose does not call Stop a second
            // time.
            ui = null;
            try
            {
                // When Exit has already closed the window, Main is disposed and nothing is
                // invoked; only the thread is joined.
                if (!Main.IsDisposed && Main.IsHandleCreated)
                    Ui(delegate
                    {
                        cs.CloseCOMPort(false);
                        Main.Close();
                    });
                // The thread ends once Main returns and the forms are disposed.
                Assert.True(thread.Join(10000), "The program did not end.");
            }
            finally
            {
                // Closed again in finally, so the port is closed even when the join times out.
                cs.CloseCOMPort(false);
                cs.TELNOTEC = null;
                // Walks each object and its base types, including static fields. Each delegate
                // field gets its Control targets removed, while other subscribers such as Collect,
                // whose target is a ProgramRun, stay.
                foreach (object source in new object[] { cs, cs.tt, cs.rc, cs.rc.Global, cs.ext88, cs.xnet, cs.rsbus, cs.lnet })
                    for (Type t = source.GetType(); t != null; t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
                        {
                            // A field that holds no delegate gives null here and an empty list
                            // below.
                            Delegate handlers = f.GetValue(source) as Delegate, kept = handlers;
                            foreach (Delegate d in handlers?.GetInvocationList() ?? new Delegate[0])
                                if (d.Target is Control)
                                    kept = Delegate.Remove(kept, d);
                            // The field is written back only when a handler was removed.
                            if (kept != handlers)
                                f.SetValue(source, kept);
                        }
            }
        }

        public void Dispose()
        {
            try
            {
                // A test that already called Stop leaves ui null, so Stop is not called twice.
                if (ui != null)
                    Stop();
            }
            finally
            {
                // Runs even when Stop fails: the log handler, the unit, the connection mode, the
                // program's key and the test key are all put back or removed.
                cs.Logging -= Collect;
                Unit?.Stop();
                cs.ConnectVia = CommandStation.ConnectionVia.Demo;
                KeyField.SetValue(null, ownKey);
                Registry.CurrentUser.DeleteSubKeyTree(TestKey, false);
            }
        }

        /// <summary>
        /// Runs action on the program's UI thread, as a user's action would run.
        /// </summary>
        protected void Ui(Action action)
        {
            IAsyncResult done;
            // Without flow, the action runs with the UI thread's own culture, as a user's does.
            using (ExecutionContext.SuppressFlow())
                done = Main.BeginInvoke(action);
            // Waits up to 20 s for the action. EndInvoke then rethrows any exception thrown on the
            // UI thread, so a failed assertion inside Ui fails the test.
            Assert.True(done.AsyncWaitHandle.WaitOne(20000), "The UI thread is blocked.");
            Main.EndInvoke(done);
        }

        protected T Ui<T>(Func<T> func)
        {
            T result = default(T);
            // result is assigned on the UI thread and read only after Ui has returned.
            Ui(() => { result = func(); });
            return result;
        }

        /// <summary>
        /// Waits, while the program runs, until done holds (at most 10 s).
        /// </summary>
        protected void Until(Func<bool> done, string what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // done is evaluated on the UI thread every 20 ms. The timeout is checked only after a
            // failed try, so done is always tried at least once.
            while (!Ui(done))
            {
                Assert.True(watch.ElapsedMilliseconds < 10000, "Timed out waiting for " + what);
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// The control, window or component in a field of owner (private ones included).
        /// </summary>
        protected static T Get<T>(object owner, string field)
        {
            // GetField with DeclaredOnly sees one type at a time, so base types are walked to
            // reach their private fields.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            // No type in the chain declares the field.
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>
        /// Raises an event of control as the user's action does, through its protected On method.
        /// </summary>
        protected static void Raise(object control, string method, EventArgs e)
        {
            MethodInfo m = null;
            // The method's single parameter must match e's exact type: MouseEventArgs finds
            // OnMouseDown, and EventArgs finds OnClick.
            for (Type t = control.GetType(); m == null; t = t.BaseType)
                m = t.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, new[] { e.GetType() }, null);
            m.Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Opens the settings window of the main panel's label, as clicking it does.
        /// </summary>
        protected T Open<T>(string label) where T : PropertyForm
        {
            HoverLabel hover = Get<HoverLabel>(Main, label);
            // HoverLabel.OnClick is called directly with the label as sender, and the window it
            // opened is returned from ClickForm.
            hover.OnClick(hover, EventArgs.Empty);
            return (T)hover.ClickForm;
        }

        protected static void Click(PropertyForm form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Opens the turntable window in edit mode with the given controller type chosen in its settings.
        /// </summary>
        protected Turntable_Props EditTurntable(TurntablePictureBox.ControllerType type)
        {
            Turntable_Props window = Open<Turntable_Props>("controlLabel");
            window.TurntablePanel.ExpandButton.Checked = true;
            ComboBox controller = Get<ComboBox>(Get<TurnTableGeneral>(window.TurntablePanel, "GeneralExpander"), "ControllerType");
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // event is raised by hand for the window to apply the type.
            controller.SelectedIndex = (int)type;
            Raise(controller, "OnSelectionChangeCommitted", EventArgs.Empty);
            // Tab 1 holds the exit rows that the tests look up afterwards.
            window.TurntablePanel.TabPages.SelectedIndex = 1;
            return window;
        }
    }

    /// <summary>
    /// The jobs the program does on its own, in demo: one test per job, then the rules they rest on.
    /// </summary>
    [Collection("CommandStation")]
    public class ProgramJobTests : ProgramRun
    {
        [Fact]
        public void StartsInDemoAndTheLogWindowSaysSo()
        {
            // The serial is cleared because cs keeps the value of an earlier test with a unit.
            cs.SerialNumber = "";
            Start();
            Ui(delegate
            {
                Logging_Props log = ((Module_Props)Get<HoverLabel>(Main, "moduleLabel").ClickForm).log;
                Assert.True(cs.IsDemo);
                Assert.True(log.Visible);
                Assert.Contains("Running in demo mode.", Get<ListBox>(log, "logListBox").Items.Cast<string>());
                Assert.Equal("DEMO", Get<Label>(Main, "sernumLabel").Text);
                Assert.Equal("DEMO", Main.Text);
            });
        }

        [Fact]
        public void EachSettingsLabelOpensItsWindowAndCancelHidesIt()
        {
            Start();
            // Each label is opened and cancelled in its own Ui call, one after the other.
            foreach (string name in new[] { "moduleLabel", "USB_Label", "controlLabel", "globalLabel", "ext88Label", "LNET_T_Label", "LNET_2_Label" })
                Ui(delegate
                {
                    PropertyForm form = Open<PropertyForm>(name);
                    Assert.True(form.Visible, name);
                    // While its window is open, a label's background is orange at alpha 96.
                    Assert.Equal(Color.FromArgb(96, Color.Orange), Get<HoverLabel>(Main, name).BackColor);
                    Click(form, "Cancel_Button");
                    Assert.False(form.Visible, name);
                });
        }

        [Fact]
        public void MainPanelButtonsTurnTheBridgeAndTheLightsFollow()
        {
            Start();
            TurntablePictureBox box = Ui(() => ((Turntable_Props)Get<HoverLabel>(Main, "controlLabel").ClickForm).TurntablePanel.TurnTable);
            Ui(delegate
            {
                // The box's three rotation step sizes are set before any turn.
                box.RotationStep = 10;
                box.RotationStepSlow = 2;
                box.RotationStepLow = 1;
            });
            List<string> seen = new List<string>();
            // The handler runs on whichever thread raises TurnTableStatusChanged. It records the
            // turning state, the lights that are on and whether either side light's blink timer
            // runs, for example "Right R blinks".
            CommandStation.TurnTableStatusEventHandler lights = (s, turning, ra, ca, t, p, sp) =>
                seen.Add(turning + " " + (Main.LeftPanel.On ? "L" : "") + (Main.RightPanel.On ? "R" : "") + (Main.ReadyPanel.On ? "ready" : "")
                    + (Get<System.Windows.Forms.Timer>(Main.LeftPanel, "blinkTimer").Enabled || Get<System.Windows.Forms.Timer>(Main.RightPanel, "blinkTimer").Enabled ? " blinks" : ""));
            cs.TurnTableStatusChanged += lights;
            try
            {
                foreach (string button in new[] { "RightButton_Panel", "LeftButton_panel", "RotateButton_Panel" })
                {
                    // The angle before the click, compared after the turn ends.
                    float from = Ui(() => box.CurrentAngle);
                    Ui(() => Raise(Get<Control>(Main, button), "OnClick", EventArgs.Empty));
                    // A turn counts as finished when at least two records are in and the last one
                    // is "Off ready".
                    Until(() => seen.Count > 1 && seen.Last() == "Off ready", button);
                    // A plain click sends the bridge's left end: the right light blinks until Rotate180 turns the right end.
                    Assert.Equal(button.StartsWith("Left") ? "Left L" : button.StartsWith("Right") ? "Right R blinks" : "Right R", seen[0]);
                    Assert.NotEqual(from, box.CurrentAngle);
                    if (button.StartsWith("Rotate"))
                        Assert.Equal((from + 180) % 360, box.CurrentAngle);
                    // seen is cleared on the UI thread between buttons.
                    Ui(() => seen.Clear());
                }
            }
            finally
            {
                // Removed in finally, because cs outlives the test.
                cs.TurnTableStatusChanged -= lights;
            }
            // Substring(11) drops "[DEM] DR.T:" (6 + 5 characters), leaving two lines per button
            // in the order Right, Left, Rotate.
            Assert.Equal(new[] { "202 /*", "202 //", "203 /*", "203 //", "201 /*", "201 //" }, Lines("[DEM] DR.T:").Select(line => line.Substring(11)));
        }

        [Fact]
        public void DoubleClickTogglesFullScreenAndExitSavesThePositions()
        {
            Start();
            Size size = Ui(() => Main.Size);
            Ui(delegate
            {
                // The window is placed at 40,30 first, so the restore after the second
                // double-click can be checked against exact bounds.
                Main.Location = new Point(40, 30);
                Raise(Main, "OnDoubleClick", EventArgs.Empty);
                Rectangle screen = Screen.GetBounds(Main);
                // Full screen fills the screen's width or its height, and the window is wider than
                // before.
                Assert.True(Main.Width == screen.Width || Main.Height == screen.Height);
                Assert.True(Main.Width > size.Width);
                Raise(Main, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(new Rectangle(40, 30, size.Width, size.Height), Main.Bounds);
                // Exit closes the window inside this Ui call, so Stop below finds Main disposed
                // and only joins the thread.
                Get<Button>(Main, "Exit_Button").PerformClick();
            });
            Stop();
            // Exit has saved the main window's location as "40,30", along with locations for the
            // control and logging windows.
            Assert.Equal("40,30", Key.GetValue("Main/Location"));
            Assert.NotNull(Key.GetValue("Control/Location"));
            Assert.NotNull(Key.GetValue("Logging/Location"));
        }

        [Fact]
        public void ExportAndImportCarryTheSettingsAndWriteThemOut()
        {
            Start();
            string file = Path.GetTempFileName();
            try
            {
                Ui(delegate
                {
                    cs.lnet.Purge_Time = 150;
                    cs.ext88.S88ContactCount = 24;
                    // Both values are zeroed after the export, so only ImportSettings can bring
                    // back 150 and 24.
                    Assert.True(Main.ExportSettings(false, file));
                    cs.lnet.Purge_Time = 0;
                    cs.ext88.S88ContactCount = 0;
                    Assert.True(Main.ImportSettings(false, file));
                });
                Assert.Equal(new[] { 150, 24 }, new[] { cs.lnet.Purge_Time, cs.ext88.S88ContactCount });
                // The import also sends the imported S88 and LocoNet settings, which shows in
                // their [DEM] echoes.
                Assert.NotEmpty(Lines("[DEM] DR.C:S88 CB 0 CC 24 "));
                Assert.NotEmpty(Lines("[DEM] DR.C:LN FR 0 PT 150 "));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void LogWindowFreezesClearsStampsAndWritesToAFile()
        {
            Start();
            string file = Path.GetTempFileName();
            Logging_Props log = ((Module_Props)Get<HoverLabel>(Main, "moduleLabel").ClickForm).log;
            ListBox lines = Get<ListBox>(log, "logListBox");
            Ui(delegate
            {
                Get<ToolStripMenuItem>(log, "Clear").PerformClick();
                Assert.Empty(lines.Items);
                // The line logged while Freeze is on never reaches the list, which is why a single
                // line is left at the end.
                Get<ToolStripMenuItem>(log, "Freeze").PerformClick();
                cs.Log("dropped");
                Get<ToolStripMenuItem>(log, "Freeze").PerformClick();
                // With ShowTime on, each line starts with four digits and a colon, as the patterns
                // below expect.
                Get<ToolStripMenuItem>(log, "ShowTime").PerformClick();
                Get<TextBox>(log, "FileName").Text = file;
                Get<CheckBox>(log, "LogToFile").Checked = true;
                cs.Log("kept");
                // FileShare.ReadWrite lets the file be read while logging to it is still on.
                using (StreamReader reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    Assert.Matches(@"^\d{4}: kept\s*$", reader.ReadToEnd());
                Get<CheckBox>(log, "LogToFile").Checked = false;
                Assert.Matches(@"^\d{4}: kept$", Assert.Single(lines.Items.Cast<string>()));
            });
            Assert.Matches(@"^\d{4}: kept\s*$", File.ReadAllText(file));
            File.Delete(file);
            // The three log options are stored in the registry as strings.
            Assert.Equal(new[] { "True", "False", file }, new[] { "Logging/ShowTime", "Logging/ToFile", "Logging/FileName" }.Select(k => Key.GetValue(k)));
            // CommandStation outlives the window: a line logged off the UI thread after Exit is not passed to it.
            Ui(() => Get<Button>(Main, "Exit_Button").PerformClick());
            Assert.True(SpinWait.SpinUntil(() => log.IsDisposed, 10000));
            // Logging from the test thread after the window is disposed must not throw.
            cs.Log("after exit");
        }

        [Fact]
        public void ScriptPromptChangesOnTheUiThreadAndIsReleasedWhenClosed()
        {
            Start();
            Module_Props window = Ui(() => Open<Module_Props>("moduleLabel"));
            Script_Panel panel = Get<Script_Panel>(window, "script_Panel1");
            // As .NET does under a debugger: a control touched off its own thread throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The flag is static, so finally sets it back for the later tests.
            try
            {
                Ui(delegate
                {
                    Get<TabControl>(window, "tabControl1").SelectedTab = Get<TabPage>(window, "ScriptingPage");
                    // The script shows one prompt, pauses, replaces it with a second prompt, logs
                    // "shown", pauses again and closes the prompt.
                    Get<TextBox>(panel, "Script").Text = "PROMPT(Information::First) one\r\nPAUSE 300\r\nPROMPT(Warning::Second) two\r\nLOG shown\r\nPAUSE 300\r\nPROMPT(Close)";
                    Get<Button>(panel, "RunButton").PerformClick();
                });
                // Once "shown" is logged, the second prompt is up.
                Until(() => Logged("[DRS] L:shown"), "the second prompt");
                // Exactly one MessageForm is open, so the second prompt has replaced the first.
                Form prompt = Ui(() => Application.OpenForms.OfType<MessageForm>().Single());
                Assert.Equal(new[] { "Second", "two" }, Ui(() => new[] { prompt.Text, Get<Label>(prompt, "MessageLabel").Text }));
                // The closing PROMPT after the last pause disposes it.
                Until(() => prompt.IsDisposed, "the closed prompt's release");
                Assert.Empty(Lines("[DRS] L:ERROR"));
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void ExitsAreAddedRemovedRotatedAndEdited()
        {
            Start();
            Ui(delegate
            {
                Turntable_Props window = EditTurntable(TurntablePictureBox.ControllerType.Basic_5052);
                List<TurntablePictureBox.ExitEntry> exits = cs.tt.ExitEntries;
                // The exits at index 3 and 4 are kept by reference, so their changes can be
                // followed while the list shifts around them.
                TurntablePictureBox.ExitEntry at15 = exits[3], at30 = exits[4];
                window.TurntablePanel.SelectedIndex = 3;
                // Add with exit 3 selected inserts a new exit at index 4 with angle 22.5 and
                // position 5, and at30's position moves to 6.
                Click(window, "AddButton");
                Assert.Equal(17, exits.Count);
                Assert.Equal(new object[] { 22.5f, 5, 6 }, new object[] { exits[4].Angle, exits[4].Position, at30.Position });
                // After Remove the count is 16 again and at30's position is back at 5.
                Click(window, "RemoveButton");
                Assert.Equal(16, exits.Count);
                Assert.Equal(5, at30.Position);
                window.TurntablePanel.SelectedIndex = 3;
                // Up and then Down move at15's angle to 22.5 and back to 15.
                Click(window, "UpButton");
                Assert.Equal(22.5f, at15.Angle);
                Click(window, "DownButton");
                Assert.Equal(15f, at15.Angle);
                ExitEntry_Panel row = (ExitEntry_Panel)Get<TableLayoutPanel>(window.TurntablePanel, "ExitEntriesTableLayout").Controls[3];
                // Polarity index 1 on row 3 sets at15 to Reversed.
                Get<ComboBox>(row, "Polarity").SelectedIndex = 1;
                Assert.Equal(TurntablePictureBox.Polarity.Reversed, at15.Polarity);
                // A one-digit value typed again into the same field: each edit is stored.
                NumericUpDown position = Get<NumericUpDown>(row, "Position");
                // Moving focus to the Polarity combo commits each typed digit; the second,
                // different digit must be stored as well.
                foreach (string digit in new[] { "7", "8" })
                {
                    position.Select();
                    position.Controls.OfType<TextBox>().Single().Text = digit;
                    Get<ComboBox>(row, "Polarity").Select();
                    Assert.Equal(int.Parse(digit), at15.Position);
                }
                // The edits leave the window dirty before Cancel.
                Assert.True(window.IsDirty);
                // A Cancel that restores a removed exit: each row holds the exit that the model holds.
                window.TurntablePanel.SelectedIndex = 0;
                // Removing exit 0 and then cancelling brings the count back to 16, and the rows
                // list the same exit objects as cs.tt.ExitEntries, in order.
                Click(window, "RemoveButton");
                Click(window, "Cancel_Button");
                Assert.Equal(16, cs.tt.ExitEntries.Count);
                Assert.Equal(cs.tt.ExitEntries, Get<TableLayoutPanel>(window.TurntablePanel, "ExitEntriesTableLayout").Controls.Cast<ExitEntry_Panel>().Select(panel => panel.ExitEntry));
            });
        }

        [Fact]
        public void TurntableSettingsAreAppliedAndCancelled()
        {
            Start();
            Turntable_Props window = null;
            Ui(delegate
            {
                // The first Cancel, with no Apply before it, restores the setup loaded at start.
                window = EditTurntable(TurntablePictureBox.ControllerType.Profi_5000);
                window.TurntablePanel.TabPages.SelectedIndex = 0;
                NumericUpDown baseAddress = Get<NumericUpDown>(Get<TurnTableGeneral>(window.TurntablePanel, "GeneralExpander"), "BaseAddress");
                baseAddress.Select();
                // The typed 305 reaches cs.tt.TurnoutBaseAddres when focus moves to the Cancel
                // button, before it is clicked; Cancel then puts 200 back.
                baseAddress.Controls.OfType<TextBox>().Single().Text = "305";
                Get<Button>(window, "Cancel_Button").Select();
                Assert.Equal(305, cs.tt.TurnoutBaseAddres);
                Click(window, "Cancel_Button");
                Assert.Equal(200, cs.tt.TurnoutBaseAddres);
            });
            Ui(delegate
            {
                window = EditTurntable(TurntablePictureBox.ControllerType.Profi_5052);
                window.TurntablePanel.SelectedIndex = 0;
                Click(window, "RemoveButton");
                // A value typed into one field, then another field edited: the model change's refresh keeps it.
                TurnTableBridgeFeedback feedback = Get<TurnTableBridgeFeedback>(window.TurntablePanel, "FeedbackExpander");
                // Leaving the Controller combo, which does not cause validation, writes nothing.
                Get<ComboBox>(Get<TurnTableGeneral>(window.TurntablePanel, "GeneralExpander"), "ControllerType").Select();
                Get<NumericUpDown>(feedback, "IsTurningFeedback").Select();
                // 1060 is typed into IsTurningFeedback, and then focus moves to TurningStopped and
                // its index changes.
                Get<NumericUpDown>(feedback, "IsTurningFeedback").Text = "1060";
                Get<ComboBox>(feedback, "TurningStopped").Select();
                Get<ComboBox>(feedback, "TurningStopped").SelectedIndex = 1;
                // A one-digit value typed again after the controller change: each edit is stored.
                NumericUpDown latch = Get<NumericUpDown>(Get<TurnTableProfiControllerBase>(window.TurntablePanel, "ProfiMotorBaseExpander"), "SolenoidFunction");
                foreach (string digit in new[] { "7", "5" })
                {
                    latch.Select();
                    latch.Controls.OfType<TextBox>().Single().Text = digit;
                    Get<ComboBox>(feedback, "TurningStopped").Select();
                    // Each digit reaches cs.tt.BridgeMotorFunction, the last one being 5.
                    Assert.Equal(int.Parse(digit), cs.tt.BridgeMotorFunction);
                }
                // A half-turn time past the smallest step's 144 s, then a step past the shortest time's, is
                // held at its box's end, and each pair stays in step.
                TurnTableBridgeUI bridge = Get<TurnTableBridgeUI>(window.TurntablePanel, "BridgeUIExpander");
                foreach (string box in new[] { "Rotate180in", "Step" })
                {
                    Get<NumericUpDown>(bridge, box).Select();
                    // 150 is typed into each box in turn and committed by moving focus; the
                    // asserts below check where each pair ends up.
                    Get<NumericUpDown>(bridge, box).Controls.OfType<TextBox>().Single().Text = "150";
                    Get<ComboBox>(feedback, "TurningStopped").Select();
                }
                Assert.Equal(new[] { 150f, 0.0625f, 0.0625f }, new[] { cs.tt.RotationStep, cs.tt.RotationStepSlow, cs.tt.RotationStepLow });
                Assert.Equal(0.06m, Get<NumericUpDown>(bridge, "Rotate180in").Value);
            });
            Ui(delegate
            {
                Click(window, "Apply_Button");
                // Apply echoes one TT BA line with BF 5, the last digit typed into
                // SolenoidFunction, and one TT MW line.
                Assert.Contains(" BF 5 ", Assert.Single(Lines("[DEM] DR.C:TT BA ")));
                Assert.Contains(" TF -1059 ", Assert.Single(Lines("[DEM] DR.C:TT MW ")));
                // After the exit at index 0 was removed, the saved config still has an exit at
                // angle 0 and none at 345.
                Assert.Contains("<Angle>0</Angle>", (string)Key.GetValue("Config/ConfigXML"));
                Assert.DoesNotContain("<Angle>345</Angle>", (string)Key.GetValue("Config/ConfigXML"));
                Click(window, "RemoveButton");
                // Cancel after Apply returns to the 15 exits that were applied, not to the 16 from
                // before Apply, and hides the window.
                Assert.Equal(14, cs.tt.ExitEntries.Count);
                Click(window, "Cancel_Button");
                Assert.Equal(15, cs.tt.ExitEntries.Count);
                Assert.False(window.Visible);
            });
            // The applied setup was sent: the exit count of 15 and an entry line for exit 0.
            Assert.True(Logged("[DEM] DR.C:TT EC 15"));
            Assert.True(Logged("[DEM] DR.C:TT EE 0 AN 0 PN 1 PO 0 FL 8 FR 0 SL -1 SR -1 AC 1"));
        }

        [Fact]
        public void StartPutsAnOffScreenWindowBackAndFallsBackToEnglish()
        {
            // fr-FR is stored as the language, yet the UI culture at start is en.
            Key.SetValue("Language", "fr-FR");
            // A location off every screen is moved to x 0 and to the bottom, at screen height
            // minus window height.
            Key.SetValue("Main/Location", "-40,5000");
            Start();
            Ui(delegate
            {
                Assert.Equal("en", CultureInfo.CurrentUICulture.Name);
                Assert.Equal(new Point(0, Screen.GetBounds(Main).Height - Main.Height), Main.Location);
            });
        }

        [Fact]
        public void HiddenLogWindowStaysHiddenAtTheNextStart()
        {
            Start();
            Ui(() => Get<CheckBox>(Open<Module_Props>("moduleLabel"), "logWindow").Checked = false);
            Assert.Equal("False", Key.GetValue("LoggingVisible"));
            // Stop and then Start on the same instance keep Key, so the second run reads
            // LoggingVisible as False.
            Stop();
            Start();
            Assert.False(Ui(() => ((Module_Props)Get<HoverLabel>(Main, "moduleLabel").ClickForm).log.Visible));
        }

        [Fact]
        public void ImportOfABrokenFileChangesNothing()
        {
            Start();
            string file = Path.GetTempFileName();
            // The XML is cut off after two opening tags, so it cannot be read.
            File.WriteAllText(file, "<CommandStation><lnet>");
            Ui(() => cs.lnet.Purge_Time = 120);
            // BeginInvoke is used instead of Ui because ImportSettings stays inside its modal
            // message box, which Ui's 20 s wait would report as a blocked UI thread. The result is
            // collected with EndInvoke after the box is closed.
            IAsyncResult import = Main.BeginInvoke(new Func<bool>(() => Main.ImportSettings(false, file)));
            // The failure is told in a message box, which the user closes.
            Form message = null;
            // The modal box's message loop still runs invokes, so Until can look for the first
            // modal form on the UI thread.
            Until(() => (message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal)) != null, "the error message");
            Ui(() => message.Close());
            // The failed import returns false, leaves Importing off, keeps Purge_Time at 120 and
            // sends no C: command.
            Assert.False((bool)Main.EndInvoke(import));
            File.Delete(file);
            Assert.False(CommandStation.Importing);
            Assert.Equal(120, cs.lnet.Purge_Time);
            Assert.Empty(Lines("[DEM] DR.C:"));
        }

        [Fact]
        public void OpeningTheTurntableWindowKeepsTheControllerType()
        {
            Start();
            // The type that was loaded at start, compared after the window is opened.
            TurntablePictureBox.ControllerType type = cs.tt.ControllerType;
            Ui(() => Open<Turntable_Props>("controlLabel"));
            Assert.Equal(type, cs.tt.ControllerType);
        }

        [Fact]
        public void CollapsingWithEditsAppliesThemAndNon5052TypesAreOnlySaved()
        {
            Start();
            Ui(delegate
            {
                Turntable_Props window = EditTurntable(TurntablePictureBox.ControllerType.Profi_5000);
                window.TurntablePanel.SelectedIndex = 0;
                Click(window, "RemoveButton");
                // Collapsing the edit panel with an exit removed applies the edit, so the window
                // is no longer dirty.
                window.TurntablePanel.ExpandButton.Checked = false;
                Assert.False(window.IsDirty);
            });
            // The config in the registry is saved without the 345 exit, but with Profi_5000 no TT
            // or S88 command is sent.
            Assert.DoesNotContain("<Angle>345</Angle>", (string)Key.GetValue("Config/ConfigXML"));
            Assert.Empty(Lines("[DEM] DR.C:TT"));
            Assert.Empty(Lines("[DEM] DR.C:S88"));
        }

        [Fact]
        public void ExitsOnAPlusControllerKeepTheirFeedbackBlocks()
        {
            Start();
            Ui(delegate
            {
                Turntable_Props window = EditTurntable(TurntablePictureBox.ControllerType.BasicPlus_5052);
                List<TurntablePictureBox.ExitEntry> exits = cs.tt.ExitEntries;
                // The exit at 67.5 has left 16 / right 8, so the next one starts the next block of 16.
                window.TurntablePanel.SelectedIndex = 7;
                Click(window, "AddButton");
                Assert.Equal(new[] { 25, 17, 26, 18 }, new[] { exits[8].FeedbackLeft, exits[8].FeedbackRight, exits[9].FeedbackLeft, exits[9].FeedbackRight });
                Click(window, "RemoveButton");
                Assert.Equal(new[] { 25, 17 }, new[] { exits[8].FeedbackLeft, exits[8].FeedbackRight });
                // Switching an exit off clears its numbers.
                ExitEntry_Panel row = (ExitEntry_Panel)Get<TableLayoutPanel>(window.TurntablePanel, "ExitEntriesTableLayout").Controls[8];
                // The Active box is clicked through its protected OnClick.
                Raise(Get<CheckBox>(row, "Active"), "OnClick", EventArgs.Empty);
                Assert.Equal(new object[] { false, 0, 0 }, new object[] { exits[8].Active, exits[8].FeedbackLeft, exits[8].FeedbackRight });
            });
        }

        [Fact]
        public void FirmwareUpdateShowsTheProgrammersOutputOnTheWindowsThread()
        {
            Start();
            USB_Props usb = Ui(() => Open<USB_Props>("USB_Label"));
            TextBox status = Get<TextBox>(usb, "programUpdateStatus");
            bool offThread = false;
            // The handler is added on the UI thread and records whether any change to the box ran
            // where InvokeRequired was true.
            Ui(() => status.TextChanged += delegate { offThread |= status.InvokeRequired; });
            // The programmer is looked for beside the test host, so a shell plays it, read as UpdateFirmware reads it.
            using (Process programmer = new Process())
            {
                programmer.StartInfo = new ProcessStartInfo("sh", "-c \"echo 'avrdude.exe: writing'\"") { UseShellExecute = false, RedirectStandardOutput = true };
                // The window's private output handler is bound by name, so the shell's output
                // reaches the same code that a programmer's output does.
                programmer.OutputDataReceived += (DataReceivedEventHandler)Delegate.CreateDelegate(typeof(DataReceivedEventHandler), usb, "Process_OutputDataReceived");
                programmer.Start();
                programmer.BeginOutputReadLine();
                // The box must hold only the text after the prefix, followed by CRLF.
                Until(() => status.Text == "writing\r\n", "the programmer's line");
            }
            Assert.False(offThread, "The status box was changed off the window's thread.");
        }

        [Fact]
        public void SettingsFieldsFollowTheirChoices()
        {
            Start();
            Ui(delegate
            {
                Ext88N_Props s88 = Open<Ext88N_Props>("ext88Label");
                Get<NumericUpDown>(s88, "S88ContactCount").Value = 40;
                // 40 contacts make two 16-contact modules and one 8-contact module: 2 × 16 + 8 =
                // 40.
                Assert.Equal(new[] { 2m, 1m }, new[] { Get<NumericUpDown>(s88, "SixteenModuleCount").Value, Get<NumericUpDown>(s88, "EightModuleCount").Value });
                LNET_Props loconet = Open<LNET_Props>("LNET_T_Label");
                Get<ComboBox>(loconet, "railcomReport").SelectedIndex = 1;
                // Choosing railcomReport index 1 disables senseReport.
                Assert.False(Get<ComboBox>(loconet, "senseReport").Enabled);
                Module_Props module = Open<Module_Props>("moduleLabel");
                CheckBox qos = Get<CheckBox>(module, "ReportQoS");
                // The QoS box is switched to the opposite state and back again, and DeltaQoS's
                // Enabled follows it both times.
                foreach (bool on in new[] { !qos.Checked, qos.Checked })
                {
                    qos.Checked = on;
                    Assert.Equal(on, Get<NumericUpDown>(module, "DeltaQoS").Enabled);
                }
            });
        }
    }
}
