/*
 * Runs the main window of a turntable controller, drawn as a borderless device image whose LED
 * panels and buttons mirror a shared CommandStation singleton. The constructor binds that
 * singleton for serial-number display and subscribes to its turntable status event, which drives
 * the Left, Right and Ready LEDs. OnLoad creates the settings forms behind each clickable label,
 * then either opens the configured COM or network link and sends startup queries, or switches to
 * demo mode. In demo mode, two seeded timers flash the USB receive and transmit LEDs to imitate
 * traffic. Settings round-trip as XML, dragging moves the window, and double-click toggles a
 * screen-fitted scaled layout.
 */
namespace TELNOTEC
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Media;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public class TELNOTEC_Main : Form
    {
        /// <summary>
        /// One-shot timer with a 10 s interval; its tick handler disables it before doing anything.
        /// </summary>
        private Timer ContinueTimer = new Timer();
        private IContainer components = null;
        private HoverLabel TELNOTEC_Label;
        private HoverLabel Lorlatra_Label;
        private HoverButton Exit_Button;
        public OnOffPanel USB_RXLed_Panel;
        public OnOffPanel USB_TXLed_Panel;
        private ToolTip TheToolTip;
        private AutoLabel label1;
        private ClickPanel LeftButton_panel;
        public OnOffPanel LeftPanel;
        /// <summary>
        /// Pending BeginInvoke result shared by the three turntable buttons, so at most one queued
        /// turn command waits at a time.
        /// </summary>
        private IAsyncResult buttonResult;
        private ClickPanel RightButton_Panel;
        public OnOffPanel RightPanel;
        private ClickPanel RotateButton_Panel;
        public OnOffPanel ReadyPanel;
        private AutoLabel sernumLabel;
        private BindingSource commandStationBindingSource;
        private ImageList StatusImageList;
        private ImageList ButtonImageList;
        /// <summary>
        /// Form size captured in OnLoad and the location before maximizing; OnDoubleClick scales
        /// from orgSize and restores both.
        /// </summary>
        private Size orgSize;
        private Point orgLocation;
        /// <summary>
        /// Client-area point where the drag started; captured stays true between MouseDown and
        /// MouseUp.
        /// </summary>
        private Point capturePoint;
        private bool captured;
        private bool maximized;
        private SaveFileDialog SaveFileDialog;
        private OpenFileDialog OpenFileDialog;
        private HoverLabel LNET_T_Label;
        private HoverLabel USB_Label;
        private HoverLabel LNET_2_Label;
        private HoverLabel moduleLabel;
        private HoverLabel controlLabel;
        private HoverLabel ext88Label;
        private HoverLabel OpenManual_Label;
        public HoverLabel globalLabel;
        public OnOffPanel StatusLed_Panel;
        /// <summary>
        /// Fixed seeds make the simulated USB flashing follow the same interval sequence on every
        /// run.
        /// </summary>
        private Random USB_RXRandom = new Random(517);
        private Timer USB_RXTimer = new Timer();
        private Random USB_TXRandom = new Random(231);
        private Timer USB_TXTimer = new Timer();

        public TELNOTEC_Main()
        {
            // Runs first because every control field used below is created there.
            this.InitializeComponent();
            CommandStation.Instance.TELNOTEC = this;
            this.USB_RXTimer.Tick += new EventHandler(this.USB_RXTimer_Tick);
            this.USB_RXTimer.Interval = this.USB_RXRandom.Next(300, 3000);
            this.USB_RXTimer.Enabled = true;
            this.USB_TXTimer.Tick += new EventHandler(this.USB_TXTimer_Tick);
            this.ContinueTimer.Tick += new EventHandler(this.ContinueTimer_Tick);
            this.ContinueTimer.Interval = 10000;
            // Adding the singleton gives the SerialNumber bindings on sernumLabel and the form
            // Text a current item to read from.
            this.commandStationBindingSource.Add(CommandStation.Instance);
            CommandStation.Instance.TurnTableStatusChanged += new CommandStation.TurnTableStatusEventHandler(this.Instance_TurnTableStatusChanged);
            // Uses the same key that OnClosing saves under, so the window reopens where it was
            // closed.
            Utils.RestorePosition("Main/Location", this);
        }

        private void ContinueTimer_Tick(object sender, EventArgs e)
        {
            // Disabled on entry, so each Enabled = true yields exactly one tick.
            this.ContinueTimer.Enabled = false;
            if (CommandStation.Instance.IsDemo)
            {
                // In demo mode, pumps pending window messages 50 times with a 1 ms sleep each,
                // holding the UI thread for at least about 50 ms.
                for (int i = 0; i != 50; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }
            }
        }

        private void TELNOTEC_Main_Activated(object sender, EventArgs e)
        {
            // Only acts once OnLoad has set moduleLabel.ClickForm to a Module_Props and its log
            // window is showing.
            if ((this.moduleLabel.ClickForm is Module_Props) && (this.moduleLabel.ClickForm as Module_Props).log.Visible)
            {
                // Passes this form's handle as the insert-after window with zero position and
                // size, re-stacking the log window relative to the main window.
                User32.SetWindowPos((this.moduleLabel.ClickForm as Module_Props).log.Handle, base.Handle, 0, 0, 0, 0, 0x13);
            }
        }

        /// <summary>
        /// With prompt true, settings are first reloaded through LoadFromTELNOTEC and the user
        /// picks a file; with prompt false, nothing is reloaded and the file is filename or, if
        /// that is null, the dialog's current name. Returns true only after the singleton is
        /// serialized as XML; any exception is shown in a message box and yields false.
        /// </summary>
        public bool ExportSettings(bool prompt = true, string filename = null)
        {
            if (prompt)
            {
                CommandStation.Instance.LoadFromTELNOTEC();
            }
            if (!prompt || (this.SaveFileDialog.ShowDialog(this) == DialogResult.OK))
            {
                try
                {
                    // File.Create overwrites an existing file.
                    using (System.IO.Stream stream = System.IO.File.Create(prompt ? this.SaveFileDialog.FileName : (filename ?? this.SaveFileDialog.FileName)))
                        new XmlSerializer(typeof(CommandStation)).Serialize(stream, CommandStation.Instance);
                    // Keeps the open dialog pointing at the last exported file so a later import
                    // offers it by default.
                    this.OpenFileDialog.FileName = this.SaveFileDialog.FileName;
                    return true;
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.ToString());
                }
            }
            return false;
        }

        /// <summary>
        /// Mirrors ExportSettings: picks the file the same way, deserializes a CommandStation,
        /// installs it as the singleton and pushes it out through SaveToTELNOTEC. A file that is
        /// not a CommandStation leaves tt null, so the next line throws and the error is shown; the
        /// method then returns false.
        /// </summary>
        public bool ImportSettings(bool prompt = true, string filename = null)
        {
            if (!prompt || (this.OpenFileDialog.ShowDialog(this) == DialogResult.OK))
            {
                try
                {
                    // The Importing flag is raised for the whole load and cleared in finally,
                    // whether or not deserialization succeeds.
                    CommandStation.Importing = true;
                    CommandStation tt;
                    using (System.IO.Stream stream = System.IO.File.OpenRead(prompt ? this.OpenFileDialog.FileName : (filename ?? this.OpenFileDialog.FileName)))
                        tt = new XmlSerializer(typeof(CommandStation)).Deserialize(stream) as CommandStation;
                    TurnTable table = tt.tt;
                    CommandStation.Instance = tt;
                    CommandStation.Instance.tt = table;
                    CommandStation.Instance.SaveToTELNOTEC();
                    return true;
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.ToString());
                }
                finally
                {
                    CommandStation.Importing = false;
                }
            }
            return false;
        }

        /// <summary>
        /// Resets all three LEDs to non-blinking and off, then lights only what the new turning
        /// state calls for. Any turning value other than Left, Right or Off leaves all three off.
        /// </summary>
        private void Instance_TurnTableStatusChanged(string sender, TurntablePictureBox.BridgeTurning turning, float rotationAngle, float currentAngle, TurntablePictureBox.BridgeTarget target, TurntablePictureBox.Polarity polarity, TurntablePictureBox.BridgeSpeed speed)
        {
            this.LeftPanel.Blink(0);
            this.LeftPanel.On = false;
            this.RightPanel.Blink(0);
            this.RightPanel.On = false;
            this.ReadyPanel.Blink(0);
            this.ReadyPanel.On = false;
            if (turning == TurntablePictureBox.BridgeTurning.Left)
            {
                // The direction LED blinks every 250 ms while the bridge turns left toward some
                // other target, and stays steady when the target is Left; Ready blinks at 500 ms
                // during any turn.
                this.LeftPanel.Blink((target == TurntablePictureBox.BridgeTarget.Left) ? 0 : 250);
                this.LeftPanel.On = true;
                this.ReadyPanel.Blink(500);
            }
            else if (turning == TurntablePictureBox.BridgeTurning.Right)
            {
                this.RightPanel.Blink((target == TurntablePictureBox.BridgeTarget.Right) ? 0 : 250);
                this.RightPanel.On = true;
                this.ReadyPanel.Blink(500);
            }
            else if (turning == TurntablePictureBox.BridgeTurning.Off)
            {
                // Ready goes steady on only once the bridge has stopped.
                this.ReadyPanel.On = true;
            }
        }

        private void hoverLabel15_Click(object sender, EventArgs e)
        {
            // Hands the web address to the shell, which opens it in the default browser.
            Process.Start("http://www.vendor.example/en/digital-model-railway-accessories/turntable-contollers.html");
        }

        private void hoverLabel16_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example");
        }

        /// <summary>
        /// Disposes the container that owns the image lists, tooltip and binding source, then the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control between BeginInit/SuspendLayout and EndInit/ResumeLayout so that
        /// layout and bindings apply once. Image keys are set by index, so the LED and button
        /// panels depend on that order in StatusImageList and ButtonImageList. TransparencyKey
        /// equals BackColor and the border is removed, so only the device image shows, and the
        /// form's own mouse handlers provide dragging.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(TELNOTEC_Main));
            this.StatusImageList = new ImageList(this.components);
            this.ButtonImageList = new ImageList(this.components);
            this.TheToolTip = new ToolTip(this.components);
            this.SaveFileDialog = new SaveFileDialog();
            this.OpenFileDialog = new OpenFileDialog();
            this.OpenManual_Label = new HoverLabel();
            this.ext88Label = new HoverLabel();
            this.RightButton_Panel = new ClickPanel();
            this.RotateButton_Panel = new ClickPanel();
            this.LeftButton_panel = new ClickPanel();
            this.LeftPanel = new OnOffPanel();
            this.RightPanel = new OnOffPanel();
            this.ReadyPanel = new OnOffPanel();
            this.moduleLabel = new HoverLabel();
            this.StatusLed_Panel = new OnOffPanel();
            this.controlLabel = new HoverLabel();
            this.globalLabel = new HoverLabel();
            this.LNET_2_Label = new HoverLabel();
            this.sernumLabel = new AutoLabel();
            this.commandStationBindingSource = new BindingSource(this.components);
            this.label1 = new AutoLabel();
            this.USB_TXLed_Panel = new OnOffPanel();
            this.USB_RXLed_Panel = new OnOffPanel();
            this.Exit_Button = new HoverButton();
            this.Lorlatra_Label = new HoverLabel();
            this.TELNOTEC_Label = new HoverLabel();
            this.USB_Label = new HoverLabel();
            this.LNET_T_Label = new HoverLabel();
            ((ISupportInitialize)this.commandStationBindingSource).BeginInit();
            base.SuspendLayout();
            this.StatusImageList.ImageStream = (ImageListStreamer) manager.GetObject("StatusImageList.ImageStream");
            this.StatusImageList.TransparentColor = Color.Transparent;
            this.StatusImageList.Images.SetKeyName(0, "DR5052 PowerLED on.png");
            this.StatusImageList.Images.SetKeyName(1, "DR5052 PowerLED off.png");
            this.StatusImageList.Images.SetKeyName(2, "DR5052 LeftLED off.png");
            this.StatusImageList.Images.SetKeyName(3, "DR5052 LeftLED on.png");
            this.StatusImageList.Images.SetKeyName(4, "DR5052 RightLED off.png");
            this.StatusImageList.Images.SetKeyName(5, "DR5052 RightLED on.png");
            this.StatusImageList.Images.SetKeyName(6, "DR5052 ReadyLED off.png");
            this.StatusImageList.Images.SetKeyName(7, "DR5052 ReadyLED on.png");
            this.StatusImageList.Images.SetKeyName(8, "DR5052 USB_RX_LED off.png");
            this.StatusImageList.Images.SetKeyName(9, "DR5052 USB_RX_LED on.png");
            this.StatusImageList.Images.SetKeyName(10, "DR5052 USB_TX_LED off.png");
            this.StatusImageList.Images.SetKeyName(11, "DR5052 USB_TX_LED on.png");
            this.ButtonImageList.ImageStream = (ImageListStreamer) manager.GetObject("ButtonImageList.ImageStream");
            this.ButtonImageList.TransparentColor = Color.Transparent;
            this.ButtonImageList.Images.SetKeyName(0, "DR5052 Left up.png");
            this.ButtonImageList.Images.SetKeyName(1, "DR5052 Left down.png");
            this.ButtonImageList.Images.SetKeyName(2, "DR5052 Rotate up.png");
            this.ButtonImageList.Images.SetKeyName(3, "DR5052 Rotate down.png");
            this.ButtonImageList.Images.SetKeyName(4, "DR5052 Right up.png");
            this.ButtonImageList.Images.SetKeyName(5, "DR5052 Right down.png");
            this.TheToolTip.BackColor = Color.Gainsboro;
            this.TheToolTip.ForeColor = Color.Navy;
            this.TheToolTip.IsBalloon = true;
            this.SaveFileDialog.DefaultExt = "xml";
            this.SaveFileDialog.FileName = "DR5052-Settings.xml";
            manager.ApplyResources(this.SaveFileDialog, "SaveFileDialog");
            this.SaveFileDialog.RestoreDirectory = true;
            this.OpenFileDialog.DefaultExt = "xml";
            this.OpenFileDialog.FileName = "DR5052-Settings.xml";
            manager.ApplyResources(this.OpenFileDialog, "OpenFileDialog");
            this.OpenFileDialog.RestoreDirectory = true;
            manager.ApplyResources(this.OpenManual_Label, "OpenManual_Label");
            this.OpenManual_Label.BackColor = Color.FromArgb(0, 0, 0, 255);
            this.OpenManual_Label.ClickForm = null;
            this.OpenManual_Label.Cursor = Cursors.Hand;
            this.OpenManual_Label.Name = "OpenManual_Label";
            this.OpenManual_Label.Skew = -5;
            this.OpenManual_Label.Click += new EventHandler(this.OpenManual_Label_Click);
            this.TheToolTip.SetToolTip(this.OpenManual_Label, manager.GetString("OpenManual_Label.ToolTip"));
            manager.ApplyResources(this.ext88Label, "ext88Label");
            this.ext88Label.BackColor = Color.FromArgb(0, 0, 0, 255);
            this.ext88Label.ClickForm = null;
            this.ext88Label.Cursor = Cursors.Hand;
            this.ext88Label.Name = "ext88Label";
            this.ext88Label.Skew = 4;
            this.TheToolTip.SetToolTip(this.ext88Label, manager.GetString("ext88Label.ToolTip"));
            manager.ApplyResources(this.RightButton_Panel, "RightButton_Panel");
            this.RightButton_Panel.BackColor = Color.Transparent;
            this.RightButton_Panel.Cursor = Cursors.Hand;
            this.RightButton_Panel.ImageList = this.ButtonImageList;
            this.RightButton_Panel.Name = "RightButton_Panel";
            this.RightButton_Panel.Click += new EventHandler(this.RightButton_Panel_Click);
            this.TheToolTip.SetToolTip(this.RightButton_Panel, manager.GetString("RightButton_Panel.ToolTip"));
            manager.ApplyResources(this.RotateButton_Panel, "RotateButton_Panel");
            this.RotateButton_Panel.BackColor = Color.Transparent;
            this.RotateButton_Panel.Cursor = Cursors.Hand;
            this.RotateButton_Panel.ImageList = this.ButtonImageList;
            this.RotateButton_Panel.Name = "RotateButton_Panel";
            this.RotateButton_Panel.Click += new EventHandler(this.RotateButton_Panel_Click);
            this.TheToolTip.SetToolTip(this.RotateButton_Panel, manager.GetString("RotateButton_Panel.ToolTip"));
            manager.ApplyResources(this.LeftButton_panel, "LeftButton_panel");
            this.LeftButton_panel.BackColor = Color.Transparent;
            this.LeftButton_panel.Cursor = Cursors.Hand;
            this.LeftButton_panel.ImageList = this.ButtonImageList;
            this.LeftButton_panel.Name = "LeftButton_panel";
            this.LeftButton_panel.Click += new EventHandler(this.LeftButton_panel_Click);
            this.TheToolTip.SetToolTip(this.LeftButton_panel, manager.GetString("LeftButton_panel.ToolTip"));
            manager.ApplyResources(this.LeftPanel, "LeftPanel");
            this.LeftPanel.BackColor = Color.Transparent;
            this.LeftPanel.Cursor = Cursors.Default;
            this.LeftPanel.ImageList = this.StatusImageList;
            this.LeftPanel.Name = "LeftPanel";
            this.TheToolTip.SetToolTip(this.LeftPanel, manager.GetString("LeftPanel.ToolTip"));
            manager.ApplyResources(this.RightPanel, "RightPanel");
            this.RightPanel.BackColor = Color.Transparent;
            this.RightPanel.Cursor = Cursors.Default;
            this.RightPanel.ImageList = this.StatusImageList;
            this.RightPanel.Name = "RightPanel";
            this.TheToolTip.SetToolTip(this.RightPanel, manager.GetString("RightPanel.ToolTip"));
            manager.ApplyResources(this.ReadyPanel, "ReadyPanel");
            this.ReadyPanel.BackColor = Color.Transparent;
            this.ReadyPanel.Cursor = Cursors.Default;
            this.ReadyPanel.ImageList = this.StatusImageList;
            this.ReadyPanel.Name = "ReadyPanel";
            this.TheToolTip.SetToolTip(this.ReadyPanel, manager.GetString("ReadyPanel.ToolTip"));
            manager.ApplyResources(this.moduleLabel, "moduleLabel");
            this.moduleLabel.BackColor = Color.FromArgb(0, 0, 0, 255);
            this.moduleLabel.ClickForm = null;
            this.moduleLabel.Cursor = Cursors.Hand;
            this.moduleLabel.Name = "moduleLabel";
            this.moduleLabel.Skew = 0;
            this.TheToolTip.SetToolTip(this.moduleLabel, manager.GetString("moduleLabel.ToolTip"));
            manager.ApplyResources(this.StatusLed_Panel, "StatusLed_Panel");
            this.StatusLed_Panel.BackColor = Color.Transparent;
            this.StatusLed_Panel.Cursor = Cursors.Default;
            this.StatusLed_Panel.ImageList = this.StatusImageList;
            this.StatusLed_Panel.Name = "StatusLed_Panel";
            this.TheToolTip.SetToolTip(this.StatusLed_Panel, manager.GetString("StatusLed_Panel.ToolTip"));
            manager.ApplyResources(this.controlLabel, "controlLabel");
            this.controlLabel.BackColor = Color.FromArgb(0, 0, 0, 255);
            this.controlLabel.ClickForm = null;
            this.controlLabel.Cursor = Cursors.Hand;
            this.controlLabel.Name = "controlLabel";
            this.controlLabel.Skew = 4;
            this.TheToolTip.SetToolTip(this.controlLabel, manager.GetString("controlLabel.ToolTip"));
            manager.ApplyResources(this.globalLabel, "globalLabel");
            this.globalLabel.BackColor = Color.FromArgb(0, 0, 0, 255);
            this.globalLabel.ClickForm = null;
            this.globalLabel.Cursor = Cursors.Hand;
            this.globalLabel.Name = "globalLabel";
            this.globalLabel.Skew = 0;
            this.TheToolTip.SetToolTip(this.globalLabel, manager.GetString("globalLabel.ToolTip"));
            manager.ApplyResources(this.LNET_2_Label, "LNET_2_Label");
            this.LNET_2_Label.BackColor = Color.FromArgb(0, 0, 0, 255);
            this.LNET_2_Label.ClickForm = null;
            this.LNET_2_Label.Cursor = Cursors.Hand;
            this.LNET_2_Label.Name = "LNET_2_Label";
            this.LNET_2_Label.Skew = -4;
            this.TheToolTip.SetToolTip(this.LNET_2_Label, manager.GetString("LNET_2_Label.ToolTip"));
            manager.ApplyResources(this.sernumLabel, "sernumLabel");
            this.sernumLabel.BackColor = Color.Transparent;
            this.sernumLabel.Cursor = Cursors.Hand;
            this.sernumLabel.DataBindings.Add(new Binding("Text", this.commandStationBindingSource, "SerialNumber", true));
            this.sernumLabel.ForeColor = Color.Azure;
            this.sernumLabel.Name = "sernumLabel";
            this.TheToolTip.SetToolTip(this.sernumLabel, manager.GetString("sernumLabel.ToolTip"));
            this.commandStationBindingSource.DataSource = typeof(CommandStation);
            manager.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.Cursor = Cursors.Hand;
            this.label1.ForeColor = Color.Azure;
            this.label1.Name = "label1";
            this.TheToolTip.SetToolTip(this.label1, manager.GetString("label1.ToolTip"));
            manager.ApplyResources(this.USB_TXLed_Panel, "USB_TXLed_Panel");
            this.USB_TXLed_Panel.BackColor = Color.Transparent;
            this.USB_TXLed_Panel.Cursor = Cursors.Default;
            this.USB_TXLed_Panel.ImageList = this.StatusImageList;
            this.USB_TXLed_Panel.Name = "USB_TXLed_Panel";
            this.TheToolTip.SetToolTip(this.USB_TXLed_Panel, manager.GetString("USB_TXLed_Panel.ToolTip"));
            manager.ApplyResources(this.USB_RXLed_Panel, "USB_RXLed_Panel");
            this.USB_RXLed_Panel.BackColor = Color.Transparent;
            this.USB_RXLed_Panel.Cursor = Cursors.Default;
            this.USB_RXLed_Panel.ImageList = this.StatusImageList;
            this.USB_RXLed_Panel.Name = "USB_RXLed_Panel";
            this.TheToolTip.SetToolTip(this.USB_RXLed_Panel, manager.GetString("USB_RXLed_Panel.ToolTip"));
            manager.ApplyResources(this.Exit_Button, "Exit_Button");
            this.Exit_Button.BackColor = Color.Transparent;
            this.Exit_Button.BackgroundImage = TELNOTEC.TELNOTEC_Properties.Resources.PowerButtonHot;
            this.Exit_Button.Cursor = Cursors.Hand;
            this.Exit_Button.FlatAppearance.BorderSize = 0;
            this.Exit_Button.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Exit_Button.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.Exit_Button.Name = "Exit_Button";
            this.Exit_Button.TabStop = false;
            this.Exit_Button.UseVisualStyleBackColor = false;
            this.Exit_Button.Click += new EventHandler(this.Exit_Button_Click);
            this.Exit_Button.MouseEnter += new EventHandler(this.Exit_Button_MouseEnter);
            this.Exit_Button.MouseLeave += new EventHandler(this.Exit_Button_MouseLeave);
            this.TheToolTip.SetToolTip(this.Exit_Button, manager.GetString("Exit_Button.ToolTip"));
            manager.ApplyResources(this.Lorlatra_Label, "Lorlatra_Label");
            this.Lorlatra_Label.BackColor = Color.FromArgb(0, 0, 0, 255);
            this.Lorlatra_Label.ClickForm = null;
            this.Lorlatra_Label.Cursor = Cursors.Hand;
            this.Lorlatra_Label.Name = "Lorlatra_Label";
            this.Lorlatra_Label.Skew = 2;
            this.Lorlatra_Label.Click += new EventHandler(this.hoverLabel16_Click);
            this.TheToolTip.SetToolTip(this.Lorlatra_Label, manager.GetString("Lorlatra_Label.ToolTip"));
            manager.ApplyResources(this.TELNOTEC_Label, "TELNOTEC_Label");
            this.TELNOTEC_Label.BackColor = Color.FromArgb(0, 0, 0, 255);
            this.TELNOTEC_Label.ClickForm = null;
            this.TELNOTEC_Label.Cursor = Cursors.Hand;
            this.TELNOTEC_Label.Name = "TELNOTEC_Label";
            this.TELNOTEC_Label.Skew = 2;
            this.TELNOTEC_Label.Click += new EventHandler(this.hoverLabel15_Click);
            this.TheToolTip.SetToolTip(this.TELNOTEC_Label, manager.GetString("TELNOTEC_Label.ToolTip"));
            manager.ApplyResources(this.USB_Label, "USB_Label");
            this.USB_Label.BackColor = Color.FromArgb(0, 0, 0, 255);
            this.USB_Label.ClickForm = null;
            this.USB_Label.Cursor = Cursors.Hand;
            this.USB_Label.Name = "USB_Label";
            this.USB_Label.Skew = -4;
            this.TheToolTip.SetToolTip(this.USB_Label, manager.GetString("USB_Label.ToolTip"));
            manager.ApplyResources(this.LNET_T_Label, "LNET_T_Label");
            this.LNET_T_Label.BackColor = Color.FromArgb(0, 0, 0, 255);
            this.LNET_T_Label.ClickForm = null;
            this.LNET_T_Label.Cursor = Cursors.Hand;
            this.LNET_T_Label.Name = "LNET_T_Label";
            this.LNET_T_Label.Skew = -6;
            this.TheToolTip.SetToolTip(this.LNET_T_Label, manager.GetString("LNET_T_Label.ToolTip"));
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(40, 21, 3);
            base.Controls.Add(this.OpenManual_Label);
            base.Controls.Add(this.ext88Label);
            base.Controls.Add(this.RightButton_Panel);
            base.Controls.Add(this.RotateButton_Panel);
            base.Controls.Add(this.LeftButton_panel);
            base.Controls.Add(this.LeftPanel);
            base.Controls.Add(this.RightPanel);
            base.Controls.Add(this.ReadyPanel);
            base.Controls.Add(this.moduleLabel);
            base.Controls.Add(this.StatusLed_Panel);
            base.Controls.Add(this.controlLabel);
            base.Controls.Add(this.globalLabel);
            base.Controls.Add(this.LNET_2_Label);
            base.Controls.Add(this.sernumLabel);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.USB_TXLed_Panel);
            base.Controls.Add(this.USB_RXLed_Panel);
            base.Controls.Add(this.Exit_Button);
            base.Controls.Add(this.Lorlatra_Label);
            base.Controls.Add(this.TELNOTEC_Label);
            base.Controls.Add(this.USB_Label);
            base.Controls.Add(this.LNET_T_Label);
            this.DataBindings.Add(new Binding("Text", this.commandStationBindingSource, "SerialNumber", true));
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "TELNOTEC_Main";
            this.TheToolTip.SetToolTip(this, manager.GetString("$this.ToolTip"));
            this.TransparencyKey = Color.FromArgb(40, 21, 3);
            this.Activated += this.TELNOTEC_Main_Activated;
            this.DoubleClick += new EventHandler(this.OnDoubleClick);
            this.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.MouseMove += new MouseEventHandler(this.OnMouseMove);
            this.MouseUp += new MouseEventHandler(this.OnMouseUp);
            ((ISupportInitialize)this.commandStationBindingSource).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// BeginInvoke queues the turn on the UI thread and returns at once; a click while the
        /// previous queued turn has not finished only plays the error sound. Holding Ctrl selects
        /// Closed, otherwise Thrown. Relies on OnLoad having set controlLabel.ClickForm to a
        /// Turntable_Props.
        /// </summary>
        private void LeftButton_panel_Click(object sender, EventArgs e)
        {
            if ((this.buttonResult == null) || this.buttonResult.IsCompleted)
            {
                this.buttonResult = this.BeginInvoke(new MethodInvoker(delegate {
                    (this.controlLabel.ClickForm as Turntable_Props).TurntablePanel.TurnLeft((Control.ModifierKeys == Keys.Control) ? ThrownClosed.Closed : ThrownClosed.Thrown);
                }));
            }
            else
            {
                SystemSounds.Hand.Play();
            }
        }

        /// <summary>
        /// Toggles between the original layout and one fitted to the current screen, keeping the
        /// aspect ratio. Example: 800x600 on 1920x1080 gives scaleX 2.4 and scaleY 1.8, so the
        /// smaller value, 1.8, wins; the form becomes 1440x1080 at the screen's left edge, and each
        /// child's original position and size are multiplied by 1.8. Requires orgSize from OnLoad
        /// and stored originals on every scaled child, because .Value throws on a null nullable.
        /// </summary>
        private void OnDoubleClick(object sender, EventArgs e)
        {
            base.SuspendLayout();
            if (!this.maximized)
            {
                float scaleX = (float) Screen.GetBounds(this).Width / this.orgSize.Width;
                float scaleY = (float) Screen.GetBounds(this).Height / this.orgSize.Height;
                this.orgLocation = base.Location;
                base.Size = (scaleX < scaleY) ? new Size(Screen.GetBounds(this).Width, (int) (this.orgSize.Height * scaleX)) : new Size((int) (this.orgSize.Width * scaleY), Screen.GetBounds(this).Height);
                // The vertical offset centers the form by height difference only; the screen's Y
                // origin is not added.
                base.Location = new Point(Screen.GetBounds(this).X, (Screen.GetBounds(this).Height - base.Size.Height) / 2);
                float scale = (scaleX < scaleY) ? scaleX : scaleY;
                foreach (Control control in this.Controls)
                {
                    HoverButton button = control as HoverButton;
                    if (button != null)
                    {
                        button.Location = new Point((int) (button.orgLocation.Value.X * scale), (int) (button.orgLocation.Value.Y * scale));
                        button.Size = new Size((int) (button.orgSize.Value.Width * scale), (int) (button.orgSize.Value.Height * scale));
                    }
                    HoverLabel label = control as HoverLabel;
                    if (label != null)
                    {
                        label.Location = new Point((int) (label.orgLocation.Value.X * scale), (int) (label.orgLocation.Value.Y * scale));
                        label.Size = new Size((int) (label.orgSize.Value.Width * scale), (int) (label.orgSize.Value.Height * scale));
                        label.Skew = (int) (label.orgSkew.Value * scale);
                    }
                    AutoLabel autoLabel = control as AutoLabel;
                    if (autoLabel != null)
                    {
                        autoLabel.Location = new Point((int) (autoLabel.orgLocation.Value.X * scale), (int) (autoLabel.orgLocation.Value.Y * scale));
                        autoLabel.Size = new Size((int) (autoLabel.orgSize.Value.Width * scale), (int) (autoLabel.orgSize.Value.Height * scale));
                        // AutoLabel fonts are rebuilt from a 16-pixel base, so they scale with the
                        // layout instead of keeping their original size.
                        autoLabel.Font = new Font("Tahoma", 16f * scale, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                    }
                    ValuePanel panel = control as ValuePanel;
                    if (panel != null)
                    {
                        panel.Location = new Point((int) (panel.orgLocation.Value.X * scale), (int) (panel.orgLocation.Value.Y * scale));
                        panel.Size = new Size((int) (panel.orgSize.Value.Width * scale), (int) (panel.orgSize.Value.Height * scale));
                    }
                }
                this.maximized = true;
            }
            else
            {
                // Restores exactly the values saved before maximizing; the rebuilt AutoLabel font
                // returns to 16 pixels.
                base.Size = this.orgSize;
                base.Location = this.orgLocation;
                foreach (Control control in this.Controls)
                {
                    HoverButton button = control as HoverButton;
                    if (button != null)
                    {
                        button.Location = button.orgLocation.Value;
                        button.Size = button.orgSize.Value;
                    }
                    HoverLabel label = control as HoverLabel;
                    if (label != null)
                    {
                        label.Location = label.orgLocation.Value;
                        label.Size = label.orgSize.Value;
                        label.Skew = label.orgSkew.Value;
                    }
                    AutoLabel autoLabel = control as AutoLabel;
                    if (autoLabel != null)
                    {
                        autoLabel.Location = autoLabel.orgLocation.Value;
                        autoLabel.Size = autoLabel.orgSize.Value;
                        autoLabel.Font = new Font("Tahoma", 16f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                    }
                    ValuePanel panel = control as ValuePanel;
                    if (panel != null)
                    {
                        panel.Location = panel.orgLocation.Value;
                        panel.Size = panel.orgSize.Value;
                    }
                }
                this.maximized = false;
            }
            base.ResumeLayout();
        }

        /// <summary>
        /// While the USB settings form is open with several entries to choose from and none
        /// selected, focus returns to its combo box and opens the list so a choice is made.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if ((this.USB_Label.ClickForm != null) && this.USB_Label.ClickForm.Visible)
            {
                if (((this.USB_Label.ClickForm as USB_Props).TELNOTEC_Combo.Items.Count > 1) && ((this.USB_Label.ClickForm as USB_Props).TELNOTEC_Combo.SelectedIndex == -1))
                {
                    this.USB_Label.ClickForm.Focus();
                    (this.USB_Label.ClickForm as USB_Props).TELNOTEC_Combo.Focus();
                    (this.USB_Label.ClickForm as USB_Props).TELNOTEC_Combo.DroppedDown = true;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Captured after the designer sizes have applied; OnDoubleClick scales from this
            // value.
            this.orgSize = base.Size;
            foreach (Control control in this.Controls)
            {
                HoverLabel label = control as HoverLabel;
                if (label != null)
                {
                    // Labels get a transparent background only now, after designer setup, and
                    // Refresh repaints them.
                    label.BackColor = Color.Transparent;
                }
            }
            base.Refresh();
            this.moduleLabel.ClickForm = new Module_Props();
            this.ext88Label.ClickForm = new Ext88N_Props();
            this.LNET_T_Label.ClickForm = new LNET_Props();
            // Both LNET labels open the same settings form instance.
            this.LNET_2_Label.ClickForm = this.LNET_T_Label.ClickForm;
            this.controlLabel.ClickForm = new Turntable_Props();
            this.globalLabel.ClickForm = new Detector_Props(CommandStation.Instance.rc.Global, TurnTableResources.IDS_BRIDGE);
            this.USB_Label.ClickForm = new USB_Props();
            // A connection is attempted only for COM with a port name or Network with an IP
            // address; every other case logs demo mode and sets the serial number to DEMO.
            if (((CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.COM) && !string.IsNullOrEmpty(CommandStation.Instance.COMPortName)) || ((CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.Network) && !string.IsNullOrEmpty(CommandStation.Instance.IPAddress)))
            {
                bool openedHere = false;
                // The port is opened here only while still in demo and a real connection type is
                // configured. openedHere records that this call opened it.
                if (CommandStation.Instance.IsDemo && (CommandStation.Instance.ConnectVia != CommandStation.ConnectionVia.Demo))
                {
                    if (CommandStation.Instance.OpenCOMPort(true))
                    {
                        openedHere = true;
                    }
                    else
                    {
                        MessageBox.Show(TELNOTEC.TELNOTEC_Properties.Resources.COULD_NOT_OPEN_COMM + ((CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.COM) ? CommandStation.Instance.COMPortName : CommandStation.Instance.IPAddress), "DR5052", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                // Startup queries go out only when out of demo, and for COM only if this call
                // opened the port; USB first gets one extra command.
                if (!CommandStation.Instance.IsDemo && ((CommandStation.Instance.ConnectVia != CommandStation.ConnectionVia.COM) || openedHere))
                {
                    if (CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.USB)
                    {
                        CommandStation.Instance.WriteCOMPort("DR.U:O", "[DEM]");
                    }
                    CommandStation.Instance.WriteCOMPort("DR.Q:V", "[DEM]");
                    CommandStation.Instance.WriteCOMPort("DR.Q:P", "[DEM]");
                }
            }
            else
            {
                CommandStation.Instance.Log(TELNOTEC.TELNOTEC_Properties.Resources.RUNNING_IN_DEMO);
                CommandStation.Instance.SerialNumber = "DEMO";
            }
            // Ready starts lit, and the status LED gets a single flash.
            this.ReadyPanel.On = true;
            this.StatusLed_Panel.Flash(75, 1, 2000);
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            this.capturePoint = e.Location;
            this.captured = true;
            this.Cursor = Cursors.SizeAll;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (this.captured)
            {
                // Converts the cursor position minus the grab offset from client to screen
                // coordinates. Example: grabbed at (10,10) and now at (15,12) moves the form 5
                // right and 2 down.
                base.Location = this.PointToScreen(new Point(e.Location.X - this.capturePoint.X, e.Location.Y - this.capturePoint.Y));
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            this.captured = false;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Saves the turntable and log window positions as well as its own; both forms are created
        /// in OnLoad.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            Utils.SavePosition("Control/Location", this.controlLabel.ClickForm);
            Utils.SavePosition("Logging/Location", (this.moduleLabel.ClickForm as Module_Props).log);
            Utils.SavePosition("Main/Location", this);
            base.OnClosing(e);
        }

        private void RightButton_Panel_Click(object sender, EventArgs e)
        {
            if ((this.buttonResult == null) || this.buttonResult.IsCompleted)
            {
                this.buttonResult = this.BeginInvoke(new MethodInvoker(delegate {
                    (this.controlLabel.ClickForm as Turntable_Props).TurntablePanel.TurnRight((Control.ModifierKeys == Keys.Control) ? ThrownClosed.Closed : ThrownClosed.Thrown);
                }));
            }
            else
            {
                SystemSounds.Hand.Play();
            }
        }

        /// <summary>
        /// Same queued-turn guard as the side buttons, but a rejected click here makes no sound.
        /// </summary>
        private void RotateButton_Panel_Click(object sender, EventArgs e)
        {
            if ((this.buttonResult == null) || this.buttonResult.IsCompleted)
            {
                this.buttonResult = this.BeginInvoke(new MethodInvoker(delegate {
                    (this.controlLabel.ClickForm as Turntable_Props).TurntablePanel.Rotate180((Control.ModifierKeys == Keys.Control) ? ThrownClosed.Closed : ThrownClosed.Thrown);
                }));
            }
        }

        private void Exit_Button_Click(object sender, EventArgs e)
        {
            // Pauses 250 ms before closing the port, then closes the form, which triggers
            // OnClosing's position saving.
            System.Threading.Thread.Sleep(250);
            CommandStation.Instance.CloseCOMPort(true);
            base.Close();
        }

        private void Exit_Button_MouseEnter(object sender, EventArgs e)
        {
            this.Exit_Button.BackgroundImage = TELNOTEC.TELNOTEC_Properties.Resources.PowerButtonHover;
        }

        private void Exit_Button_MouseLeave(object sender, EventArgs e)
        {
            this.Exit_Button.BackgroundImage = TELNOTEC.TELNOTEC_Properties.Resources.PowerButtonHot;
        }

        private void OpenManual_Label_Click(object sender, EventArgs e)
        {
            Utils.ShowPDF("DR5052 Manual.pdf");
        }

        /// <summary>
        /// Each demo tick picks the next receive interval between 200 ms and 10 s, flashes the RX
        /// LED, and arms the TX timer 50 to 400 ms later to imitate a reply. Outside demo the timer
        /// keeps its interval and does nothing.
        /// </summary>
        private void USB_RXTimer_Tick(object sender, EventArgs e)
        {
            if (CommandStation.Instance.IsDemo)
            {
                this.USB_RXTimer.Interval = this.USB_RXRandom.Next(200, 10000);
                this.USB_RXLed_Panel.Flash(50, 3, 0);
                this.USB_TXTimer.Interval = this.USB_TXRandom.Next(50, 400);
                this.USB_TXTimer.Enabled = true;
            }
        }

        /// <summary>
        /// One-shot: flashes the TX LED once and disables itself until the next RX tick re-arms it.
        /// </summary>
        private void USB_TXTimer_Tick(object sender, EventArgs e)
        {
            if (CommandStation.Instance.IsDemo)
            {
                this.USB_TXLed_Panel.Flash(50, 1, 0);
                this.USB_TXTimer.Enabled = false;
            }
        }
    }
}
