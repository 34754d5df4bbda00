/*
 * Runs script text through a Script_Panel on a real form. Controls are found by name, Run is
 * pressed, and the status label is polled until it starts with "Stopped", while CommandStation log
 * lines are collected. Two tests need no unit. Two others connect the shared
 * CommandStation.Instance over the network to loopback: one connects to a UnitStandIn that records
 * the lines it receives, and one to a bare listener that never answers, to check Stop. Every test
 * goes through the same static station and port.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DR5052StandIn;
using TELNOTEC;
using Xunit;

namespace TELNOTEC.Tests
{
    /// <summary>
    /// Runs scripts from the panel's box with its Run button. The unit stand-in listens on NetworkPort,
    /// so these tests share the CommandStation collection.
    /// </summary>
    [Collection("CommandStation")]
    public class ScriptPanelTests
    {
        /// <summary>
        /// The Logging handler writes to this list and the tests read it, always under a lock on
        /// the list itself.
        /// </summary>
        private readonly List<string> log = new List<string>();

        /// <summary>
        /// Types script into a panel on a shown form, presses Run (and Stop after stopAfter ms, unless
        /// negative) and returns the status line once the script has stopped; the log lines are collected
        /// meanwhile.
        /// </summary>
        private string RunInPanel(string script, int stopAfter = -1)
        {
            // The handler is attached before the run and detached in finally, so later runs do not
            // keep appending to this list.
            CommandStation.LogHandler collect = delegate (string text) { lock (log) log.Add(text); };
            CommandStation.Instance.Logging += collect;
            try
            {
                using (Form form = new Form())
                {
                    Script_Panel panel = new Script_Panel();
                    panel.Dock = DockStyle.Fill;
                    form.Controls.Add(panel);
                    form.Show();
                    // Find searches all nested children; indexing [0] throws if the named control
                    // is missing.
                    panel.Controls.Find("Script", true)[0].Text = script;
                    ((Button)panel.Controls.Find("RunButton", true)[0]).PerformClick();

                    Label status = (Label)panel.Controls.Find("StatusLabel", true)[0];
                    Stopwatch watch = Stopwatch.StartNew();
                    // DoEvents keeps the panel's updates flowing while polling. After 10 seconds
                    // the loop gives up and returns whatever status is shown.
                    while (!status.Text.StartsWith("Stopped") && watch.ElapsedMilliseconds < 10000)
                    {
                        Application.DoEvents();
                        if (stopAfter >= 0 && watch.ElapsedMilliseconds > stopAfter)
                        {
                            ((Button)panel.Controls.Find("StopButton", true)[0]).PerformClick();
                            // Resetting stopAfter means Stop is pressed only once.
                            stopAfter = -1;
                        }
                    }
                    return status.Text;
                }
            }
            finally
            {
                CommandStation.Instance.Logging -= collect;
            }
        }

        [Fact]
        public void RunExecutesTheBoxAndShowsItsEnd()
        {
            string status = RunInPanel(
                "VAR(3) count\r\n$count = $count + 1\r\nIF($count > 3) LOG count is $count\r\nIF($count > 9) LOG never");

            Assert.StartsWith("Stopped, line 4", status);
            lock (log)
            {
                Assert.Contains("[DRS] L:count is 4", log);
                Assert.DoesNotContain("[DRS] L:never", log);
                Assert.Contains("[DRS] L:Script terminated", log);
            }
        }

        [Fact]
        public void AnOnHandlerReturnsToTheLineAfterTheInterruptedOne()
        {
            // The expected order puts "caught" between a and b, so RETURN resumes at LOG b. EXIT
            // keeps the main flow from falling into the handler lines.
            RunInPanel("VAR(0) x\r\n$x = 1 / 0\r\nLOG a\r\nLOG b\r\nEXIT\r\nON DivideByZeroException\r\nLOG caught\r\nRETURN");

            lock (log)
                Assert.Equal(new[] { "[DRS] L:a", "[DRS] L:caught", "[DRS] L:b", "[DRS] L:Script terminated" }, log);
        }

        [Fact]
        public void RunAsksAndSwitchesTheUnitAndLogsAnUnknownKeyword()
        {
            UnitStandIn unit = new UnitStandIn(CommandStation.NetworkPort, "2.3.4", "55667788");
            StringWriter received = new StringWriter() { NewLine = "\n" };
            unit.Log = TextWriter.Synchronized(received);
            unit.Start();
            CommandStation cs = CommandStation.Instance;
            cs.ConnectVia = CommandStation.ConnectionVia.Network;
            cs.IPAddress = "127.0.0.1";
            try
            {
                Assert.True(cs.OpenCOMPort(false));
                string status = RunInPanel(
                    "VAR($VERSION) v\r\nIF($v = 2.3.4) LOG version $v\r\nPOWER ON\r\nFROBNICATE 3\r\nLOG power $POWER");

                Assert.StartsWith("Stopped, line 5", status);
                Assert.Equal("DR.Q:V\nDR.P:ON\nDR.Q:P\n", received.ToString());
                lock (log)
                {
                    Assert.Contains("[DRS] L:version 2.3.4", log);
                    Assert.Contains("[DRS] L:ERROR: Unknown script keyword, label or variable: FROBNICATE at line: 3", log);
                    Assert.Contains("[DRS] L:power ON", log);
                }
            }
            finally
            {
                cs.CloseCOMPort(false);
                unit.Stop();
            }
        }

        [Fact]
        public void StopWhileTheUnitOwesTheEchoEndsWithoutAnError()
        {
            // A unit that takes the line but never echoes it.
            TcpListener mute = new TcpListener(IPAddress.Loopback, CommandStation.NetworkPort);
            mute.Start();
            CommandStation cs = CommandStation.Instance;
            cs.ConnectVia = CommandStation.ConnectionVia.Network;
            cs.IPAddress = "127.0.0.1";
            try
            {
                Assert.True(cs.OpenCOMPort(false));
                // The connection is accepted after OpenCOMPort and held open for the whole run.
                // The log must then hold only the termination line: no error, and LOG after never
                // runs.
                using (TcpClient unit = mute.AcceptTcpClient())
                {
                    Assert.StartsWith("Stopped, line 1", RunInPanel("POWER ON\r\nLOG after", 500));
                    lock (log)
                        Assert.Equal(new[] { "[DRS] L:Script terminated" }, log);
                }
            }
            finally
            {
                cs.CloseCOMPort(false);
                mute.Stop();
            }
        }
    }
}
