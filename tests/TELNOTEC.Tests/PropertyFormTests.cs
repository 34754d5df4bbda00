/*
 * Exercises PropertyForm and Expander through small subclasses: TestForm puts two checkboxes in
 * MainGroup and counts calls to its load and save overrides, and TestExpander puts a NumericUpDown
 * in a 100-pixel-high ContentPanel and lets a test cap its height. Each test shows a window,
 * drives it by button clicks, focus changes or property sets, and asserts on IsDirty, Visible,
 * Height and the counters. Pump drains queued window messages before the asserts that depend on
 * them.
 */
using System.Drawing;
using System.Windows.Forms;
using TELNOTEC;
using Xunit;

namespace TELNOTEC.Tests
{
    public class PropertyFormTests
    {
        /// <summary>
        /// The edited box is an ordinary control. The notDirty box carries the "NotDirty" tag, and
        /// the tests expect PropertyForm not to mark itself dirty when that box changes. Top = 30
        /// keeps it from sitting on top of edited.
        /// </summary>
        private class TestForm : PropertyForm
        {
            private CheckBox edited = new CheckBox();
            private CheckBox notDirty = new CheckBox { Tag = "NotDirty", Top = 30 };
            /// <summary>
            /// These count the override calls, so a test can check that Apply saved exactly once
            /// and that Cancel or closing reloaded exactly once.
            /// </summary>
            public int Loads, Saves;

            public TestForm()
            {
                MainGroup.Controls.Add(edited);
                MainGroup.Controls.Add(notDirty);
            }

            public CheckBox Edited { get { return edited; } }
            public CheckBox NotDirtyBox { get { return notDirty; } }
            public void ClickApply() { Apply_Button.PerformClick(); }
            public void ClickCancel() { Cancel_Button.PerformClick(); }
            public override void LoadFromTELNOTEC() { Loads++; }
            public override void SaveToTELNOTEC() { Saves++; }
        }

        /// <summary>
        /// With MaxHeight left at 0, the expected expanded height is 124: the 100-pixel content
        /// plus the 24 pixels left when collapsed. Setting MaxHeight caps that height through the
        /// overridden MaximumSize.
        /// </summary>
        private class TestExpander : Expander
        {
            private NumericUpDown number = new NumericUpDown();
            public int MaxHeight;

            public TestExpander()
            {
                ContentPanel.Size = new Size(300, 100);
                ContentPanel.Controls.Add(number);
            }

            public NumericUpDown Number { get { return number; } }

            public override Size MaximumSize
            {
                get { return new Size(0, MaxHeight); }
                // The getter ignores the stored value, so only MaxHeight decides the height limit
                // the expander sees.
                set { base.MaximumSize = value; }
            }
        }

        private static void Pump()
        {
            // Ten passes let messages posted while earlier ones are handled also run before the
            // test goes on.
            for (int i = 0; i < 10; i++) Application.DoEvents();
        }

        [Fact]
        public void ApplySavesAndCancelReloadsAndHides()
        {
            using (TestForm form = new TestForm())
            {
                form.Show();
                // IsDirty is set directly, so this checks only the buttons. Apply saves and clears
                // the flag but leaves the window shown, while Cancel reloads, clears and hides.
                form.IsDirty = true;
                form.ClickApply();
                Assert.Equal(1, form.Saves);
                Assert.False(form.IsDirty);
                Assert.True(form.Visible);

                form.IsDirty = true;
                form.ClickCancel();
                Assert.Equal(1, form.Loads);
                Assert.False(form.IsDirty);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void CloseBoxHidesTheWindowForLaterShows()
        {
            using (TestForm form = new TestForm())
            {
                form.Show();
                // The close box is expected to hide the form rather than dispose it, and to reload
                // once, so a later Show works on the same object.
                form.Close();
                Pump();
                Assert.False(form.Visible);
                Assert.False(form.IsDisposed);
                Assert.Equal(1, form.Loads);
                form.Show();
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void EditMarksDirtyExceptOnNotDirtyControl()
        {
            using (TestForm form = new TestForm())
            {
                form.Show();
                // Pumping lets the shown form settle so that Focus can take effect before the
                // checkbox changes.
                Pump();
                form.NotDirtyBox.Focus();
                form.NotDirtyBox.Checked = true;
                Assert.False(form.IsDirty);

                // A value pushed by a model change is no edit, even in the focused control.
                form.Edited.Focus();
                // A change made between PropertyChange(true) and PropertyChange(false) must not
                // dirty the form, even though the changed control has focus.
                CommandStation.PropertyChange(true);
                form.Edited.Checked = true;
                CommandStation.PropertyChange(false);
                Assert.False(form.IsDirty);

                // The same focused control changed outside that bracket counts as a user edit.
                form.Edited.Checked = false;
                Assert.True(form.IsDirty);
            }
        }

        [Fact]
        public void ExpanderEditDirtiesTheWindowAndApplyClearsBoth()
        {
            using (TestForm form = new TestForm())
            {
                TestExpander expander = new TestExpander();
                form.Controls.Add(expander);
                form.Show();
                Pump();
                // Editing a control inside the expander dirties the expander and, through it, the
                // form. Apply is then expected to clear the expander's flag too.
                expander.Number.Focus();
                expander.Number.Value = 5;
                Assert.True(expander.IsDirty);
                Assert.True(form.IsDirty);

                form.ClickApply();
                Assert.False(expander.IsDirty);
            }
        }

        [Fact]
        public void ExpandedAndHiddenSetHeightAndVisibility()
        {
            using (Form form = new Form())
            {
                TestExpander expander = new TestExpander();
                form.Controls.Add(expander);
                form.Show();
                Assert.Equal(124, expander.Height);

                expander.Expanded = false;
                Assert.Equal(24, expander.Height);

                // 60 is below the uncapped 124, so expanding stops at the cap.
                expander.MaxHeight = 60;
                expander.Expanded = true;
                Assert.Equal(60, expander.Height);

                // While Hidden is set, setting Visible to true has no effect. Clearing Hidden
                // shows the expander again.
                expander.Hidden = true;
                expander.Visible = true;
                Assert.False(expander.Visible);
                expander.Hidden = false;
                Assert.True(expander.Visible);
            }
        }
    }
}
