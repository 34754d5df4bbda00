using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TELNOTEC
{
    /// <summary>
    /// The Scripting tab of the module window: a box holding the script, with Run, Pause and Stop
    /// buttons above it and a status line below. Run hands the box's lines to a new ScriptEngine,
    /// or resumes a paused one. The status line shows the engine's state and the line it runs.
    /// </summary>
    public class Script_Panel : UserControl
    {
        private TextBox Script;
        private FlowLayoutPanel ButtonBar;
        private Button RunButton;
        private Button PauseButton;
        private Button StopButton;
        private Label StatusLabel;
        private ScriptEngine engine = null;
        private string state = "Stopped";
        private string lineText = "";

        public Script_Panel()
        {
            Script = new TextBox();
            Script.Name = "Script";
            Script.Multiline = true;
            Script.AcceptsTab = true;
            Script.AcceptsReturn = true;
            Script.WordWrap = false;
            Script.ScrollBars = ScrollBars.Both;
            Script.Font = new Font(FontFamily.GenericMonospace, 9F);
            Script.Dock = DockStyle.Fill;

            RunButton = NewButton("RunButton", "Run", RunButton_Click);
            PauseButton = NewButton("PauseButton", "Pause", PauseButton_Click);
            StopButton = NewButton("StopButton", "Stop", StopButton_Click);
            ButtonBar = new FlowLayoutPanel();
            ButtonBar.Name = "ButtonBar";
            ButtonBar.AutoSize = true;
            ButtonBar.Dock = DockStyle.Top;
            ButtonBar.Controls.AddRange(new Control[] { RunButton, PauseButton, StopButton });

            StatusLabel = new Label();
            StatusLabel.Name = "StatusLabel";
            StatusLabel.AutoEllipsis = true;
            StatusLabel.Dock = DockStyle.Bottom;
            StatusLabel.Height = 20;
            StatusLabel.TextAlign = ContentAlignment.MiddleLeft;

            // Docking runs from the last control added, so the box fills what the bars leave.
            Controls.Add(Script);
            Controls.Add(ButtonBar);
            Controls.Add(StatusLabel);
            ShowState(state, false, false);
        }

        /// <summary>
        /// Becomes true when the panel has loaded. OnLoad also runs in the designer, which is why
        /// the module window's designer code sets it to true.
        /// </summary>
        [DefaultValue(false)]
        public bool Loaded { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Loaded = true;
        }

        private static Button NewButton(string name, string text, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Click += click;
            return button;
        }

        private void RunButton_Click(object sender, EventArgs e)
        {
            // An engine that has ended cannot run again, so each start takes a new one. Run on a
            // paused engine resumes it.
            if (engine == null || !engine.IsRunning)
            {
                if (Script.Lines.Length == 0) return;
                lineText = "";
                engine = new ScriptEngine(Script.Lines);
                engine.Started += delegate { ShowState("Running", true, true); };
                engine.Resumed += delegate { ShowState("Running", true, true); };
                engine.Paused += delegate { ShowState("Paused", false, true); };
                engine.Terminated += delegate { ShowState("Stopped", false, false); };
                engine.ExecuteLine += Engine_ExecuteLine;
            }
            engine.Run();
        }

        private void PauseButton_Click(object sender, EventArgs e)
        {
            if (engine != null) engine.Pause();
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            if (engine != null) engine.Stop();
        }

        /// <summary>
        /// line is 0-based and shown 1-based.
        /// </summary>
        private void Engine_ExecuteLine(int line, string command)
        {
            if (InvokeRequired)
            {
                // Raised on the script thread. BeginInvoke does not wait, so a busy UI thread
                // does not hold up the script.
                if (!IsDisposed) BeginInvoke(new ScriptEngine.ExecuteLineEventHandler(Engine_ExecuteLine), line, command);
                return;
            }
            lineText = "line " + (line + 1) + ": " + command.Trim();
            StatusLabel.Text = state + ", " + lineText;
        }

        /// <summary>
        /// Started, Paused and Resumed may come from either thread, Terminated from the script
        /// thread.
        /// </summary>
        private void ShowState(string newState, bool running, bool alive)
        {
            if (InvokeRequired)
            {
                if (!IsDisposed) BeginInvoke((MethodInvoker)delegate { ShowState(newState, running, alive); });
                return;
            }
            state = newState;
            StatusLabel.Text = lineText.Length > 0 ? state + ", " + lineText : state;
            RunButton.Enabled = !running;
            PauseButton.Enabled = running;
            StopButton.Enabled = alive;
        }

        /// <summary>
        /// A running script is stopped, since its thread would otherwise keep the program alive.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && engine != null) engine.Stop();
            base.Dispose(disposing);
        }
    }
}
