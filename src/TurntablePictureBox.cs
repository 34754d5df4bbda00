using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TELNOTEC
{
    /// <summary>
    /// This draws the turntable and turns its bridge. It shares the ExitEntries list, the light
    /// and the four signals with the TurnTable model, and the other settings reach it through
    /// data bindings. Angles are degrees, 0 at the top and growing clockwise. CurrentAngle and
    /// RotationAngle give the direction of the bridge's left end. With RotationTarget Right the
    /// right end stops at the exit, so the angle is the exit's angle plus 180.
    /// All drawing is done in pit units (pixels of the art at full size), centred on the pivot and
    /// scaled so that PitExitDiameter fills the control.
    /// </summary>
    public class TurntablePictureBox : PictureBox, INotifyPropertyChanged
    {
        #region Types

        /// <summary>
        /// The turning direction; Right is clockwise.
        /// </summary>
        public enum BridgeTurning { Off, Left, Right }
        /// <summary>
        /// The bridge end that stops at the exit.
        /// </summary>
        public enum BridgeTarget { Left, Right }
        public enum Polarity { Normal, Reversed }
        public enum BridgeSpeed { Fast, Slow, Low }
        public enum SignalState { Off, Red, White }
        public enum OnOff { Off, On }
        public enum Protocol { Fleischmann, Märklin }
        /// <summary>
        /// The order is fixed: the combo index and the device value are this number.
        /// </summary>
        public enum ControllerType { Basic_5052, BasicPlus_5052, Profi_5052, Stepper_5052, ProfiStepper_5052, Profi_5000, Fleischmann_TurnControl, Märklin_7687 }

        /// <summary>
        /// One exit track. Callers compare exits by reference, so Equals is not overridden.
        /// </summary>
        public class ExitEntry
        {
            public bool Active { get; set; } = true;
            public float Angle { get; set; }
            public int FeedbackLeft { get; set; }
            public int FeedbackRight { get; set; }
            public Polarity Polarity { get; set; }
            public int Position { get; set; }
            public int StepsLeft { get; set; }
            public int StepsRight { get; set; }
            public int TimeToNext { get; set; } = 200;
            public int TimeToPrev { get; set; } = 200;
            /// <summary>
            /// The picture box keeps this true for its SelectedEntry only. It is not saved.
            /// </summary>
            [XmlIgnore]
            public bool Selected { get; set; }
        }

        /// <summary>
        /// The bridge light. Only a change of State raises PropertyChanged.
        /// </summary>
        public class Light : INotifyPropertyChanged
        {
            public int Address { get; set; }
            public int Function { get; set; }
            public bool Show { get; set; }
            OnOff _State;
            public OnOff State
            {
                get { return _State; }
                set { if (_State != value) { _State = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(State))); } }
            }
            public int Turnout { get; set; }
            public event PropertyChangedEventHandler PropertyChanged;
        }

        /// <summary>
        /// One bridge signal. Only a change of State raises PropertyChanged.
        /// </summary>
        public class BridgeSignal : INotifyPropertyChanged
        {
            public int Address { get; set; }
            public int Function { get; set; }
            SignalState _State;
            public SignalState State
            {
                get { return _State; }
                set { if (_State != value) { _State = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(State))); } }
            }
            public int Turnout { get; set; }
            public event PropertyChangedEventHandler PropertyChanged;
        }

        public class ExitEntryEventArgs : EventArgs
        {
            public ExitEntry ExitEntry { get; set; }
        }
        public class BridgeLightEventArgs : EventArgs
        {
            public Light Light { get; set; }
        }
        public class BridgeSignalEventArgs : EventArgs
        {
            public BridgeSignal Signal { get; set; }
        }
        public delegate void ExitEntryEventHandler(object sender, ExitEntryEventArgs e);
        public delegate void BridgeLightEventHandler(object sender, BridgeLightEventArgs e);
        public delegate void BridgeSignalEventHandler(object sender, BridgeSignalEventArgs e);

        #endregion Types

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler BridgeCenterClicked;
        public event BridgeLightEventHandler BridgeLightClicked;
        public event BridgeSignalEventHandler BridgeSignalClicked;
        public event ExitEntryEventHandler SelectedEntryChanged;
        public event ExitEntryEventHandler AddEntry;
        public event ExitEntryEventHandler RemoveEntry;
        public event ExitEntryEventHandler UpEntry;
        public event ExitEntryEventHandler DownEntry;
        /// <summary>
        /// The properties the control changes itself also raise a Changed event of their own name,
        /// because Mono's data binding only listens to those, not to PropertyChanged.
        /// </summary>
        public event EventHandler CurrentAngleChanged;
        public event EventHandler RotationAngleChanged;
        public event EventHandler RotationPositionChanged;
        public event EventHandler RotationTargetChanged;
        public event EventHandler BridgePolarityChanged;
        public event EventHandler EmergencyStopChanged;

        #endregion Events

        Timer turnTimer = new Timer { Interval = 50 };
        BridgeTurning turning = BridgeTurning.Off;
        BridgeSpeed? reportedSpeed;
        Bitmap background;

        public TurntablePictureBox()
        {
            SetStyle(ControlStyles.Selectable, true);
            DoubleBuffered = true;
            ExitEntries = new List<ExitEntry>();
            BridgeLight = new Light();
            BridgeSignalLL = new BridgeSignal();
            BridgeSignalLR = new BridgeSignal();
            BridgeSignalRL = new BridgeSignal();
            BridgeSignalRR = new BridgeSignal();
            turnTimer.Tick += new EventHandler(TurnTimer_Tick);
            CommandStation.Instance.TurnTableStatusChanged += new CommandStation.TurnTableStatusEventHandler(Instance_TurnTableStatusChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CommandStation.Instance.TurnTableStatusChanged -= Instance_TurnTableStatusChanged;
                turnTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Properties

        // Settings that only pass between the model and the panels.
        public int BridgeBlock { get; set; }
        public ControllerType BridgeControllerType { get; set; }
        public int BridgeFeedback { get; set; }
        public float BridgeLength { get; set; } = 310F;
        public int BridgeMotorAcceleration { get; set; }
        public int BridgeMotorAddress { get; set; }
        public int BridgeMotorDeceleration { get; set; }
        /// <summary>
        /// Farther than this from the target the bridge turns at RotationStep, nearer at
        /// RotationStepSlow.
        /// </summary>
        public float BridgeMotorFastDegree { get; set; } = 15F;
        public int BridgeMotorFastSpeed { get; set; }
        public int BridgeMotorFunction { get; set; }
        public int BridgeMotorLowSpeed { get; set; }
        public int BridgeMotorSlowSpeed { get; set; }
        public int BridgeMotorStepPerRev { get; set; }
        public bool BridgeOccupied { get; set; }
        public float BridgePolarityAngle { get; set; }
        public ThrownClosed BridgePolarityNormal { get; set; }
        public int BridgePolarityTurnout { get; set; }
        public ThrownClosed BridgeSensorsOn { get; set; }
        public int BridgeSensorsTurnout { get; set; }
        /// <summary>
        /// The angle the rails of bridge and exit overlap within; the bridge turns at
        /// RotationStepLow there, just before it stops.
        /// </summary>
        public float BridgeTrackAperture { get; set; } = 3F;
        public float BridgeTrackWidth { get; set; } = 16F;
        public int BridgeTurningFeedback { get; set; }
        public Protocol ControlProtocol { get; set; }
        public int EmergencyFeedback { get; set; }
        public bool NoVoltage { get; set; }
        public int Positions { get; set; }
        /// <summary>
        /// Degrees per 50 ms tick at fast, slow and low speed.
        /// </summary>
        public float RotationStep { get; set; } = 0.3863F;
        public float RotationStepLow { get; set; } = 0.0966F;
        public float RotationStepSlow { get; set; } = 0.2413F;
        public float TrackGauge { get; set; } = 16.5F;
        public int TurnoutBaseAddres { get; set; } = 200;
        public int TurnoutBridgeEnterSignal { get; set; }
        public int TurnoutBridgeLeaveSignal { get; set; }
        public bool EditMode { get; set; }

        // Art and geometry. Callers call RedrawBackground after changing them.
        public Image BlankImage { get; set; }
        public Image BridgeImage { get; set; }
        public Image BridgeLightImage { get; set; }
        public Image BridgeSignalRedImage { get; set; }
        public Image BridgeSignalWhiteImage { get; set; }
        public Image DummyImage { get; set; }
        public Image PitBackgroundImage { get; set; }
        public Image RailImage { get; set; }
        /// <summary>
        /// Where the light sits in the bridge image, and where the left-left signal sits; the other
        /// signals are mirrored to the other corners.
        /// </summary>
        public Rectangle BridgeLightRect { get; set; } = new Rectangle(73, 263, 48, 22);
        public Point BridgeSignalLocation { get; set; } = new Point(5, 5);
        public SizeF BridgeSignalSize { get; set; } = new SizeF(17F, 17F);
        public int PitExitDiameter { get; set; } = 426;
        public int PitInnerDiameter { get; set; } = 314;
        public int PitMiddleDiameter { get; set; } = 342;
        public int PitOuterDiameter { get; set; } = 374;

        float _BridgeExitAperture = 7.5F;
        /// <summary>
        /// The angle each exit and each free slot takes.
        /// </summary>
        public float BridgeExitAperture
        {
            get { return _BridgeExitAperture; }
            set { _BridgeExitAperture = value; RedrawBackground(); }
        }
        bool _BridgeShowPolarity;
        public bool BridgeShowPolarity
        {
            get { return _BridgeShowPolarity; }
            set { _BridgeShowPolarity = value; RedrawBackground(); }
        }
        List<ExitEntry> _ExitEntries;
        /// <summary>
        /// The model's own list, never a copy.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<ExitEntry> ExitEntries
        {
            get { return _ExitEntries; }
            set { _ExitEntries = value; RedrawBackground(); }
        }
        Light _BridgeLight;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Light BridgeLight
        {
            get { return _BridgeLight; }
            set { Watch(_BridgeLight, _BridgeLight = value); }
        }
        BridgeSignal _BridgeSignalLL, _BridgeSignalLR, _BridgeSignalRL, _BridgeSignalRR;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BridgeSignal BridgeSignalLL
        {
            get { return _BridgeSignalLL; }
            set { Watch(_BridgeSignalLL, _BridgeSignalLL = value); }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BridgeSignal BridgeSignalLR
        {
            get { return _BridgeSignalLR; }
            set { Watch(_BridgeSignalLR, _BridgeSignalLR = value); }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BridgeSignal BridgeSignalRL
        {
            get { return _BridgeSignalRL; }
            set { Watch(_BridgeSignalRL, _BridgeSignalRL = value); }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BridgeSignal BridgeSignalRR
        {
            get { return _BridgeSignalRR; }
            set { Watch(_BridgeSignalRR, _BridgeSignalRR = value); }
        }

        // Bridge state: the control changes these itself, so they notify.
        float _CurrentAngle;
        public float CurrentAngle
        {
            get { return _CurrentAngle; }
            set { if (_CurrentAngle != value) { _CurrentAngle = value; Invalidate(); Notify(nameof(CurrentAngle), CurrentAngleChanged); } }
        }
        float _RotationAngle;
        public float RotationAngle
        {
            get { return _RotationAngle; }
            set { if (_RotationAngle != value) { _RotationAngle = value; Notify(nameof(RotationAngle), RotationAngleChanged); } }
        }
        int _RotationPosition;
        public int RotationPosition
        {
            get { return _RotationPosition; }
            set { if (_RotationPosition != value) { _RotationPosition = value; Notify(nameof(RotationPosition), RotationPositionChanged); } }
        }
        BridgeTarget _RotationTarget;
        public BridgeTarget RotationTarget
        {
            get { return _RotationTarget; }
            set { if (_RotationTarget != value) { _RotationTarget = value; Notify(nameof(RotationTarget), RotationTargetChanged); } }
        }
        Polarity _BridgePolarity;
        public Polarity BridgePolarity
        {
            get { return _BridgePolarity; }
            set { if (_BridgePolarity != value) { _BridgePolarity = value; Invalidate(); Notify(nameof(BridgePolarity), BridgePolarityChanged); } }
        }
        bool _EmergencyStop;
        public bool EmergencyStop
        {
            get { return _EmergencyStop; }
            set { if (_EmergencyStop != value) { _EmergencyStop = value; Notify(nameof(EmergencyStop), EmergencyStopChanged); } }
        }
        ExitEntry _SelectedEntry;
        /// <summary>
        /// A change raises SelectedEntryChanged before the setter returns; setting the same exit
        /// again raises nothing.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ExitEntry SelectedEntry
        {
            get { return _SelectedEntry; }
            set
            {
                if (_SelectedEntry != value)
                {
                    if (_SelectedEntry != null) _SelectedEntry.Selected = false;
                    _SelectedEntry = value;
                    if (value != null) value.Selected = true;
                    Invalidate();
                    SelectedEntryChanged?.Invoke(this, new ExitEntryEventArgs { ExitEntry = value });
                }
            }
        }

        void Notify(string name, EventHandler changed)
        {
            changed?.Invoke(this, EventArgs.Empty);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// A State change of the light or a signal repaints; a replaced object is no longer
        /// watched.
        /// </summary>
        void Watch(INotifyPropertyChanged old, INotifyPropertyChanged now)
        {
            if (old != null) old.PropertyChanged -= Part_PropertyChanged;
            if (now != null) now.PropertyChanged += Part_PropertyChanged;
            Invalidate();
        }

        void Part_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Invalidate();
        }

        #endregion Properties

        #region Exits

        static float AngleDistance(float a, float b)
        {
            float d = Math.Abs(a - b) % 360;
            return d > 180 ? 360 - d : d;
        }

        /// <summary>
        /// The nearest exit strictly clockwise (or counter-clockwise) of angle, wrapping over 0/360;
        /// null when there is none. An exit at angle itself never counts.
        /// </summary>
        ExitEntry Neighbour(float angle, bool clockwise, bool activeOnly)
        {
            ExitEntry best = null;
            float bestDelta = 360;
            foreach (ExitEntry entry in ExitEntries)
            {
                float delta = ((clockwise ? entry.Angle - angle : angle - entry.Angle) % 360 + 360) % 360;
                if ((entry.Active || !activeOnly) && AngleDistance(entry.Angle, angle) > 0.01F && delta < bestDelta)
                {
                    best = entry;
                    bestDelta = delta;
                }
            }
            return best;
        }

        public ExitEntry ExitEntryNext(float angle)
        {
            return Neighbour(angle, true, false);
        }

        public ExitEntry ExitEntryPrev(float angle)
        {
            return Neighbour(angle, false, false);
        }

        /// <summary>
        /// A slot is free when no exit overlaps it, so exits one aperture away leave it free.
        /// </summary>
        bool IsFree(float slot)
        {
            foreach (ExitEntry entry in ExitEntries)
                if (AngleDistance(entry.Angle, slot) < BridgeExitAperture - 0.01F)
                    return false;
            return true;
        }

        /// <summary>
        /// The angle of the free slot under a client point, or -1 when the point is not on the exit
        /// ring or the slot there is taken.
        /// </summary>
        public float BlankAngleFromPoint(Point clientPoint)
        {
            float angle;
            float radius = Polar(clientPoint, out angle);
            if (BridgeExitAperture <= 0 || radius < PitInnerDiameter / 2F || radius > PitExitDiameter / 2F)
                return -1;
            float slot = (float)(Math.Round(angle / BridgeExitAperture) * BridgeExitAperture) % 360;
            return IsFree(slot) ? slot : -1;
        }

        #endregion Exits

        #region Drawing

        float DrawScale
        {
            get { return PitExitDiameter > 0 ? Math.Min(ClientSize.Width, ClientSize.Height) / (float)PitExitDiameter : 1; }
        }

        /// <summary>
        /// The distance from the pivot in pit units, and the angle, of a client point.
        /// </summary>
        float Polar(Point p, out float angle)
        {
            float x = (p.X - ClientSize.Width / 2F) / DrawScale, y = (p.Y - ClientSize.Height / 2F) / DrawScale;
            angle = (float)(Math.Atan2(x, -y) * 180 / Math.PI);
            if (angle < 0)
                angle += 360;
            return (float)Math.Sqrt(x * x + y * y);
        }

        /// <summary>
        /// The bridge image's size; without an image of at least half the bridge's length, the
        /// bridge's length and a width with the light in the middle.
        /// </summary>
        SizeF BridgeSize
        {
            get { return BridgeImage != null && BridgeImage.Height >= BridgeLength / 2 ? (SizeF)BridgeImage.Size : new SizeF(2 * BridgeLightRect.X + BridgeLightRect.Width, BridgeLength); }
        }

        /// <summary>
        /// Signal 0..3 is LL, LR, RL, RR; LL sits at BridgeSignalLocation in the bridge image, the
        /// others in the mirrored corners, the left end (L*) being at the top.
        /// </summary>
        BridgeSignal[] Signals
        {
            get { return new BridgeSignal[] { BridgeSignalLL, BridgeSignalLR, BridgeSignalRL, BridgeSignalRR }; }
        }

        RectangleF SignalRect(int index)
        {
            SizeF bridge = BridgeSize;
            float x = BridgeSignalLocation.X, y = BridgeSignalLocation.Y;
            if (index % 2 == 1)
                x = bridge.Width - x - BridgeSignalSize.Width;
            if (index >= 2)
                y = bridge.Height - y - BridgeSignalSize.Height;
            return new RectangleF(new PointF(x, y), BridgeSignalSize);
        }

        /// <summary>
        /// Rebuilds the static layer (pit, exits, free slots) at the next paint.
        /// </summary>
        public void RedrawBackground()
        {
            if (background != null)
                background.Dispose();
            background = null;
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RedrawBackground();
        }

        void ToPit(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TranslateTransform(ClientSize.Width / 2F, ClientSize.Height / 2F);
            g.ScaleTransform(DrawScale, DrawScale);
        }

        /// <summary>
        /// Images are drawn at their pixel size, whatever their resolution; null draws nothing.
        /// </summary>
        static void DrawImage(Graphics g, Image image, float x, float y)
        {
            if (image != null)
                g.DrawImage(image, new RectangleF(x, y, image.Width, image.Height));
        }

        /// <summary>
        /// Two rails from y1 to y2 in red and blue, swapped for reversed polarity.
        /// </summary>
        void DrawRails(Graphics g, Polarity polarity, float y1, float y2)
        {
            float x = TrackGauge / 2;
            using (Pen red = new Pen(Color.Red, 2), blue = new Pen(Color.Blue, 2))
            {
                g.DrawLine(polarity == Polarity.Normal ? red : blue, -x, y1, -x, y2);
                g.DrawLine(polarity == Polarity.Normal ? blue : red, x, y1, x, y2);
            }
        }

        /// <summary>
        /// Plain lines and circles lie under the art, so the turntable still shows with blank art.
        /// </summary>
        void DrawBackground(Graphics g)
        {
            ToPit(g);
            float inner = PitInnerDiameter / 2F, outer = PitOuterDiameter / 2F;
            g.DrawEllipse(Pens.Gray, -inner, -inner, 2 * inner, 2 * inner);
            g.DrawEllipse(Pens.Gray, -outer, -outer, 2 * outer, 2 * outer);
            if (PitBackgroundImage != null)
                DrawImage(g, PitBackgroundImage, -PitBackgroundImage.Width / 2F, -PitBackgroundImage.Height / 2F);
            int slots = BridgeExitAperture > 0 ? (int)Math.Round(360 / BridgeExitAperture) : 0;
            for (int slot = 0; slot < slots; slot++)
                if (IsFree(slot * BridgeExitAperture))
                    DrawExit(g, null, slot * BridgeExitAperture, BlankImage);
            foreach (ExitEntry entry in ExitEntries)
                DrawExit(g, entry, entry.Angle, entry.Active ? RailImage : DummyImage);
        }

        void DrawExit(Graphics g, ExitEntry entry, float angle, Image image)
        {
            float inner = PitInnerDiameter / 2F, exit = PitExitDiameter / 2F;
            GraphicsState state = g.Save();
            g.RotateTransform(angle);
            if (entry != null)
                using (Pen pen = new Pen(entry.Active ? Color.DimGray : Color.Silver, entry.Active ? TrackGauge : 2))
                    g.DrawLine(pen, 0, -inner, 0, -exit);
            if (image != null)
                DrawImage(g, image, -image.Width / 2F, -exit);
            if (entry != null && entry.Active && BridgeShowPolarity)
                DrawRails(g, entry.Polarity, -inner, -exit);
            g.Restore(state);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (background == null && ClientSize.Width > 0 && ClientSize.Height > 0)
            {
                background = new Bitmap(ClientSize.Width, ClientSize.Height);
                using (Graphics bg = Graphics.FromImage(background))
                    DrawBackground(bg);
            }
            Graphics g = pe.Graphics;
            if (background != null)
                g.DrawImage(background, new Rectangle(Point.Empty, background.Size));
            ToPit(g);
            if (SelectedEntry != null)
            {
                GraphicsState state = g.Save();
                g.RotateTransform(SelectedEntry.Angle);
                using (Pen pen = new Pen(Color.FromArgb(128, Color.RoyalBlue), BridgeTrackWidth * 2))
                    g.DrawLine(pen, 0, -PitInnerDiameter / 2F, 0, -PitExitDiameter / 2F);
                g.Restore(state);
            }
            g.RotateTransform(CurrentAngle);
            g.FillRectangle(Brushes.Gray, -BridgeTrackWidth, -BridgeLength / 2, 2 * BridgeTrackWidth, BridgeLength);
            SizeF bridge = BridgeSize;
            GraphicsState pivot = g.Save();
            g.TranslateTransform(-bridge.Width / 2, -bridge.Height / 2);
            g.DrawRectangle(Pens.Gray, 0, 0, bridge.Width, bridge.Height);
            DrawImage(g, BridgeImage, 0, 0);
            // Light and signals exist on the Profi controllers only.
            if (BridgeControllerType == ControllerType.Profi_5052 || BridgeControllerType == ControllerType.ProfiStepper_5052 || BridgeControllerType == ControllerType.Profi_5000)
            {
                if (BridgeLight != null && BridgeLight.Show && BridgeLight.State == OnOff.On)
                {
                    g.FillRectangle(Brushes.Yellow, BridgeLightRect);
                    if (BridgeLightImage != null)
                        g.DrawImage(BridgeLightImage, BridgeLightRect);
                }
                for (int index = 0; index < 4; index++)
                {
                    BridgeSignal signal = Signals[index];
                    if (signal == null || signal.State == SignalState.Off)
                        continue;
                    RectangleF rect = SignalRect(index);
                    g.FillEllipse(signal.State == SignalState.Red ? Brushes.Red : Brushes.White, rect);
                    Image image = signal.State == SignalState.Red ? BridgeSignalRedImage : BridgeSignalWhiteImage;
                    if (image != null)
                        g.DrawImage(image, rect);
                }
            }
            g.Restore(pivot);
            if (BridgeShowPolarity)
                DrawRails(g, BridgePolarity, -BridgeLength / 2, BridgeLength / 2);
        }

        #endregion Drawing

        #region Picking

        /// <summary>
        /// A left click on a signal or the light raises BridgeSignalClicked or BridgeLightClicked,
        /// elsewhere inside the pit BridgeCenterClicked. Any button on the exit ring selects the
        /// exit there, or nothing on a free slot, so the context menu acts on what was clicked.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            float angle;
            float radius = Polar(e.Location, out angle);
            if (e.Button == MouseButtons.Left)
            {
                // The point in bridge image coordinates: turned back by CurrentAngle about the pivot.
                double a = (angle - CurrentAngle) * Math.PI / 180;
                PointF p = new PointF(radius * (float)Math.Sin(a) + BridgeSize.Width / 2, -radius * (float)Math.Cos(a) + BridgeSize.Height / 2);
                for (int index = 0; index < 4; index++)
                    if (Signals[index] != null && SignalRect(index).Contains(p))
                    {
                        BridgeSignalClicked?.Invoke(this, new BridgeSignalEventArgs { Signal = Signals[index] });
                        return;
                    }
                if (((RectangleF)BridgeLightRect).Contains(p))
                {
                    BridgeLightClicked?.Invoke(this, new BridgeLightEventArgs { Light = BridgeLight });
                    return;
                }
            }
            if (radius < PitInnerDiameter / 2F)
            {
                if (e.Button == MouseButtons.Left)
                    BridgeCenterClicked?.Invoke(this, EventArgs.Empty);
            }
            else if (radius <= PitExitDiameter / 2F)
            {
                ExitEntry hit = null;
                foreach (ExitEntry entry in ExitEntries)
                    if (AngleDistance(entry.Angle, angle) <= BridgeExitAperture / 2)
                        hit = entry;
                SelectedEntry = hit;
            }
        }

        /// <summary>
        /// Edit mode keys, acting on the selected exit: Insert or + adds an exit after it (AddEntry),
        /// Delete or - removes it (RemoveEntry), Right or Up moves it clockwise (UpEntry), Left or
        /// Down counter-clockwise (DownEntry).
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!EditMode)
                return;
            ExitEntryEventHandler gesture;
            switch (e.KeyCode)
            {
                case Keys.Insert:
                case Keys.Add:
                case Keys.Oemplus:
                    gesture = AddEntry;
                    break;
                case Keys.Delete:
                case Keys.Subtract:
                case Keys.OemMinus:
                    gesture = RemoveEntry;
                    break;
                case Keys.Right:
                case Keys.Up:
                    gesture = UpEntry;
                    break;
                case Keys.Left:
                case Keys.Down:
                    gesture = DownEntry;
                    break;
                default:
                    return;
            }
            e.Handled = true;
            gesture?.Invoke(this, new ExitEntryEventArgs { ExitEntry = SelectedEntry });
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Left || key == Keys.Right || key == Keys.Up || key == Keys.Down || base.IsInputKey(keyData);
        }

        #endregion Picking

        #region Turning

        /// <summary>
        /// Turns clockwise to the next active exit. Thrown lets the bridge's left end stop there,
        /// Closed the right end.
        /// </summary>
        public void TurnRight(ThrownClosed target)
        {
            Step(true, target);
        }

        /// <summary>
        /// Turns counter-clockwise to the next active exit; target as for TurnRight.
        /// </summary>
        public void TurnLeft(ThrownClosed target)
        {
            Step(false, target);
        }

        /// <summary>
        /// Turns half a turn, clockwise for Thrown. The same exit is then served by the other
        /// bridge end.
        /// </summary>
        public void Rotate180(ThrownClosed direction)
        {
            Send(1, direction);
            Start(direction == ThrownClosed.Thrown, RotationAngle + 180, RotationPosition, RotationTarget == BridgeTarget.Left ? BridgeTarget.Right : BridgeTarget.Left);
        }

        /// <summary>
        /// Asks for the emergency stop or its release. EmergencyStop follows from the unit, or at
        /// once in demo, where the turn halts and resumes with it.
        /// </summary>
        public void Emergency(bool stop)
        {
            Send(0, stop ? ThrownClosed.Closed : ThrownClosed.Thrown);
            if (CommandStation.Instance.IsDemo)
            {
                EmergencyStop = stop;
                turnTimer.Enabled = !stop && turning != BridgeTurning.Off;
            }
        }

        void Step(bool clockwise, ThrownClosed target)
        {
            BridgeTarget end = target == ThrownClosed.Thrown ? BridgeTarget.Left : BridgeTarget.Right;
            float offset = end == BridgeTarget.Right ? 180 : 0;
            ExitEntry exit = Neighbour(RotationAngle + offset, clockwise, true);
            if (exit == null)
                return;
            Send(clockwise ? 2 : 3, target);
            Start(clockwise, exit.Angle + offset, exit.Position, end);
        }

        /// <summary>
        /// Sends turnout B+offset (B = TurnoutBaseAddres) on, then off, as a script's turnout
        /// command does: '/' for Thrown, '|' for Closed. In demo the commands are only logged.
        /// </summary>
        void Send(int offset, ThrownClosed state)
        {
            string command = "DR.T:" + (TurnoutBaseAddres + offset) + " " + (state == ThrownClosed.Thrown ? "/" : "|");
            CommandStation.Instance.WriteCOMPort(command + "*", "[DEM]");
            CommandStation.Instance.WriteCOMPort(command + command.Substring(command.Length - 1), "[DEM]");
        }

        void Start(bool clockwise, float angle, int position, BridgeTarget target)
        {
            RotationTarget = target;
            RotationPosition = position;
            RotationAngle = angle % 360;
            turning = clockwise ? BridgeTurning.Right : BridgeTurning.Left;
            reportedSpeed = null;
            // With a unit, its status reports move the bridge.
            turnTimer.Enabled = CommandStation.Instance.IsDemo && !EmergencyStop;
        }

        /// <summary>
        /// The demo motor: fast far from the target, slow within BridgeMotorFastDegree, low within
        /// BridgeTrackAperture. The status is reported when the speed changes and when the bridge
        /// stops, so the main window's lights can blink in between.
        /// </summary>
        void TurnTimer_Tick(object sender, EventArgs e)
        {
            float remaining = ((turning == BridgeTurning.Right ? RotationAngle - CurrentAngle : CurrentAngle - RotationAngle) % 360 + 360) % 360;
            BridgeSpeed speed = remaining <= BridgeTrackAperture ? BridgeSpeed.Low : remaining <= BridgeMotorFastDegree ? BridgeSpeed.Slow : BridgeSpeed.Fast;
            float step = speed == BridgeSpeed.Low ? RotationStepLow : speed == BridgeSpeed.Slow ? RotationStepSlow : RotationStep;
            if (step <= 0 || step >= remaining)
            {
                turnTimer.Stop();
                turning = BridgeTurning.Off;
                CurrentAngle = RotationAngle;
            }
            else
                CurrentAngle = ((CurrentAngle + (turning == BridgeTurning.Right ? step : -step)) % 360 + 360) % 360;
            if (turning == BridgeTurning.Off || speed != reportedSpeed)
            {
                reportedSpeed = speed;
                CommandStation.Instance.TurnTableStatus("[DEM]", turning, RotationAngle, CurrentAngle, RotationTarget, BridgePolarity, speed);
            }
        }

        /// <summary>
        /// The unit's reports move the bridge; the control's own demo reports are skipped.
        /// </summary>
        void Instance_TurnTableStatusChanged(string sender, BridgeTurning turning, float rotationAngle, float currentAngle, BridgeTarget target, Polarity polarity, BridgeSpeed speed)
        {
            if (sender == "[DEM]")
                return;
            turnTimer.Stop();
            this.turning = turning;
            RotationTarget = target;
            RotationAngle = rotationAngle;
            CurrentAngle = currentAngle;
            BridgePolarity = polarity;
        }

        #endregion Turning
    }
}
