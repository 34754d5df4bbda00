/*
 * Shows log messages raised by the CommandStation singleton in a list box and can copy them to a
 * text file, keeping file name, to-file and show-time settings under Program.DR5000Key. The
 * constructor subscribes to CommandStation.Logging and Dispose unsubscribes. Instance_Logging
 * moves each message onto the UI thread, where DoLog adds it to the list. Checking LogToFile opens
 * the file, and unchecking it or closing the form closes it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace TELNOTEC
{
    public partial class Logging_Props : PropertyForm
    {
        /// <summary>
        /// Milliseconds since midnight when the previous timed message arrived, used as the base
        /// for the next time prefix.
        /// </summary>
        double lasttime = DateTime.Now.TimeOfDay.TotalMilliseconds;
        /// <summary>
        /// Open only while LogToFile is checked and the file could be created, otherwise null.
        /// </summary>
        TextWriter file = null;
        public Logging_Props()
        {
            InitializeComponent();
            CommandStation.Instance.Logging += new CommandStation.LogHandler(Instance_Logging);

            Clear.Click += new System.EventHandler(this.Clear_Click);
            try
            {
                this.MainGroup.Text = "DR5052-" + this.MainGroup.Text;
                this.Text = this.MainGroup.Text;
            }
            catch (Exception)
            {
            }
            Utils.RestorePosition("Logging/Location", this);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // FileName must be set before LogToFile, because setting Checked to true fires
            // LogToFile_CheckedChanged, which opens whatever FileName.Text holds.
            this.FileName.Text = Program.DR5000Key.GetValue("Logging/FileName", this.SaveFileDialog.FileName) as String;
            // Stored values come from bool.ToString() in the handlers below, so they read back as
            // "True" or "False".
            this.LogToFile.Checked = bool.Parse(Program.DR5000Key.GetValue("Logging/ToFile", "False") as String);
            this.ShowTime.Checked = bool.Parse(Program.DR5000Key.GetValue("Logging/ShowTime", "False") as String);
        }
        protected override void OnClosed(EventArgs e)
        {
            if (file != null)
            {
                file.Close();
                file = null;
            }
            base.OnClosed(e);
        }
        void Clear_Click(object sender, EventArgs e)
        {
            this.logListBox.Items.Clear();
        }
        delegate void DoLogDelegate(string log);
        void Instance_Logging(string log)
        {
            // When Logging is raised off the UI thread, Invoke blocks the caller until DoLog has
            // run on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new DoLogDelegate(DoLog), new object[] { log });
            }
            else
            {
                DoLog(log);
            }
        }
        private void DoLog(string log)
        {
            // While frozen, messages are dropped rather than queued, and they are not written to
            // the file either.
            if (!Freeze.Checked)
            {
                while (logListBox.Items != null && logListBox.Items.Count > 100) logListBox.Items.RemoveAt(0);
                if (ShowTime.Checked)
                {
                    double thistime = DateTime.Now.TimeOfDay.TotalMilliseconds;
                    // For example, a 37.6 ms gap formats as "0038", and a 12345 ms gap formats as
                    // "12345" and is cut to its last four digits, "2345".
                    string prefix = (thistime-lasttime).ToString("0000");
                    lasttime = thistime;
                    log = prefix.Substring(prefix.Length - 4) + ": " + log;
                }
                // Each line of a message becomes its own item, and a trailing newline adds an
                // empty item.
                string[] lines = log.Split('\n');
                foreach (string line in lines)
                {
                    logListBox.Items.Add(line);
                    if (file != null) file.WriteLine(line);
                }

                // Selecting the newest item scrolls the list to it.
                logListBox.SelectedIndex = logListBox.Items.Count - 1;
            }
        }

        private void FileBrowse_Click(object sender, EventArgs e)
        {
            if (this.SaveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    this.FileName.Text = this.SaveFileDialog.FileName;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        private void LogToFile_CheckedChanged(object sender, EventArgs e)
        {
            if (LogToFile.Checked)
            {
                try
                {
                    // FileMode.Create empties an existing file, and AutoFlush writes each line as
                    // soon as it is logged.
                    file = new StreamWriter(new FileStream(FileName.Text, FileMode.Create)) { AutoFlush = true };
                    FileName.Enabled = false;
                    FileBrowse.Enabled = false;
                }
                catch (Exception ex)
                {
                    file = null;
                    FileName.Enabled = true;
                    FileBrowse.Enabled = true;
                    MessageBox.Show(ex.ToString());
                }
            }
            else
            {
                if (file != null)
                {
                    file.Close();
                    file = null;
                    FileName.Enabled = true;
                    FileBrowse.Enabled = true;
                }
            }
            Program.DR5000Key.SetValue("Logging/ToFile", this.LogToFile.Checked.ToString());
        }

        private void FileName_TextChanged(object sender, EventArgs e)
        {
            // Saved on every keystroke, so the last text typed is restored on the next load.
            Program.DR5000Key.SetValue("Logging/FileName", this.FileName.Text);
        }

        private void ShowTime_CheckedChanged(object sender, EventArgs e)
        {
            Program.DR5000Key.SetValue("Logging/ShowTime", this.ShowTime.Checked.ToString());
        }
    }
}
