/*
 * Tests drive a TurntablePictureBox subclass with no bridge image and check both its turning and
 * its mouse and keyboard handling. Turns run on the control's own timer: Turn subscribes to the
 * global CommandStation status event, starts the turn, and then pumps messages until an Off report
 * arrives. After that the tests check the final angle, position and bridge end. The other tests
 * check exit lookups that wrap past 0, click selection, Delete in edit mode, signal hits and
 * free-slot angles, using pixel coordinates measured from the pivot at (213, 213).
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Turning = TELNOTEC.TurntablePictureBox.BridgeTurning;

namespace TELNOTEC.Tests
{
    /// <summary>
    /// The picture box in demo. Needs an X display: run under xvfb-run -a. Status events and demo
    /// mode are global, so these share the collection of the tests that connect a unit.
    /// </summary>
    [Collection("CommandStation")]
    public class TurntablePictureBoxTests
    {
        /// <summary>
        /// 426 pixels square, so one pit unit is one pixel and the pivot is at (213, 213).
        /// </summary>
        class Box : TurntablePictureBox
        {
            public Box(params float[] angles)
            {
                Size = new Size(426, 426);
                // Mono runs a timer only on a thread that has a message queue; a handle makes one.
                CreateHandle();
                // All three step sizes are set to the same value, so a turn advances by the same
                // amount whichever step the control uses.
                RotationStep = RotationStepSlow = RotationStepLow = 10;
                // Positions are 1-based in list order, so RotationPosition 2 means the second
                // angle passed in.
                for (int i = 0; i < angles.Length; i++)
                    ExitEntries.Add(new ExitEntry { Angle = angles[i], Position = i + 1 });
            }
            public void Press(int x, int y)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }
            public void Key(Keys key)
            {
                OnKeyDown(new KeyEventArgs(key));
            }
        }

        /// <summary>
        /// Runs a turn on the real 50 ms timer until the status reports Off (at most 10 s).
        /// </summary>
        static List<Turning> Turn(Action turn)
        {
            List<Turning> reports = new List<Turning>();
            // Only the turning flag is kept; the tests check just the first report (direction) and
            // the last one (Off).
            CommandStation.TurnTableStatusEventHandler handler = (s, turning, ra, ca, t, p, sp) => reports.Add(turning);
            // Subscribing before turn() runs makes sure the first report is not missed;
            // unsubscribing afterwards keeps later tests from adding to this list.
            CommandStation.Instance.TurnTableStatusChanged += handler;
            turn();
            // On a 10 s timeout the reports collected so far are returned, and the caller's Off
            // assertion then fails.
            Pump(() => reports.Count != 0 && reports[reports.Count - 1] == Turning.Off, 10000);
            CommandStation.Instance.TurnTableStatusChanged -= handler;
            return reports;
        }

        static void Pump(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                // DoEvents lets the control's timer tick on this thread; the 5 ms sleep keeps the
                // loop from spinning.
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        [Fact]
        public void TurnRightStopsAtTheNextExitClockwise()
        {
            using (Box box = new Box(0, 90, 180))
            {
                List<Turning> reports = Turn(() => box.TurnRight(ThrownClosed.Thrown));
                Assert.Equal(Turning.Right, reports[0]);
                Assert.Equal(Turning.Off, reports[reports.Count - 1]);
                // Clockwise from 0, the next exit is the one at 90, the second entry.
                Assert.Equal(90F, box.CurrentAngle);
                Assert.Equal(2, box.RotationPosition);
            }
        }

        [Fact]
        public void TurnLeftWithClosedSkipsDummiesAndStopsTheRightEnd()
        {
            using (Box box = new Box(0, 90, 270))
            {
                // With the exit at 90 inactive, the turn has to pass over it.
                box.ExitEntries[1].Active = false;
                // The right end starts at 180; counter-clockwise the next active exit is at 0.
                List<Turning> reports = Turn(() => box.TurnLeft(ThrownClosed.Closed));
                Assert.Equal(Turning.Left, reports[0]);
                Assert.Equal(Turning.Off, reports[reports.Count - 1]);
                Assert.Equal(180F, box.CurrentAngle);
                Assert.Equal(TurntablePictureBox.BridgeTarget.Right, box.RotationTarget);
                Assert.Equal(1, box.RotationPosition);
            }
        }

        [Fact]
        public void Rotate180ClosedTurnsCounterClockwiseToTheOtherEnd()
        {
            using (Box box = new Box(0, 180))
            {
                // Both angles are set so the bridge starts at rest at 30, away from any exit.
                box.CurrentAngle = box.RotationAngle = 30;
                List<Turning> reports = Turn(() => box.Rotate180(ThrownClosed.Closed));
                Assert.Equal(Turning.Left, reports[0]);
                Assert.Equal(Turning.Off, reports[reports.Count - 1]);
                // 30 + 180 = 210, so the bridge ends half a turn away, with its right end as the
                // target.
                Assert.Equal(210F, box.CurrentAngle);
                Assert.Equal(TurntablePictureBox.BridgeTarget.Right, box.RotationTarget);
            }
        }

        [Fact]
        public void EmergencyInDemoHaltsTheTurnAndNotifies()
        {
            using (Box box = new Box(0, 90))
            {
                List<string> changed = new List<string>();
                box.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
                box.TurnRight(ThrownClosed.Thrown);
                box.Emergency(true);
                // With done always false, this is a plain 300 ms wait, long enough for several 50
                // ms ticks.
                Pump(() => false, 300);
                Assert.True(box.EmergencyStop);
                Assert.Contains("EmergencyStop", changed);
                // The angle is still 0, so no step was taken after the emergency stop.
                Assert.Equal(0F, box.CurrentAngle);
            }
        }

        [Fact]
        public void NextAndPrevWrapOverZero()
        {
            using (Box box = new Box(0, 90, 345))
            {
                // From 345 the search wraps to 0; from 90 the next one is 345; from 0 going
                // backwards it wraps to 345.
                Assert.Same(box.ExitEntries[0], box.ExitEntryNext(345));
                Assert.Same(box.ExitEntries[2], box.ExitEntryNext(90));
                Assert.Same(box.ExitEntries[2], box.ExitEntryPrev(0));
                // With a single exit, searching from its own angle returns null, so the start
                // entry never counts as the next one.
                Assert.Null(new Box(45).ExitEntryNext(45));
            }
        }

        [Fact]
        public void ClickOnAnExitSelectsItOnce()
        {
            using (Box box = new Box(0, 90))
            {
                int raised = 0;
                box.SelectedEntryChanged += (s, e) => { raised++; Assert.Same(box.ExitEntries[1], e.ExitEntry); };
                // 190 px right of the pivot lies on the exit at 90, so angle 0 points up and
                // angles grow clockwise.
                box.Press(213 + 190, 213);
                // A second press on the same exit does not raise the event again.
                box.Press(213 + 195, 212);
                Assert.Same(box.ExitEntries[1], box.SelectedEntry);
                Assert.True(box.ExitEntries[1].Selected);
                Assert.Equal(1, raised);
            }
        }

        [Fact]
        public void DeleteKeyRemovesTheSelectedExitOnlyInEditMode()
        {
            using (Box box = new Box(0, 90))
            {
                List<TurntablePictureBox.ExitEntry> removed = new List<TurntablePictureBox.ExitEntry>();
                box.RemoveEntry += (s, e) => removed.Add(e.ExitEntry);
                box.SelectedEntry = box.ExitEntries[1];
                // Before EditMode is set, this Delete is ignored.
                box.Key(Keys.Delete);
                box.EditMode = true;
                box.Key(Keys.Delete);
                // The entry is still at index 1 here, so the control only raises RemoveEntry and
                // leaves the list to the handler.
                Assert.Equal(new[] { box.ExitEntries[1] }, removed);
            }
        }

        [Fact]
        public void ClickOnASignalPassesThatSignal()
        {
            using (Box box = new Box())
            {
                TurntablePictureBox.BridgeSignal clicked = null;
                box.BridgeSignalClicked += (s, e) => clicked = e.Signal;
                // Without a bridge image the bridge is 194 x 310; the left-left signal is 5 in from
                // its top left corner.
                box.Press(213 - 97 + 12, 213 - 155 + 12);
                Assert.Same(box.BridgeSignalLL, clicked);
            }
        }

        [Fact]
        public void BlankAngleIsTheFreeSlotOrMinusOne()
        {
            using (Box box = new Box(0))
            {
                // (25, -190) from the pivot is about 7.5 degrees clockwise from the top, and that
                // slot is free.
                Assert.Equal(7.5F, box.BlankAngleFromPoint(new Point(213 + 25, 213 - 190)));
                // About 0.9 degrees, too close to the exit at 0, so it gives -1, as does the pivot
                // itself.
                Assert.Equal(-1F, box.BlankAngleFromPoint(new Point(213 + 3, 213 - 190)));
                Assert.Equal(-1F, box.BlankAngleFromPoint(new Point(213, 213)));
            }
        }
    }
}
