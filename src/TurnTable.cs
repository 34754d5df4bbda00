/*
 * Holds the configuration and live state of one turntable as a bindable object, serialized with
 * XmlSerializer and stored as two string values under Program.DR5000Key. Settable properties route
 * changes through NotifyPropertyChanged, which raises PropertyChanged between two
 * CommandStation.PropertyChange calls. Several setters also raise events for read-only properties
 * derived from them, such as AngleIncrement, MaxPositions and the controller flags. The
 * configuration goes to "Config/ConfigXML" through ToString and SaveToRegistry, while rotation,
 * polarity, light and signal state goes separately to "State/StateXML" through the nested
 * StateSave. Live-state setters store silently until Initialized is true, so loading can fill the
 * object without events or registry writes; LoadFromRegistry rebuilds the configuration and then
 * overlays the saved state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Media;
using System.Windows.Forms;
using System.Xml.Serialization;

using Microsoft.Win32;

namespace TELNOTEC
{
    /// <summary>
    /// Serialized under the root element "TurnTable". XmlSerializer writes public read/write
    /// properties not marked XmlIgnore, so ExitEntries, the bridge light and the four signal
    /// objects are part of the configuration XML along with the plain settings.
    /// </summary>
    [XmlRoot(ElementName = "TurnTable")]
    public class TurnTable : INotifyPropertyChanged
    {
        /// <summary>
        /// Runtime-only flag that is never serialized, so a freshly deserialized instance starts
        /// false. While it is false, RotationAngle, CurrentAngle, RotationPosition and
        /// BridgePolarity store values without events, and SaveStateToRegistry and SaveToRegistry
        /// return false without writing. It has to be set true before state changes are persisted.
        /// </summary>
        [XmlIgnore]
        public bool Initialized { get; set; } = false;

        // Miscellaneous

        int _StartUpDelay = 1250;
        public int StartUpDelay
        {
            get { return _StartUpDelay; }
            // The inequality guard means assigning the current value raises no event; the plain
            // setters further down repeat this pattern.
            set { if (_StartUpDelay != value) NotifyPropertyChanged(ref _StartUpDelay, value, nameof(StartUpDelay)); }
        }
        TurntablePanel.TurnTableMake _TurnTableType = TurntablePanel.TurnTableMake.Fleischmann_H0;
        /// <summary>
        /// This is the serialized form of the make, while TurnTableTypeInt is an XmlIgnore integer
        /// mirror of it, and each setter updates the other.
        /// </summary>
        public TurntablePanel.TurnTableMake TurnTableType
        {
            get { return _TurnTableType; }
            set
            {
                if (_TurnTableType != value)
                {
                    NotifyPropertyChanged(ref _TurnTableType, value, nameof(TurnTableType));
                    // After the make is stored, raise events for each derived read-only property
                    // that reads TurnTableType, so bound views query them again.
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanEditBridgeParams)));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AngleIncrement)));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MaxPositions)));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MinPositions)));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsRocoH0Turntable)));
                    // The guard ends the mutual update: setting a make whose integer value is 2
                    // sets TurnTableTypeInt to 2, and that setter finds (int)TurnTableType already
                    // equal to 2 and does not call back.
                    if (TurnTableTypeInt != (int)value) TurnTableTypeInt = (int)value;
                }
            }
        }
        bool _CType = false;
        public bool CType
        {
            get { return _CType; }
            set { if (_CType != value) NotifyPropertyChanged(ref _CType, value, nameof(CType)); }
        }
        int _MarklinMode = 0;       // used for Marklin mode settings
        public int MarklinMode
        {
            get { return _MarklinMode; }
            set
            {
                if (_MarklinMode != value)
                {
                    NotifyPropertyChanged(ref _MarklinMode, value, nameof(MarklinMode));
                    // Each call stores the same value in _MarklinMode again and raises one name;
                    // ShowPolarity and PolarityVisible both depend on MarklinMode, so they are
                    // announced along with it.
                    NotifyPropertyChanged(ref _MarklinMode, value, nameof(ShowPolarity));
                    NotifyPropertyChanged(ref _MarklinMode, value, nameof(PolarityVisible));
                }
            }
        }
        int _TurnTableTypeInt = 1;    // used for configuration of turntable type
        [XmlIgnore]
        public int TurnTableTypeInt
        {
            get { return _TurnTableTypeInt; }
            set
            {
                if (_TurnTableTypeInt != value)
                {
                    NotifyPropertyChanged(ref _TurnTableTypeInt, value, nameof(TurnTableTypeInt));
                    // The cast accepts any integer, including values that match no defined make,
                    // and passes it on to the TurnTableType setter.
                    if ((int)TurnTableType != value) TurnTableType = (TurntablePanel.TurnTableMake)value;
                }
            }
        }
        TurntablePictureBox.Protocol _ControlProtocol = TurntablePictureBox.Protocol.Fleischmann;
        public TurntablePictureBox.Protocol ControlProtocol
        {
            get { return _ControlProtocol; }
            set
            {
                if (_ControlProtocol != value)
                {
                    NotifyPropertyChanged(ref _ControlProtocol, value, nameof(ControlProtocol));
                }
            }
        }
        TurntablePictureBox.ControllerType _ControllerType = TurntablePictureBox.ControllerType.Basic_5052;
        public TurntablePictureBox.ControllerType ControllerType
        {
            get { return _ControllerType; }
            set 
            { 
                if (_ControllerType != value) 
                {
                    NotifyPropertyChanged(ref _ControllerType, value, nameof(ControllerType));
                    // ControllerType and ControllerTypeInt mirror each other in the same way as
                    // TurnTableType and TurnTableTypeInt, and the same guard ends the exchange.
                    if (ControllerTypeInt != (int)value) ControllerTypeInt = (int)value;
                    // The three capability flags below are computed from ControllerType, so they
                    // are re-announced after each controller change.
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsPlusController)));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsStepperController)));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsProfiController)));
                }
            }
        }
        int _ControllerTypeInt = 0;     // used for configuration of command station controller adapter
        [XmlIgnore]
        public int ControllerTypeInt
        {
            get { return _ControllerTypeInt; }
            set
            {
                if (_ControllerTypeInt != value)
                {
                    NotifyPropertyChanged(ref _ControllerTypeInt, value, nameof(ControllerTypeInt));
                    if ((int)ControllerType != value) ControllerType = (TurntablePictureBox.ControllerType)value;
                }
            }
        }
        [XmlIgnore]
        public bool IsPlusController
        {
            get 
            { 
                // True for BasicPlus_5052, Profi_5000 and Profi_5052; the empty setter discards
                // any assigned value, so the result depends only on ControllerType.
                return ControllerType == TurntablePictureBox.ControllerType.BasicPlus_5052 || 
                       ControllerType == TurntablePictureBox.ControllerType.Profi_5000 || 
                           ControllerType == TurntablePictureBox.ControllerType.Profi_5052; 
            }
            set {}
        }
        [XmlIgnore]
        public bool IsStepperController
        {
            get
            {
                // True for Stepper_5052 and ProfiStepper_5052 only.
                return ControllerType == TurntablePictureBox.ControllerType.Stepper_5052 ||
                           ControllerType == TurntablePictureBox.ControllerType.ProfiStepper_5052;
            }
            set { }
        }
        [XmlIgnore]
        public bool IsStepperOrPlusController
        {
            get
            {
                // Every Profi type makes this true: Profi_5000 and Profi_5052 count as plus
                // controllers, and ProfiStepper_5052 counts as a stepper controller.
                return IsStepperController || IsPlusController;
            }
            set { }
        }
        [XmlIgnore]
        public bool IsProfiController
        {
            get 
            { 
                // Overlaps the other flags: Profi_5000 and Profi_5052 are also plus controllers,
                // and ProfiStepper_5052 is also a stepper controller.
                return ControllerType == TurntablePictureBox.ControllerType.Profi_5000 || 
                       ControllerType == TurntablePictureBox.ControllerType.Profi_5052 ||
                           ControllerType == TurntablePictureBox.ControllerType.ProfiStepper_5052; 
            }
            set {}
        }

        // Rotation settings

        [XmlIgnore]
        public float AngleIncrement
        {
            // The Roco_H0 make always gives 9 degrees; otherwise 0 positions fall back to 7.5
            // degrees, and a count divides the full circle, e.g. 24 positions give 15 and 48 give
            // 7.5.
            get { return TurnTableType == TurntablePanel.TurnTableMake.Roco_H0 ? 9F : Positions == 0 ? 7.5F : 360F / Positions; }
            set { }
        }
        [XmlIgnore]
        public bool CanAngleIncrement
        {
            // True only while Positions is 0; it does not check TurnTableType, so it can be true
            // for Roco_H0 even though AngleIncrement then returns 9.
            get { return Positions == 0; }
            set { }
        }
        [XmlIgnore]
        public bool CanEditBridgeParams
        {
            // Bridge dimensions are editable only for the Custom make; the TurnTableType setter
            // raises this name so editors follow a make change.
            get { return TurnTableType == TurntablePanel.TurnTableMake.Custom; }
            set { }
        }
        [XmlIgnore]
        public bool IsRocoH0Turntable
        {
            get { return TurnTableType == TurntablePanel.TurnTableMake.Roco_H0; }
            set { }
        }
        bool _ShowPolarity = false;
        public bool ShowPolarity
        {
            // The stored flag is combined with PolarityVisible, so with a nonzero MarklinMode this
            // reads false even if the flag is true, and that false is what SaveStateToRegistry
            // stores.
            get { return _ShowPolarity && PolarityVisible; }
            set 
            { 
                if (_ShowPolarity != value)
                {
                    NotifyPropertyChanged(ref _ShowPolarity, value, nameof(ShowPolarity));
                    // This setter has no Initialized check of its own; SaveStateToRegistry returns
                    // false without writing until the object is initialized.
                    SaveStateToRegistry();        // if polarity state changes, tell the world
                }
            }
        }
        [XmlIgnore]
        public bool PolarityVisible 
        { 
            // Polarity is shown only when MarklinMode is 0; any other mode hides it and forces
            // ShowPolarity to read false.
            get { return MarklinMode == 0; } set { }
        }

        // Turntable or bridge entries - position and angle needed for each entry

        public List<TurntablePictureBox.ExitEntry> ExitEntries { get; set; }
        public TurnTable()
        {
            // The light and signals are assigned through their property setters, so each new
            // object is subscribed to LightOrSignals_PropertyChanged. SaveStateToRegistry and
            // LoadStateFromRegistry read their State values.
            ExitEntries = new List<TurntablePictureBox.ExitEntry>();
            BridgeSignalLL = new TurntablePictureBox.BridgeSignal();
            BridgeSignalLR = new TurntablePictureBox.BridgeSignal();
            BridgeSignalRL = new TurntablePictureBox.BridgeSignal();
            BridgeSignalRR = new TurntablePictureBox.BridgeSignal();
            BridgeLight = new TurntablePictureBox.Light();
        }
        int _Positions = 0;
        public int Positions
        {
            get { return _Positions; }
            set
            {
                if (_Positions != value) NotifyPropertyChanged(ref _Positions, value, nameof(Positions));
                // Only the Positions event is guarded by the change check; the four
                // derived-property events below are raised on every assignment, even when the
                // value is unchanged.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AngleIncrement)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanAngleIncrement)));     // readonly
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MaxPositions)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MinPositions)));
            }
        }
        [XmlIgnore]
        public float MaxPositions 
        { 
            // Roco_H0 gives 40; otherwise any count below 24 (including 0) gives 48, and larger
            // counts are used as they are, e.g. 72 gives 72.
            get { return TurnTableType == TurntablePanel.TurnTableMake.Roco_H0 ? 40 : Positions < 24 ? 48 : Positions; }
            set { }
        }
        [XmlIgnore]
        public float MinPositions { get { return -MaxPositions; } set { } }       
        float _RotationStep;
        public float RotationStep
        {
            get { return _RotationStep; }
            set { if (_RotationStep != value) NotifyPropertyChanged(ref _RotationStep, value, nameof(RotationStep)); }
        }
        float _RotationStepSlow;
        public float RotationStepSlow
        {
            get { return _RotationStepSlow; }
            set { if (_RotationStepSlow != value) NotifyPropertyChanged(ref _RotationStepSlow, value, nameof(RotationStepSlow)); }
        }
        float _RotationStepLow;
        public float RotationStepLow
        {
            get { return _RotationStepLow; }
            set { if (_RotationStepLow != value) NotifyPropertyChanged(ref _RotationStepLow, value, nameof(RotationStepLow)); }
        }
        float _RotationAngle;
        public float RotationAngle
        {
            get { return _RotationAngle; }
            set
            {
                if (_RotationAngle != value)
                {
                    // Before initialization the value is only stored, which lets deserialization
                    // and LoadStateFromRegistry restore it without events. After initialization,
                    // each change is announced and the state XML is rewritten.
                    if (Initialized)
                    {
                        NotifyPropertyChanged(ref _RotationAngle, value, nameof(RotationAngle));
                        SaveStateToRegistry();
                    }
                    else
                        _RotationAngle = value;
                }
            }
        }
        float _CurrentAngle;
        /// <summary>
        /// CurrentAngle is not a StateSave member, yet a change here after initialization still
        /// rewrites the saved state of the other fields.
        /// </summary>
        public float CurrentAngle 
        {
            get { return _CurrentAngle; }
            set
            {
                if (_CurrentAngle != value)
                {
                    if (Initialized)
                    {
                        NotifyPropertyChanged(ref _CurrentAngle, value, nameof(CurrentAngle));
                        SaveStateToRegistry();
                    }
                    else
                        _CurrentAngle = value;
                }
            }
        }
        TurntablePictureBox.BridgeTarget _RotationTarget = TurntablePictureBox.BridgeTarget.Left;
        public TurntablePictureBox.BridgeTarget RotationTarget
        {
            get { return _RotationTarget; }
            // RotationTarget is part of StateSave, but this setter does not call
            // SaveStateToRegistry; a new target is written only when another state change triggers
            // a save.
            set { if (_RotationTarget != value) NotifyPropertyChanged(ref _RotationTarget, value, nameof(RotationTarget)); }
        }
        int _RotationPosition = 0;
        public int RotationPosition
        {
            get { return _RotationPosition; }
            set
            {
                if (_RotationPosition != value)
                {
                    // Same two-phase behavior as RotationAngle: silent store before
                    // initialization, event and state save after.
                    if (Initialized)
                    {
                        NotifyPropertyChanged(ref _RotationPosition, value, nameof(RotationPosition));
                        SaveStateToRegistry();
                    }
                    else
                        _RotationPosition = value;
                }
            }
        }
        // Bridge Entry Polarity States

        TurntablePictureBox.Polarity _BridgePolarity;
        public TurntablePictureBox.Polarity BridgePolarity
        {
            get { return _BridgePolarity; }
            set
            {
                if (_BridgePolarity != value)
                {
                    // Same two-phase behavior as RotationAngle: a reported polarity is stored
                    // silently before initialization and persisted on each change afterwards.
                    if (Initialized)
                    {
                        NotifyPropertyChanged(ref _BridgePolarity, value, nameof(BridgePolarity));
                        SaveStateToRegistry();          // if the bridge reported polarity changes for any reason, tell the world
                    }
                    else
                        _BridgePolarity = value;
                }
            }
        }
        float _BridgePolarityAngle = 90;            // don't make sense to put it on the entry because it is a property of the bridge, not the entry
        public float BridgePolarityAngle
        {
            get { return _BridgePolarityAngle; }
            set { if (_BridgePolarityAngle != value) NotifyPropertyChanged(ref _BridgePolarityAngle, value, nameof(BridgePolarityAngle)); }
        }

        // Bridge Light and Signals States

        TurntablePictureBox.Light _BridgeLight;
        public TurntablePictureBox.Light BridgeLight
        {
            get { return _BridgeLight; }
            set 
            { 
                if (_BridgeLight != value) 
                {
                    // Unhook the old light before replacing it, so a discarded object can no
                    // longer trigger saves. The new one is hooked after the event, and assigning
                    // null leaves nothing subscribed.
                    if (_BridgeLight != null) _BridgeLight.PropertyChanged -= LightOrSignals_PropertyChanged;
                    NotifyPropertyChanged(ref _BridgeLight, value, nameof(BridgeLight));
                    if (value != null) value.PropertyChanged += LightOrSignals_PropertyChanged;
                }
            }
        }
        TurntablePictureBox.BridgeSignal _BridgeSignalLL;
        /// <summary>
        /// Each of the four signals follows the BridgeLight pattern: unsubscribe the old object,
        /// store and announce, then subscribe the new one.
        /// </summary>
        public TurntablePictureBox.BridgeSignal BridgeSignalLL 
        { 
            get { return _BridgeSignalLL; } 
            set 
            {
                if (_BridgeSignalLL != value)
                {
                    if (_BridgeSignalLL != null) _BridgeSignalLL.PropertyChanged -= LightOrSignals_PropertyChanged;
                    NotifyPropertyChanged(ref _BridgeSignalLL, value, nameof(BridgeSignalLL)); 
                    if (value != null) value.PropertyChanged += LightOrSignals_PropertyChanged;
                }
            }
        }
        TurntablePictureBox.BridgeSignal _BridgeSignalLR;
        public TurntablePictureBox.BridgeSignal BridgeSignalLR
        {
            get { return _BridgeSignalLR; }
            set
            {
                if (_BridgeSignalLR != value)
                {
                    if (_BridgeSignalLR != null) _BridgeSignalLR.PropertyChanged -= LightOrSignals_PropertyChanged;
                    NotifyPropertyChanged(ref _BridgeSignalLR, value, nameof(BridgeSignalLR));
                    if (value != null) value.PropertyChanged += LightOrSignals_PropertyChanged;
                }
            }
        }
        TurntablePictureBox.BridgeSignal _BridgeSignalRL;
        public TurntablePictureBox.BridgeSignal BridgeSignalRL
        {
            get { return _BridgeSignalRL; }
            set
            {
                if (_BridgeSignalRL != value)
                {
                    if (_BridgeSignalRL != null) _BridgeSignalRL.PropertyChanged -= LightOrSignals_PropertyChanged;
                    NotifyPropertyChanged(ref _BridgeSignalRL, value, nameof(BridgeSignalRL));
                    if (value != null) value.PropertyChanged += LightOrSignals_PropertyChanged;
                }
            }
        }
        TurntablePictureBox.BridgeSignal _BridgeSignalRR;
        public TurntablePictureBox.BridgeSignal BridgeSignalRR
        {
            get { return _BridgeSignalRR; }
            set
            {
                if (_BridgeSignalRR != value)
                {
                    if (_BridgeSignalRR != null) _BridgeSignalRR.PropertyChanged -= LightOrSignals_PropertyChanged;
                    NotifyPropertyChanged(ref _BridgeSignalRR, value, nameof(BridgeSignalRR));
                    if (value != null) value.PropertyChanged += LightOrSignals_PropertyChanged;
                }
            }
        }

        // Bridge physical configuration

        float _BridgeLength;
        public float BridgeLength
        {
            get { return _BridgeLength; }
            set { if (_BridgeLength != value) NotifyPropertyChanged(ref _BridgeLength, value, nameof(BridgeLength)); }
        }
        float _TrackGauge;
        public float TrackGauge
        {
            get { return _TrackGauge; }
            set { if (_TrackGauge != value) NotifyPropertyChanged(ref _TrackGauge, value, nameof(TrackGauge)); }
        }
        /// <summary>
        /// These auto-properties raise no PropertyChanged, unlike the backed properties around
        /// them. They are still written with the configuration.
        /// </summary>
        public int BridgeSensorsTurnout { get; set; }
        public ThrownClosed BridgeSensorsOn { get; set; }

        // Bridge polarity setting turnout for 24 position action

        public int BridgePolarityTurnout { get; set; }
        public ThrownClosed BridgePolarityNormal { get; set; }

        // Bridge Motor configuration

        int _BridgeMotorAddress = 5052;
        /// <summary>
        /// The motor, timing, address and feedback settings below all use the guarded setter
        /// pattern. They are persisted only as part of the configuration XML and not with the live
        /// state.
        /// </summary>
        public int BridgeMotorAddress
        {
            get { return _BridgeMotorAddress; }
            set { if (_BridgeMotorAddress != value) NotifyPropertyChanged(ref _BridgeMotorAddress, value, nameof(BridgeMotorAddress)); }
        }
        int _BridgeMotorFunction = 0;
        public int BridgeMotorFunction
        {
            get { return _BridgeMotorFunction; }
            set { if (_BridgeMotorFunction != value) NotifyPropertyChanged(ref _BridgeMotorFunction, value, nameof(BridgeMotorFunction)); }
        }
        int _BridgeMotorFastSpeed = 126;
        public int BridgeMotorFastSpeed
        {
            get { return _BridgeMotorFastSpeed; }
            set { if (_BridgeMotorFastSpeed != value) NotifyPropertyChanged(ref _BridgeMotorFastSpeed, value, nameof(BridgeMotorFastSpeed)); }
        }
        int _BridgeMotorSlowSpeed = 90;
        public int BridgeMotorSlowSpeed
        {
            get { return _BridgeMotorSlowSpeed; }
            set { if (_BridgeMotorSlowSpeed != value) NotifyPropertyChanged(ref _BridgeMotorSlowSpeed, value, nameof(BridgeMotorSlowSpeed)); }
        }
        int _BridgeMotorLowSpeed = 70;
        public int BridgeMotorLowSpeed
        {
            get { return _BridgeMotorLowSpeed; }
            set { if (_BridgeMotorLowSpeed != value) NotifyPropertyChanged(ref _BridgeMotorLowSpeed, value, nameof(BridgeMotorLowSpeed)); }
        }
        int _BridgeMotorCompensation = 0;
        public int BridgeMotorCompensation
        {
            get { return _BridgeMotorCompensation; }
            set { if (_BridgeMotorCompensation != value) NotifyPropertyChanged(ref _BridgeMotorCompensation, value, nameof(BridgeMotorCompensation)); }
        }
        float _BridgeMotorFastDegree = 15;
        public float BridgeMotorFastDegree
        {
            get { return _BridgeMotorFastDegree; }
            set { if (_BridgeMotorFastDegree != value) NotifyPropertyChanged(ref _BridgeMotorFastDegree, value, nameof(BridgeMotorFastDegree)); }
        }
        int _BridgeMotorAcceleration = 40;
        public int BridgeMotorAcceleration
        {
            get { return _BridgeMotorAcceleration; }
            set { if (_BridgeMotorAcceleration != value) NotifyPropertyChanged(ref _BridgeMotorAcceleration, value, nameof(BridgeMotorAcceleration)); }
        }
        int _BridgeMotorDeceleration = 10;
        public int BridgeMotorDeceleration
        {
            get { return _BridgeMotorDeceleration; }
            set { if (_BridgeMotorDeceleration != value) NotifyPropertyChanged(ref _BridgeMotorDeceleration, value, nameof(BridgeMotorDeceleration)); }
        }
        int _BridgeMotorPWMLowFreq = 0;
        public int BridgeMotorPWMLowFreq
        {
            get { return _BridgeMotorPWMLowFreq; }
            set { if (_BridgeMotorPWMLowFreq != value) NotifyPropertyChanged(ref _BridgeMotorPWMLowFreq, value, nameof(BridgeMotorPWMLowFreq)); }
        }
        int _BridgeMotorWait = 1000;
        public int BridgeMotorWait
        {
            get { return _BridgeMotorWait; }
            set { if (_BridgeMotorWait != value) NotifyPropertyChanged(ref _BridgeMotorWait, value, nameof(BridgeMotorWait)); }
        }
        int _BridgePulseTime = 250;
        public int BridgePulseTime
        {
            get { return _BridgePulseTime; }
            set { if (_BridgePulseTime != value) NotifyPropertyChanged(ref _BridgePulseTime, value, nameof(BridgePulseTime)); }
        }
        int _BridgePulseWait = 750;
        public int BridgePulseWait
        {
            get { return _BridgePulseWait; }
            set { if (_BridgePulseWait != value) NotifyPropertyChanged(ref _BridgePulseWait, value, nameof(BridgePulseWait)); }
        }
        int _BridgeMotorStepsPerRev = 48;
        public int BridgeMotorStepsPerRev             // used for stepper motor turntables
        {
            get { return _BridgeMotorStepsPerRev; }
            set { if (_BridgeMotorStepsPerRev != value) NotifyPropertyChanged(ref _BridgeMotorStepsPerRev, value, nameof(BridgeMotorStepsPerRev)); }
        }
        int _BridgeMotorStepsBacklash = 0;
        public int BridgeMotorStepsBacklash             // used for stepper motor turntables
        {
            get { return _BridgeMotorStepsBacklash; }
            set { if (_BridgeMotorStepsBacklash != value) NotifyPropertyChanged(ref _BridgeMotorStepsBacklash, value, nameof(BridgeMotorStepsBacklash)); }
        }
        int _BridgeMotorSensorMode = 0;
        public int BridgeMotorSensorMode
        {
            get { return _BridgeMotorSensorMode; }
            set { if (_BridgeMotorSensorMode != value) NotifyPropertyChanged(ref _BridgeMotorSensorMode, value, nameof(BridgeMotorSensorMode)); }
        }
        int _TurnoutBaseAddres = 200;
        public int TurnoutBaseAddres
        {
            get { return _TurnoutBaseAddres; }
            set { if (_TurnoutBaseAddres != value) NotifyPropertyChanged(ref _TurnoutBaseAddres, value, nameof(TurnoutBaseAddres)); }
        }
        int _TurnoutBridgeEnterSignal = 256;
        public int TurnoutBridgeEnterSignal
        {
            get { return _TurnoutBridgeEnterSignal; }
            set { if (_TurnoutBridgeEnterSignal != value) NotifyPropertyChanged(ref _TurnoutBridgeEnterSignal, value, nameof(TurnoutBridgeEnterSignal)); }
        }
        int _TurnoutBridgeLeaveSignal = 257;
        public int TurnoutBridgeLeaveSignal
        {
            get { return _TurnoutBridgeLeaveSignal; }
            set { if (_TurnoutBridgeLeaveSignal != value) NotifyPropertyChanged(ref _TurnoutBridgeLeaveSignal, value, nameof(TurnoutBridgeLeaveSignal)); }
        }
        int _BridgeTurningFeedback = 1052;
        public int BridgeTurningFeedback
        {
            get { return _BridgeTurningFeedback; }
            set { if (_BridgeTurningFeedback != value) NotifyPropertyChanged(ref _BridgeTurningFeedback, value, nameof(BridgeTurningFeedback)); }
        }
        int _BridgeTurningStopped = 0;
        public int BridgeTurningStopped
        {
            get { return _BridgeTurningStopped; }
            set { if (_BridgeTurningStopped != value) NotifyPropertyChanged(ref _BridgeTurningStopped, value, nameof(BridgeTurningStopped)); }
        }
        int _BridgeFeedback = 1152;
        public int BridgeFeedback
        {
            get { return _BridgeFeedback; }
            set { if (_BridgeFeedback != value) NotifyPropertyChanged(ref _BridgeFeedback, value, nameof(BridgeFeedback)); }
        }
        int _BridgeBlock = 1152;
        public int BridgeBlock
        {
            get { return _BridgeBlock; }
            set { if (_BridgeBlock != value) NotifyPropertyChanged(ref _BridgeBlock, value, nameof(BridgeBlock)); }
        }
        int _EmergencyFeedback = 1252;
        public int EmergencyFeedback
        {
            get { return _EmergencyFeedback; }
            set { if (_EmergencyFeedback != value) NotifyPropertyChanged(ref _EmergencyFeedback, value, nameof(EmergencyFeedback)); }
        }
        bool _EmergencyStop = false;
        /// <summary>
        /// Runtime flag excluded from the configuration, so every deserialized instance starts with
        /// it false.
        /// </summary>
        [XmlIgnore]
        public bool EmergencyStop
        {
            get { return _EmergencyStop; }
            set { if (_EmergencyStop != value) NotifyPropertyChanged(ref _EmergencyStop, value, nameof(EmergencyStop)); }
        }
        [XmlIgnore]
        bool _NoVoltage = false;

        public bool NoVoltage
        {
            get { return _NoVoltage; }
            set { if (_NoVoltage != value) NotifyPropertyChanged(ref _NoVoltage, value, nameof(NoVoltage)); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Assigns through the ref parameter and raises PropertyChanged for the given name, which
        /// need not be the property that owns the field, as the MarklinMode setter shows. It
        /// returns the new value.
        /// </summary>
        private T NotifyPropertyChanged<T>(ref T setval, T newval, string info)
        {
            // The assignment and event are bracketed by PropertyChange(true) and
            // PropertyChange(false). If a handler throws, the exception leaves before the false
            // call is made.
            CommandStation.PropertyChange(true);
            setval = newval;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
            CommandStation.PropertyChange(false);
            return newval;
        }
        public delegate void EntriesEventHandler();
        /// <summary>
        /// Separate parameterless notification for ExitEntries. Adding to or removing from the list
        /// raises nothing, so code that edits entries must call EntriesUpdated.
        /// </summary>
        public event EntriesEventHandler EntriesChanged;
        public void EntriesUpdated()
        {
            EntriesChanged?.Invoke();
        }

        /// <summary>
        /// Only a change named "State" on the light or a signal triggers a state save. Other
        /// property changes on those objects are ignored here.
        /// </summary>
        void LightOrSignals_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "State") SaveStateToRegistry();       // if light or sight changes for any reason, tell the world
        }

        // State Maintenance

        // Do not include in configuration save
        [XmlRoot(ElementName ="BridgeState")]
        public class StateSave
        {
            /// <summary>
            /// Snapshot of the live bridge state, kept apart from the configuration. The light and
            /// signals are reduced to their State values, so only those enum values are serialized
            /// here.
            /// </summary>
            public float RotationAngle { get; set; }
            public TurntablePictureBox.BridgeTarget RotationTarget { get; set; }
            public int RotationPosition { get; set; }
            public TurntablePictureBox.Polarity BridgePolarity { get; set; }
            public bool ShowPolarity { get; set; }
            public TurntablePictureBox.OnOff BridgeLight { get; set; }
            public TurntablePictureBox.SignalState BridgeSignalLL { get; set; }
            public TurntablePictureBox.SignalState BridgeSignalLR { get; set; }
            public TurntablePictureBox.SignalState BridgeSignalRL { get; set; }
            public TurntablePictureBox.SignalState BridgeSignalRR { get; set; }
        }
        public bool SaveStateToRegistry()
        {
            // An uninitialized instance never writes state, which keeps loading and construction
            // from overwriting the stored snapshot.
            if (!Initialized) return false;
            try
            {
                // ShowPolarity is read through its getter, so MarklinMode can turn it false here.
                // A null light or signal throws, lands in the catch and makes the method return
                // false.
                StateSave stateSave = new StateSave
                {
                    RotationAngle = RotationAngle,
                    RotationTarget = RotationTarget,
                    RotationPosition = RotationPosition,
                    BridgeLight = BridgeLight.State,
                    BridgePolarity = BridgePolarity,
                    ShowPolarity = ShowPolarity,
                    BridgeSignalLL = BridgeSignalLL.State,
                    BridgeSignalLR = BridgeSignalLR.State,
                    BridgeSignalRL = BridgeSignalRL.State,
                    BridgeSignalRR = BridgeSignalRR.State
                };
                MemoryStream mStream = new MemoryStream();
                XmlSerializer sxml = new XmlSerializer(typeof(StateSave));
                sxml.Serialize(mStream, stateSave);
                // Rewind after serializing so the reader starts at the beginning of the XML just
                // written.
                mStream.Seek(0, SeekOrigin.Begin);

                StreamReader strReader = new StreamReader(mStream);
                // The whole snapshot is stored as one string value. A null DR5000Key throws here
                // and is turned into a false result by the catch.
                Program.DR5000Key.SetValue("State/StateXML", strReader.ReadToEnd());

                strReader.Close();
                mStream.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the configuration XML, or null if serialization throws, since the exception is
        /// swallowed.
        /// </summary>
        public string ToString()
        {
            string s = null;
            try
            {
                MemoryStream mStream = new MemoryStream();
                XmlSerializer sxml = new XmlSerializer(typeof(TurnTable));
                // The object serialized is CommandStation.Instance.tt and not necessarily this
                // instance, so SaveToRegistry stores whatever that instance holds.
                sxml.Serialize(mStream, CommandStation.Instance.tt);
                mStream.Seek(0, SeekOrigin.Begin);

                StreamReader strReader = new StreamReader(mStream);
                s = strReader.ReadToEnd();

                strReader.Close();
                mStream.Close();
            }
            catch (Exception)
            {
            }
            return s;
        }
        public TurnTable FromString(string s)
        {
            // Null or empty input returns null immediately, without deserializing or reading any
            // saved state.
            if (String.IsNullOrEmpty(s)) return null;
            TurnTable tt = null;
            if (s != null)
            {
                try
                {
                    // The capacity is only an initial size and the stream grows as needed.
                    // WriteLine adds a trailing line break after the XML root, which the
                    // deserializer accepts as whitespace.
                    MemoryStream mStream = new MemoryStream(s.Length * 2);
                    StreamWriter strWriter = new StreamWriter(mStream);
                    strWriter.WriteLine(s);
                    strWriter.Flush();

                    mStream.Seek(0, SeekOrigin.Begin);

                    XmlSerializer sxml = new XmlSerializer(typeof(TurnTable));
                    // Any parse failure is swallowed by the empty catch, leaving tt null so the
                    // method returns null.
                    tt = sxml.Deserialize(mStream) as TurnTable;

                    strWriter.Close();
                    mStream.Close();
                }
                catch (Exception)
                {
                }
            }
            // Overlays the saved live state on the new instance. Because Initialized is false on a
            // fresh instance, the restored values are stored without events or state saves.
            if (tt != null) tt.LoadStateFromRegistry();
            return tt;
        }
        public bool SaveToRegistry()
        {
            // Returns false when the key is missing, when the instance is not initialized, or when
            // ToString yields null or empty XML. Otherwise it writes the configuration and returns
            // true.
            if (Program.DR5000Key != null)
            {
                if (!Initialized) return false;
                string s = ToString();
                if (string.IsNullOrEmpty(s)) return false;
                Program.DR5000Key.SetValue("Config/ConfigXML", s);
                return true;
            }
            else
                return false;
        }
        public TurnTable LoadFromRegistry()
        {
            TurnTable tt = null;
            // A missing "Config/ConfigXML" value comes back as null, and FromString then returns
            // null; LoadFromRegistry therefore returns null too.
            if (Program.DR5000Key != null) tt = FromString(Program.DR5000Key.GetValue("Config/ConfigXML", null) as string);
            if (tt != null) tt.LoadStateFromRegistry();
            return tt;
        }
        public bool LoadStateFromRegistry()
        {
            // Returns false without reading while CommandStation.Importing is true or when there
            // is no registry key.
            if (Program.DR5000Key != null && !CommandStation.Importing)
            {
                string s = Program.DR5000Key.GetValue("State/StateXML", null) as string;
                if (s != null)
                {
                    MemoryStream mStream = new MemoryStream(s.Length * 2);
                    StreamWriter strWriter = new StreamWriter(mStream);
                    strWriter.WriteLine(s);
                    strWriter.Flush();

                    mStream.Seek(0, SeekOrigin.Begin);

                    XmlSerializer sxml = new XmlSerializer(typeof(StateSave));
                    // This parse is not wrapped in a try, so a malformed stored snapshot throws
                    // out of this method to its caller.
                    StateSave stateSave = sxml.Deserialize(mStream) as StateSave;

                    strWriter.Close();
                    mStream.Close();

                    // The values go through the normal setters. On an uninitialized instance they
                    // are stored silently; on an initialized one, each changed value raises its
                    // event and writes a partly restored snapshot back to the registry.
                    RotationAngle = stateSave.RotationAngle;
                    RotationTarget = stateSave.RotationTarget;
                    RotationPosition = stateSave.RotationPosition;
                    BridgePolarity = stateSave.BridgePolarity;
                    ShowPolarity = stateSave.ShowPolarity;
                    BridgeLight.State = stateSave.BridgeLight;
                    BridgeSignalLL.State = stateSave.BridgeSignalLL;
                    BridgeSignalRL.State = stateSave.BridgeSignalRL;
                    BridgeSignalLR.State = stateSave.BridgeSignalLR;
                    BridgeSignalRR.State = stateSave.BridgeSignalRR;
                    return true;
                }
            }
            // Also reached when no state value is stored, so a first run returns false and keeps
            // the configured defaults.
            return false;
        }
    }
}
