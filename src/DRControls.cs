/*
 * Custom WinForms controls that remember their first position and size, show pop-up property
 * forms, and pick background images from an ImageList by a numeric state. Each control records
 * orgLocation and orgSize the first time its Move or SizeChanged event fires, and leaves them
 * alone afterwards. HoverLabel and IndicatorLabel clip themselves to a parallelogram through Skew.
 * When clicked, they place their ClickForm next to themselves on screen and tint themselves while
 * that form is visible. ValuePanel maps Value to an image index, and OnOffPanel, TripleOnOffPanel
 * and ClickPanel drive Value from timers, bit flags or mouse presses.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using TELNOTEC.TELNOTEC_Properties;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace TELNOTEC
{
    /// <summary>
    /// Button with a hand cursor that keeps the location and size it had at its first move and its
    /// first resize.
    /// </summary>
    public class HoverButton : Button
    {
        #region Privates

        /// <summary>
        /// Stays null until the first Move event, so a control whose Location never changes from
        /// its initial value never records one.
        /// </summary>
        public Point? orgLocation = null;
        public Size? orgSize = null;

        #endregion

        #region Construct

        public HoverButton()
        {
            Cursor = Cursors.Hand;
            // Alpha 128 makes the yellow half transparent over whatever lies behind the button.
            BackColor = Color.FromArgb(128, 255, 255, 0);
            AutoSize = false;
            Anchor = AnchorStyles.None;

            // Both handlers fill the org fields only while they are still null, so later moves or
            // resizes do not overwrite the recorded values.
            Move += new EventHandler(OnMove);
            SizeChanged += new EventHandler(OnSizeChanged);
        }

        private void OnSizeChanged(object sender, EventArgs e)
        {
            if (orgSize == null)
                orgSize = Size;
        }

        private void OnMove(object sender, EventArgs e)
        {
            if (orgLocation == null)
                orgLocation = Location;
        }

        #endregion
    }
    /// <summary>
    /// Label without autosizing that records its font size at its first resize, besides its first
    /// location and size.
    /// </summary>
    public class AutoLabel : Label
    {
        #region Privates

        public Point? orgLocation = null;
        public Size? orgSize = null;
        public int? orgSkew = null;
        public float? orgFSize = null;

        #endregion

        #region Construct

        public AutoLabel()
        {
            AutoSize = false;
            Anchor = AnchorStyles.None;

            Move += new EventHandler(OnMove);
            SizeChanged += new EventHandler(OnSizeChanged);
        }

        /// <summary>
        /// The font size is taken together with the size, so both describe the same moment; a font
        /// change after that point is not reflected in orgFSize.
        /// </summary>
        private void OnSizeChanged(object sender, EventArgs e)
        {
            if(orgSize == null)
            {
                orgSize = Size;
                orgFSize = Font.Size;
            }
        }

        private void OnMove(object sender, EventArgs e)
        {
            if (orgLocation == null)
                orgLocation = Location;
        }

        #endregion
    }
    /// <summary>
    /// Clickable label that highlights under the mouse, can be clipped to a parallelogram and opens
    /// its ClickForm beside itself.
    /// </summary>
    public class HoverLabel : Label
    {
        #region Privates

        public Point? orgLocation = null;
        public Size? orgSize = null;
        public int? orgSkew = null;
        int _skew;
        private PropertyForm _clickForm = null;
        /// <summary>
        /// Background restored on mouse leave. It is alpha 0, so fully transparent, while no
        /// ClickForm is shown, and an orange tint while the form is visible.
        /// </summary>
        private Color _leaveColor = Color.FromArgb(0, Color.Blue);

        #endregion

        #region Construct

        public HoverLabel()
        {
            Cursor = Cursors.Hand;
            BackColor = Color.FromArgb(128, 255, 255, 0);
            AutoSize = false;
            Anchor = AnchorStyles.None;
            MouseEnter += new EventHandler(OnMouseEnter);
            MouseLeave += new EventHandler(OnMouseLeave);
            Move += new EventHandler(OnMove);
            SizeChanged += new EventHandler(OnSizeChanged);
            Click += new EventHandler(OnClick);
        }

        /// <summary>
        /// Does nothing without a ClickForm. Otherwise it puts the form's top-left corner at the
        /// label's top-left on screen, moved left or up only as far as needed to keep the form
        /// inside the working area of the label's screen.
        /// </summary>
        public virtual void OnClick(Object sender, EventArgs e)
        {
            if (ClickForm != null)
            {
                Rectangle workingArea = Screen.GetWorkingArea(Parent);
                // Location is relative to Parent, so the parent converts it to screen coordinates.
                Point parentPos = Parent.PointToScreen(Location);

                // Example: working area right edge 1920, label at screen X 1800, form width 300.
                // Since 1800 + 300 is not below 1920, xpos becomes 1920 - 300 = 1620. A form wider
                // than the working area ends up starting left of it.
                int xpos = (parentPos.X + ClickForm.Size.Width < workingArea.Right ? parentPos.X : workingArea.Right - ClickForm.Size.Width);
                int ypos = (parentPos.Y + ClickForm.Size.Height < workingArea.Bottom ? parentPos.Y : workingArea.Bottom - ClickForm.Size.Height);

                // Hiding an already open form raises VisibleChanged, so the tint drops back before
                // Show sets it again.
                ClickForm.Visible = false;
                ClickForm.TopMost = false;
                ClickForm.StartPosition = FormStartPosition.Manual;
                ClickForm.Location = new Point(xpos, ypos);
                ClickForm.RestorePosition();
                // The label's form becomes the owner of the shown form.
                ClickForm.Show(FindForm());
            }
        }

        private void OnSizeChanged(object sender, EventArgs e)
        {
            if (orgSize == null)
                orgSize = Size;
        }

        private void OnMove(object sender, EventArgs e)
        {
            if (orgLocation == null)
                orgLocation = Location;
        }

        /// <summary>
        /// The hover tint replaces _leaveColor until the mouse leaves, whether or not the ClickForm
        /// is open.
        /// </summary>
        protected virtual void OnMouseEnter(object sender, EventArgs e)
        {
            BackColor = Color.FromArgb(96, Color.Blue); ;
        }

        protected virtual void OnMouseLeave(object sender, EventArgs e)
        {
            BackColor = _leaveColor;
        }

        #endregion

        #region Skew

        /// <summary>
        /// Clips the label to a parallelogram built from the current Size, so a later resize keeps
        /// the old clip until Skew is set again. Positive example, with width 100, height 20 and
        /// skew 10: the corners are (10,0), (100,0), (90,20) and (0,20), so the top edge is shifted
        /// right. Zero gives the full rectangle.
        /// </summary>
        [Description("skews top when positive, bottom when negative")]
        [Category("Appearance")]
        [DefaultValue(false)]
        public int Skew
        {
            get
            {
                return (_skew);
            }
            set
            {
                // orgSkew keeps the first value ever assigned.
                if (orgSkew == null)
                    orgSkew = value;

                _skew = value;
                GraphicsPath path = new GraphicsPath();

                // Negative example, skew -10: the corners are (0,0), (90,0), (100,20) and (10,20),
                // the mirror of the positive case.
                if (Skew < 0)
                    path.AddPolygon(
                        new Point[]{
                                new Point(0,0),
                                new Point(Size.Width+_skew, 0),
                                new Point(Size.Width, Size.Height),
                                new Point(0-_skew, Size.Height)
                            });
                else
                    path.AddPolygon(
                        new Point[]{
                                new Point(_skew,0),
                                new Point(Size.Width, 0),
                                new Point(Size.Width-_skew, Size.Height),
                                new Point(0, Size.Height)
                            });

                // Mono's Region setter keeps the old region, which .NET's disposes.
                Region old = Region;
                Region = new Region(path);
                // The region holds its own copy of the shape, so the path can be disposed at once.
                path.Dispose();
                if (old != null) old.Dispose();
            }
        }

        /// <summary>
        /// Setting this moves the VisibleChanged subscription from the previous form to the new
        /// one.
        /// </summary>
        [Description("From that will be shown when clicked")]
        [Category("Behavior")]
        [DefaultValue(false)]
        public PropertyForm ClickForm
        {
            get
            {
                return (_clickForm);
            }
            set
            {
                // Without unsubscribing, the old form's visibility changes would still recolor
                // this label.
                if (_clickForm != null)
                    _clickForm.VisibleChanged -= _clickForm_VisibleChanged;
                _clickForm = value;
                if (_clickForm != null)
                    _clickForm.VisibleChanged += new EventHandler(_clickForm_VisibleChanged);
                // Clearing the form resets the tint immediately. Assigning a new form leaves the
                // current tint until that form's visibility next changes.
                if (_clickForm == null)
                {
                    _leaveColor = Color.FromArgb(0, Color.Blue);
                    BackColor = _leaveColor;
                }
            }
        }

        private void _clickForm_VisibleChanged(object sender, EventArgs e)
        {
            // _clickForm is the form currently subscribed, since the setter detaches any previous
            // one.
            _leaveColor = _clickForm.Visible ? Color.FromArgb(96, Color.Orange) : Color.FromArgb(0, Color.Blue);
            BackColor = _leaveColor;
        }
        #endregion
    }

    /// <summary>
    /// Lime-tinted counterpart of HoverLabel with the same skew clipping and click placement. A
    /// visible ClickForm shows as a stronger lime.
    /// </summary>
    public class IndicatorLabel : Label
    {
        #region Privates

        public Point? orgLocation = null;
        public Size? orgSize = null;
        public int? orgSkew = null;
        int _skew;
        private PropertyForm _clickForm = null;
        private Color _leaveColor = Color.FromArgb(128, Color.Lime);

        #endregion

        #region Construct

        public IndicatorLabel()
        {
            Cursor = Cursors.Hand;
            BackColor = Color.FromArgb(128, Color.Lime);
            AutoSize = false;
            Anchor = AnchorStyles.None;
            MouseEnter += new EventHandler(OnMouseEnter);
            MouseLeave += new EventHandler(OnMouseLeave);
            Move += new EventHandler(OnMove);
            SizeChanged += new EventHandler(OnSizeChanged);
            Click += new EventHandler(OnClick);
        }

        /// <summary>
        /// Same placement as HoverLabel.OnClick, but the form is owned by Parent and no saved
        /// position is restored afterwards.
        /// </summary>
        public virtual void OnClick(Object sender, EventArgs e)
        {
            if (ClickForm != null)
            {
                Rectangle workingArea = Screen.GetWorkingArea(Parent);
                Point parentPos = Parent.PointToScreen(Location);

                int xpos = (parentPos.X + ClickForm.Size.Width < workingArea.Right ? parentPos.X : workingArea.Right - ClickForm.Size.Width);
                int ypos = (parentPos.Y + ClickForm.Size.Height < workingArea.Bottom ? parentPos.Y : workingArea.Bottom - ClickForm.Size.Height);

                ClickForm.Visible = false;
                ClickForm.TopMost = false;
                ClickForm.StartPosition = FormStartPosition.Manual;
                ClickForm.Location = new Point(xpos, ypos);
                ClickForm.Show(Parent);
            }
        }

        private void OnSizeChanged(object sender, EventArgs e)
        {
            if (orgSize == null)
                orgSize = Size;
        }

        private void OnMove(object sender, EventArgs e)
        {
            if (orgLocation == null)
                orgLocation = Location;
        }

        protected virtual void OnMouseEnter(object sender, EventArgs e)
        {
            // Hover shows the 128-alpha lime, so while the ClickForm is open the stronger 192 tint
            // fades under the mouse and returns on leave.
            BackColor = Color.FromArgb(128, Color.Lime);
        }

        protected virtual void OnMouseLeave(object sender, EventArgs e)
        {
            BackColor = _leaveColor;
        }

        #endregion

        #region Skew

        [Description("skews top when positive, bottom when negative")]
        [Category("Appearance")]
        [DefaultValue(false)]
        public int Skew
        {
            get
            {
                return (_skew);
            }
            set
            {
                if (orgSkew == null)
                    orgSkew = value;

                _skew = value;
                GraphicsPath path = new GraphicsPath();

                // Same corner layout as HoverLabel.Skew: positive values shift the top edge right,
                // negative values shift the bottom edge right.
                if (Skew < 0)
                    path.AddPolygon(
                        new Point[]{
                                new Point(0,0),
                                new Point(Size.Width+_skew, 0),
                                new Point(Size.Width, Size.Height),
                                new Point(0-_skew, Size.Height)
                            });
                else
                    path.AddPolygon(
                        new Point[]{
                                new Point(_skew,0),
                                new Point(Size.Width, 0),
                                new Point(Size.Width-_skew, Size.Height),
                                new Point(0, Size.Height)
                            });

                // Mono's Region setter keeps the old region, which .NET's disposes.
                Region old = Region;
                Region = new Region(path);
                path.Dispose();
                if (old != null) old.Dispose();
            }
        }

        [Description("From that will be shown when clicked")]
        [Category("Behavior")]
        [DefaultValue(false)]
        public PropertyForm ClickForm
        {
            get
            {
                return (_clickForm);
            }
            set
            {
                if (_clickForm != null)
                    _clickForm.VisibleChanged -= _clickForm_VisibleChanged;
                _clickForm = value;
                if (_clickForm != null)
                    _clickForm.VisibleChanged += _clickForm_VisibleChanged;
                if (_clickForm == null)
                {
                    _leaveColor = Color.FromArgb(128, Color.Lime);
                    BackColor = _leaveColor;
                }
            }
        }

        private void _clickForm_VisibleChanged(object sender, EventArgs e)
        {
            _leaveColor = _clickForm.Visible ? Color.FromArgb(192, Color.Lime) : Color.FromArgb(128, Color.Lime);
            BackColor = _leaveColor;
        }
        #endregion
    }
    /// <summary>
    /// Panel whose background is picked from ImageList at ImageIndex + Value. Setting any of these
    /// three properties reselects the image.
    /// </summary>
    public class ValuePanel : Panel
    {
        #region Privates

        public Point? orgLocation = null;
        public Size? orgSize = null;
        int _value;
        ImageList _imageList;
        /// <summary>
        /// -1 means no image is chosen; Value changes then leave BackgroundImage as it is.
        /// </summary>
        int _imageIndex=-1;

        #endregion

        public ValuePanel()
        {
            BackColor = Color.Transparent;
            Cursor = Cursors.Default;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AutoSize = false;
            Anchor = AnchorStyles.None;
            Move += new EventHandler(MyMove);
            SizeChanged += new EventHandler(MySizeChanged);
        }

        /// <summary>
        /// Applied to the Graphics used for background painting, before base painting draws the
        /// BackgroundImage.
        /// </summary>
        private void SetGraphicsOption(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            SetGraphicsOption(e.Graphics);
            base.OnPaintBackground(e);
        }
        #region Value
        [Description("State")]
        [Category("Appearance")]
        [DefaultValue(0)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int Value
        {
            get
            {
                return (_value);
            }
            set
            {
                _value = value;
                // Example: ImageIndex 4 and Value 1 show image 5. ImageIndex + Value must lie
                // within the list, or the ImageList indexer throws.
                if (ImageList != null && ImageIndex != -1)
                    BackgroundImage = ImageList.Images[ImageIndex + Value];
            }
        }

        #endregion

        #region ImageList

        [Description("Background ImageList")]
        [Category("Appearance")]
        [DefaultValue("")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public ImageList ImageList
        {
            get
            {
                return (_imageList);
            }
            set
            {
                _imageList = value;
                if(ImageList != null && ImageIndex != -1)
                    BackgroundImage = ImageList.Images[ImageIndex+Value];
            }
        }
        #endregion

        #region ImageIndex

        [Description("Background ImageIndex")]
        [Category("Appearance")]
        [DefaultValue(-1)]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [Localizable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter(typeof(ImageIndexConverter))]
        public int ImageIndex
        {
            get
            {
                return (_imageIndex);
            }
            set
            {
                _imageIndex = value;
                if (ImageList != null && ImageIndex != -1)
                    BackgroundImage = ImageList.Images[ImageIndex + Value];
            }
        }
        #endregion

        private void MySizeChanged(object sender, EventArgs e)
        {
            if (orgSize == null)
                orgSize = Size;
        }

        private void MyMove(object sender, EventArgs e)
        {
            if (orgLocation == null)
                orgLocation = Location;
        }

    }
    /// <summary>
    /// ValuePanel whose Value holds three independent on/off bits, each with its own blink timer
    /// and flash timer. Images from ImageIndex through ImageIndex + 7 cover every combination of
    /// the three bits.
    /// </summary>
    public class TripleOnOffPanel : ValuePanel
    {
        /// <summary>
        /// Each timer's Tag is its bit index, so one shared Tick handler per kind can find which
        /// slot fired.
        /// </summary>
        System.Windows.Forms.Timer[] blinkTimer = new Timer[]{ new Timer() { Tag = 0 }, new Timer() { Tag = 1 }, new Timer() { Tag = 2 } };
        System.Windows.Forms.Timer[] flashTimer = new Timer[]{ new Timer() { Tag = 0 }, new Timer() { Tag = 1 }, new Timer() { Tag = 2 }};
        /// <summary>
        /// Per-bit flash state. flashPause and flashDsave keep the requested pause and duration in
        /// milliseconds, flashCount holds the toggles left in the current burst, and flashCsave
        /// holds the burst length to restart with after a pause.
        /// </summary>
        int[] flashPause = new int[]{ 0, 0, 0 };
        int[] flashDsave = new int[]{ 0, 0, 0 };
        int[] flashCount = new int[]{ 0, 0, 0 };
        int[] flashCsave = new int[]{ 0, 0, 0 };


        public TripleOnOffPanel()
        {
            this.blinkTimer[0].Tick += new EventHandler(blinkTimer_Tick);
            this.flashTimer[0].Tick += new EventHandler(flashTimer_Tick);
            this.blinkTimer[1].Tick += new EventHandler(blinkTimer_Tick);
            this.flashTimer[1].Tick += new EventHandler(flashTimer_Tick);
            this.blinkTimer[2].Tick += new EventHandler(blinkTimer_Tick);
            this.flashTimer[2].Tick += new EventHandler(flashTimer_Tick);
        }

        /// <summary>
        /// Ticks at the duration interval toggle the bit until the burst count runs out. The timer
        /// then either stops or switches to the pause interval, and the tick that ends a pause
        /// restarts the burst.
        /// </summary>
        private void flashTimer_Tick(object sender, EventArgs e)
        {
            int index = (int)(sender as Timer).Tag;
            // An interval equal to flashPause marks the pause phase.
            if (flashTimer[index].Interval == flashPause[index])
            {
                flashCount[index] = flashCsave[index];
                flashTimer[index].Interval = flashDsave[index];
                this[index] =! this[index];
            }
            else
            {
                // When the count reaches zero the bit is not toggled, so a burst ends in the state
                // it started from.
                if (--flashCount[index] == 0)
                {
                    if (flashPause[index] != 0)
                        flashTimer[index].Interval = flashPause[index];
                    else
                        flashTimer[index].Enabled = false;
                }
                else
                    this[index] = !this[index];
            }
        }

        private void blinkTimer_Tick(object sender, EventArgs e)
        {
            int index = (int)(sender as Timer).Tag;
            this[index] = !this[index];
        }

        /// <summary>
        /// Starts or extends a burst of count flashes on bit index, each half lasting duration ms,
        /// repeated after pause ms when pause is nonzero. Example: Flash(0, 200, 2) on an idle
        /// timer sets the count to 4 and toggles bit 0. The next three ticks toggle it again and
        /// the fourth stops the timer, giving two pulses.
        /// </summary>
        public void Flash(int index, int duration, int count = 1, int pause = 0)
        {
            // Ignored while the owning form has no handle yet. A panel without a form still
            // flashes.
            if (FindForm() != null && !FindForm().IsHandleCreated)
                return;
            // duration == 0 --> no flash == Off
            if (duration <= 0)
            {
                flashTimer[index].Enabled = false;
            }
            else
            {
                // count == 0 --> no count, just one Flash happens!!!
                if (count <= 0)
                    count = 1;
                flashPause[index] = pause;
                flashTimer[index].Interval = duration;
                flashDsave[index] = duration;
                // While a burst is running, the new toggles are added to what is left; an idle
                // timer instead restarts the count below.
                flashCount[index] += count * 2;
                flashCsave[index] = count * 2;
                if (!flashTimer[index].Enabled)
                {
                    flashCount[index] = count * 2;
                    flashTimer[index].Enabled = true;
                    this[index] = !this[index];
                }
            }
        }
        /// <summary>
        /// Toggles the bit every halfperiod ms. Zero or less stops blinking and leaves the bit in
        /// whatever state it had.
        /// </summary>
        public void Blink(int index, int halfperiod)
        {
            if (halfperiod <= 0)
            {
                blinkTimer[index].Enabled = false;
            }
            else
            {
                blinkTimer[index].Interval = halfperiod;
                blinkTimer[index].Enabled = true;
            }
        }
        #region bit
        /// <summary>
        /// Maps index to that bit of Value. Example: Value 5 (binary 101) reads true for indices 0
        /// and 2. Setting [1] to true makes Value 7 and selects image ImageIndex + 7.
        /// </summary>
        public bool this[int index]
        {
            get
            {
                return ((Value & (1<<index)) != 0);
            }
            set
            {
                if (value)
                    Value |= (1<<index);
                else
                    Value &= ~(1<<index);
            }
        }
        #endregion
    }

    /// <summary>
    /// An OnOffPanel contains TWO images (for On and Off) and it has
    /// mechanisms for flashing or blinking.
    /// </summary>
    public class OnOffPanel : ValuePanel
    {
        private System.Windows.Forms.Timer blinkTimer = new Timer();
        private System.Windows.Forms.Timer flashTimer = new Timer();
        private int flashCount = 0;
        private int flashPause = 0;
        private int flashDsave = 0;
        private int flashCsave = 0;
        /// <summary>
        /// Set once the control has been created; Flash returns early until then.
        /// </summary>
        private bool created = false;

        public OnOffPanel()
        {
            this.blinkTimer.Tick += new EventHandler(blinkTimer_Tick);
            this.flashTimer.Tick += new EventHandler(flashTimer_Tick);
        }

        /// <summary>
        /// Same state machine as TripleOnOffPanel's flash tick, except that a burst without a pause
        /// forces On to false when it ends.
        /// </summary>
        private void flashTimer_Tick(object sender, EventArgs e)
        {
            if (flashTimer.Interval == flashPause)
            {
                flashCount = flashCsave;
                flashTimer.Interval = flashDsave;
                On =! On;
            }
            else
            {
                if (--flashCount == 0)
                {
                    if (flashPause != 0)
                        flashTimer.Interval = flashPause;
                    else
                    {
                        flashTimer.Enabled = false;
                        On = false;
                    }
                }
                else
                    On = !On;
            }
        }

        private void blinkTimer_Tick(object sender, EventArgs e)
        {
            On = !On;
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl ();
            created = true;
        }
        /// <summary>
        /// Example: Flash(300) on an idle panel that is Off sets the count to 2 and turns it On.
        /// The first tick turns it Off, and the second stops the timer and sets Off again.
        /// </summary>
        public void Flash(int duration, int count = 1, int pause = 0)
        {
            if (!created)
                return;
            // duration == 0 --> no flash == Off
            if (duration <= 0)
            {
                flashTimer.Enabled = false;
            }
            else
            {
                // count == 0 --> no count, just one Flash happens!!!
                if (count <= 0)
                    count = 1;
                flashPause = pause;
                flashTimer.Interval = duration;
                flashDsave = duration;
                flashCount += count * 2;
                flashCsave = count * 2;
                if (!flashTimer.Enabled)
                {
                    flashCount = count * 2;
                    flashTimer.Enabled = true;
                    On = !On;
                }
                flashTimer.Interval = duration;
                flashTimer.Start();
            }
        }
        /// <summary>
        /// Toggles On every halfperiod ms. Zero or less stops the timer and leaves On as it is.
        /// </summary>
        public void Blink(int halfperiod)
        {
            if (halfperiod <= 0)
            {
                blinkTimer.Enabled = false;
            }
            else
            {
                blinkTimer.Interval = halfperiod;
                blinkTimer.Enabled = true;
                blinkTimer.Start();
            }
        }
        #region ON/OFF

        [Description("State")]
        [Category("Appearance")]
        [DefaultValue(false)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool On
        {
            get
            {
                return (Value == 1);
            }
            set
            {
                Value = value ? 1 : 0;
            }
        }
        #endregion
    }

    /// <summary>
    /// An ClickPanel contains TWO images (for On and Off) and it has
    /// mechanisms for flashing or blinking. It also changes On to true
    /// while the left mouse button is down.
    /// </summary>
    public class ClickPanel : OnOffPanel
    {
        /// <summary>
        /// Static, so every ClickPanel shares these two players. Play returns without waiting for
        /// the sound to finish.
        /// </summary>
        static public SoundPlayer clickPlayer = new SoundPlayer(Resources.click);
        static public SoundPlayer clickUpPlayer = new SoundPlayer(Resources.click_up);

        public ClickPanel()
        {
            Cursor = Cursors.Hand;
            MouseDown += new MouseEventHandler(MyMouseDown);
            MouseUp += new MouseEventHandler(MyMouseUp);
        }

        /// <summary>
        /// Fires for any mouse button. A running blink or flash timer can still toggle On while the
        /// button is held.
        /// </summary>
        private void MyMouseDown(object sender, MouseEventArgs e)
        {
            clickPlayer.Play();
            On =  true;
        }

        private void MyMouseUp(object sender, MouseEventArgs e)
        {
            clickUpPlayer.Play();
            On = false;
        }
    }
 
}
