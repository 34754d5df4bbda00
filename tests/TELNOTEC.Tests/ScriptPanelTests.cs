using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using TELNOTEC;
using Xunit;

namespace TELNOTEC.Tests
{
    public class ScriptPanelTests
    {
        [Fact]
        public void RunExecutesTheBoxAndShowsItsEnd()
        {
            List<string> log = new List<string>();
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
                    panel.Controls.Find("Script", true)[0].Text =
                        "VAR(3) count\r\n$count = $count + 1\r\nIF($count > 3) LOG count is $count\r\nIF($count > 9) LOG never";
                    ((Button)panel.Controls.Find("RunButton", true)[0]).PerformClick();

                    Label status = (Label)panel.Controls.Find("StatusLabel", true)[0];
                    Stopwatch watch = Stopwatch.StartNew();
                    while (!status.Text.StartsWith("Stopped") && watch.ElapsedMilliseconds < 10000)
                        Application.DoEvents();

                    Assert.StartsWith("Stopped, line 4", status.Text);
                    lock (log)
                    {
                        Assert.Contains("[DRS] L:count is 4", log);
                        Assert.DoesNotContain("[DRS] L:never", log);
                        Assert.Contains("[DRS] L:Script terminated", log);
                    }
                }
            }
            finally
            {
                CommandStation.Instance.Logging -= collect;
            }
        }
    }
}
