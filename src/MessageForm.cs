/*
 * Shows one reusable message window with a text line, an optional prompt line, a caption and an
 * icon. Each Show overload first updates the controls through Set on the thread that owns
 * TELNOTEC, then passes the same instance to ShowForm. The instance lives until the form closes,
 * so any value an overload does not overwrite carries over from the previous call. UnShow closes
 * the window, and OnClosed clears the shared reference so the next Show builds a new form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace TELNOTEC
{
    public class MessageForm : Form
    {
        /// <summary>
        /// The shared form; null means none has been created yet or the last one was closed.
        /// </summary>
        private static MessageForm _Instance = null;
        private static MessageForm Instance
        {
            get
            {
                // Every Show overload first reads Instance inside the delegate run by Set, so a
                // new form is built on TELNOTEC's thread even when the caller is a background
                // thread.
                if (_Instance == null)
                {
                    _Instance = new MessageForm();
                }
                return _Instance;
            }
            set
            {
                // Assigning null closes a live form; Close raises OnClosed, which clears _Instance
                // before the assignment below also does.
                if (value == null && _Instance != null)
                {
                    // Close runs on the thread that owns TELNOTEC, waiting for it to finish; a form
                    // created there must not be closed from a background thread.
                    if (CommandStation.Instance.TELNOTEC.InvokeRequired)
                        CommandStation.Instance.TELNOTEC.Invoke((MethodInvoker)delegate { _Instance.Close(); }); // avoid the strange (form not visibile) exception when shift-closing DR5052 form, when this is the visible form.
                    else
                        _Instance.Close();
                }
                _Instance = value;
            }
        }

        private MessageForm()
        {
            InitializeComponent();

            // Default icon and caption, kept until an overload that takes an icon or a caption
            // replaces them.
            this.IconBox.Image = SystemIcons.Information.ToBitmap();
            this.Text = "DR5052";
        }

        protected override void OnClosed(EventArgs e)
        {
            // Dropping the reference lets the getter create a fresh form after any close, whether
            // from UnShow or from the user.
            _Instance = null;
            this.Visible = false; // necessary due to odd MOQTT_MessageShow bug where sometimes the form remains visible at MOQTT repeated start-stop
            base.OnClosed(e);
        }

        private static void ShowForm(MessageForm form)
        {
            // A form already on screen is not shown again; Set has already updated its controls,
            // so the new text appears in place.
            if (form.Visible) return;
            // From a background thread the dialog is posted to TELNOTEC's thread as a modal dialog
            // that is not topmost and has a close box. Called directly on that thread, it opens
            // modeless and topmost with no control box.
            if (CommandStation.Instance.TELNOTEC.InvokeRequired)
                CommandStation.Instance.TELNOTEC.BeginInvoke((MethodInvoker)delegate
                {
                    // Checked again because this delegate runs later, and another queued call may
                    // have shown the form by then.
                    if (form.Visible) return;
                    form.TopMost = false;
                    form.ControlBox = true;
                    form.ShowDialog();
                    // A closed modal dialog is only hidden, so it is released here.
                    form.Dispose();
                });
            else
                form.Show();
        }

        public static void UnShow()
        {
            Instance = null;
        }

        /// <summary>
        /// The form's fields change on TELNOTEC's thread, which owns the form once it is shown.
        /// </summary>
        private static void Set(MethodInvoker set)
        {
            if (CommandStation.Instance.TELNOTEC.InvokeRequired)
                CommandStation.Instance.TELNOTEC.Invoke(set);
            else
                set();
        }

        public static void Show(string text)
        {
            // Only the message changes here; the prompt, icon and caption stay as the last call
            // left them.
            Set(delegate { Instance.MessageLabel.Text = text; });
            ShowForm(Instance);
        }

        public static void Show(string text, MessageBoxIcon icon)
        {
            Set(delegate
            {
                Instance.MessageLabel.Text = text;
                Instance.IconBox.Image = GetIcon(icon);
            });
            ShowForm(Instance);
        }

        public static void Show(string text, string prompt)
        {
            Set(delegate
            {
                Instance.MessageLabel.Text = text;
                Instance.PromptLabel.Text = prompt;
            });
            ShowForm(Instance);
        }

        public static void Show(string text, string prompt, MessageBoxIcon icon)
        {
            Set(delegate
            {
                Instance.MessageLabel.Text = text;
                Instance.PromptLabel.Text = prompt;
                Instance.IconBox.Image = GetIcon(icon);
            });
            ShowForm(Instance);
        }

        public static void Show(string text, string prompt, string caption)
        {
            Set(delegate
            {
                Instance.MessageLabel.Text = text;
                Instance.PromptLabel.Text = prompt;
                Instance.Text = caption;
            });
            ShowForm(Instance);
        }

        public static void Show(string text, string prompt, string caption, MessageBoxIcon icon)
        {
            Set(delegate
            {
                Instance.MessageLabel.Text = text;
                Instance.PromptLabel.Text = prompt;
                Instance.Text = caption;
                Instance.IconBox.Image = GetIcon(icon);
            });
            ShowForm(Instance);
        }

        /// <summary>
        /// Maps the icon to a bitmap and plays the matching system sound, so each Show that takes
        /// an icon also plays a sound. Aliased enum values reach the same case:
        /// MessageBoxIcon.Error shares Hand's value, so it gives the Hand icon and sound. None and
        /// unmatched values return null, which clears the picture and plays nothing.
        /// </summary>
        private static Bitmap GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.None:
                    return null;
                case MessageBoxIcon.Hand:
                    SystemSounds.Hand.Play();
                    return SystemIcons.Hand.ToBitmap();
                case MessageBoxIcon.Question:
                    SystemSounds.Question.Play();
                    return SystemIcons.Question.ToBitmap();
                case MessageBoxIcon.Exclamation:
                    SystemSounds.Exclamation.Play();
                    return SystemIcons.Exclamation.ToBitmap();
                case MessageBoxIcon.Asterisk:
                    SystemSounds.Asterisk.Play();
                    return SystemIcons.Asterisk.ToBitmap();
                default:
                    return null;
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; base.Dispose then
            // frees the controls.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form auto-sizes to its controls, and the prompt panel is anchored to the bottom,
        /// left and right so it follows the form's width.
        /// </summary>
        private void InitializeComponent()
        {
            this.IconBox = new System.Windows.Forms.PictureBox();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.PromptPanel = new System.Windows.Forms.Panel();
            this.PromptLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.IconBox)).BeginInit();
            this.PromptPanel.SuspendLayout();
            this.SuspendLayout();
            // IconBox
            this.IconBox.Location = new System.Drawing.Point(30, 34);
            this.IconBox.Margin = new System.Windows.Forms.Padding(0);
            this.IconBox.MaximumSize = new System.Drawing.Size(48, 48);
            this.IconBox.MinimumSize = new System.Drawing.Size(32, 32);
            this.IconBox.Name = "IconBox";
            this.IconBox.Size = new System.Drawing.Size(38, 38);
            this.IconBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.IconBox.TabIndex = 0;
            this.IconBox.TabStop = false;
            // MessageLabel
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.ForeColor = System.Drawing.Color.RoyalBlue;
            this.MessageLabel.Location = new System.Drawing.Point(90, 34);
            this.MessageLabel.Margin = new System.Windows.Forms.Padding(0, 0, 12, 90);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(0, 21);
            this.MessageLabel.TabIndex = 1;
            // PromptPanel
            this.PromptPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PromptPanel.AutoSize = true;
            this.PromptPanel.BackColor = System.Drawing.SystemColors.Control;
            this.PromptPanel.Controls.Add(this.PromptLabel);
            this.PromptPanel.Location = new System.Drawing.Point(0, 92);
            this.PromptPanel.Margin = new System.Windows.Forms.Padding(0);
            this.PromptPanel.MinimumSize = new System.Drawing.Size(0, 44);
            this.PromptPanel.Name = "PromptPanel";
            this.PromptPanel.Size = new System.Drawing.Size(314, 44);
            this.PromptPanel.TabIndex = 2;
            // PromptLabel
            this.PromptLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PromptLabel.Font = new System.Drawing.Font("Tahoma", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PromptLabel.Location = new System.Drawing.Point(0, 0);
            this.PromptLabel.Margin = new System.Windows.Forms.Padding(3);
            this.PromptLabel.MinimumSize = new System.Drawing.Size(0, 44);
            this.PromptLabel.Name = "PromptLabel";
            this.PromptLabel.Size = new System.Drawing.Size(314, 44);
            this.PromptLabel.TabIndex = 0;
            this.PromptLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // MessageForm
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(313, 135);
            this.ControlBox = false;
            this.Controls.Add(this.PromptPanel);
            this.Controls.Add(this.IconBox);
            this.Controls.Add(this.MessageLabel);
            this.Font = new System.Drawing.Font("Tahoma", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MessageForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.IconBox)).EndInit();
            this.PromptPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// After construction, the Show overloads change these controls only inside delegates
        /// passed to Set.
        /// </summary>
        private System.Windows.Forms.PictureBox IconBox;
        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.Panel PromptPanel;
        private System.Windows.Forms.Label PromptLabel;
    }
}
