/*
 * Each test starts the program connected to the network unit with Start(unit: true). It then acts
 * on the program's windows through ProgramRun's Ui, Open, Click and Raise, as a user would, and
 * waits with Until for CommandStation's state or for echo and reply lines in Log. Settle followed
 * by Forget empties Log only once the unit has answered everything sent so far, so later checks
 * count just the lines caused by the action under test. Changes on the unit's side are made by
 * writing commands with cs.WriteCOMPort; the Cancel that follows must read them back, which is how
 * each reload path is checked.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TELNOTEC.Tests
{
    /// <summary>
    /// The jobs that need the unit, with the stand-in as the unit; the Log holds its echo of every command the
    /// program sends and its replies.
    /// </summary>
    [Collection("CommandStation")]
    public class DeviceJobTests : ProgramRun
    {
        /// <summary>
        /// Finds a power radio button on the turntable panel of the window behind controlLabel
        /// through its ClickForm, without clicking the label, so it also works while that window is
        /// hidden. It touches controls, so it is only called inside Ui or Until.
        /// </summary>
        RadioButton Power(string button)
        {
            return Get<RadioButton>(((Turntable_Props)Get<HoverLabel>(Main, "controlLabel").ClickForm).TurntablePanel, button);
        }

        [Fact]
        public void ConnectsToTheUnitAndShowsItsSerialVersionAndPower()
        {
            Start(unit: true);
            // Both conditions are checked together: the serial comes from the unit's answers and
            // the Stop button shows the power state read at start. The serial and the version
            // asserted below are the ones Start gives the unit.
            Until(() => cs.SerialNumber == "55667788" && Power("Stop_Button").Checked, "the unit's answers");
            Ui(delegate
            {
                Assert.False(cs.IsDemo);
                // Opening the USB window clicks its label; its version box shows the version the
                // unit reported.
                Assert.Equal("2.3.4", Get<TextBox>(Open<USB_Props>("USB_Label"), "dr5000Version").Text);
                Assert.Equal("55667788", Get<Label>(Main, "sernumLabel").Text);
                // The main window's title carries the serial as well, where a demo run shows DEMO.
                Assert.Equal("55667788", Main.Text);
            });
        }

        [Fact]
        public void ModuleWindowSavesTheConnectionAndAppliesAndReloadsDetection()
        {
            Start(unit: true);
            Module_Props window = Ui(() => Open<Module_Props>("moduleLabel"));
            CheckBox channel2 = Get<CheckBox>(window, "UseChannel2");
            Ui(delegate
            {
                ComboBox via = Get<ComboBox>(window, "Connect_Combo");
                // The combo's index is taken as the ConnectionVia value, so the cast selects the
                // Demo entry. Setting SelectedIndex from code does not raise
                // SelectionChangeCommitted, so the event is raised by hand for the window to
                // react.
                via.SelectedIndex = (int)CommandStation.ConnectionVia.Demo;
                Raise(via, "OnSelectionChangeCommitted", EventArgs.Empty);
                Assert.False(Get<Control>(window, "ipAddress").Visible);
                Get<TabControl>(window, "tabControl1").SelectedTab = Get<TabPage>(window, "DetectionPage");
            });
            Ui(delegate
            {
                // channel2 was fetched before this call and stays the same control, which the last
                // check reads again after the window is reopened.
                channel2.Checked = true;
                Click(window, "Apply_Button");
            });
            // Apply stores the choice in the registry before its Ui call returns. The IP address
            // kept there is the one Start set, even though Demo is now chosen.
            Assert.Equal(new[] { "Demo", "127.0.0.1" }, new[] { Key.GetValue("Connection"), Key.GetValue("IPAddress") });
            // Apply sends more than the module settings. The wait is for the TT ST line carrying
            // the current cs.tt.StartUpDelay, and only then is the module line checked.
            Until(() => Logged("DR.C:TT ST " + cs.tt.StartUpDelay), "the settings to reach the unit");
            // Exactly one RC MO command is echoed, and it ends with " C2 1" for the ticked
            // UseChannel2.
            Assert.EndsWith(" C2 1", Assert.Single(Lines("DR.C:RC MO ")));
            Ui(delegate
            {
                // The model is changed directly, not through the window, so only a reload from the
                // unit can set it back. Cancel starts that reload.
                cs.rc.UseChannel2 = false;
                Click(window, "Cancel_Button");
            });
            // The reloaded value arrives with the unit's reply, so the test waits for the model
            // instead of checking right after Cancel.
            Until(() => cs.rc.UseChannel2, "the reloaded settings");
            Ui(() => Open<Module_Props>("moduleLabel"));
            Assert.True(channel2.Checked);
        }

        [Fact]
        public void FactoryResetClearsTheUnitAndReloads()
        {
            Start(unit: true);
            Ui(delegate
            {
                // An S88 contact count is applied first, so the unit holds a setting before the
                // reset.
                cs.ext88.S88ContactCount = 32;
                Click(Open<Ext88N_Props>("ext88Label"), "Apply_Button");
            });
            // Settle, then Forget, empties Log only after the unit has answered the Apply, so no
            // late reply lands among the lines checked below.
            Settle();
            Forget();
            // FactoryReset runs on the UI thread and must return true.
            Ui(() => Assert.True(USB_Props.Instance.FactoryReset(true)));
            Settle();
            // Log is indexed directly here, so the same lock that every other access takes is
            // held.
            lock (Log)
            {
                // The first line after Forget is the reset command's echo, carrying the serial
                // Start gave the unit.
                Assert.Equal("DR.U:R:55667788", Log[0]);
                // After the reset the program sends the S88 query again, and no line starting with
                // [CS0] C: is logged in this span.
                Assert.Contains("DR.Q:C:S88", Log);
                Assert.DoesNotContain(Log, line => line.StartsWith("[CS0] C:"));
            }
        }

        [Fact]
        public void TurntableWindowSwitchesPowerEmergencyAndPolarity()
        {
            Start(unit: true);
            // The window is opened once and its panel kept; Power reaches the same panel through
            // the label.
            TurntablePanel panel = Ui(() => Open<Turntable_Props>("controlLabel").TurntablePanel);
            // Waiting for the power state, then settling and forgetting, makes the echo of the GO
            // click the first DR. line afterwards.
            Until(() => Power("Stop_Button").Checked, "the power state");
            Settle();
            Forget();
            Ui(() => Power("GO_Button").PerformClick());
            // The check waits for both the unit's echo and the checked GO button.
            Until(() => Logged("[CS0] P:ON") && Power("GO_Button").Checked, "power on");
            Ui(() => Power("Stop_Button").PerformClick());
            Until(() => Logged("[CS0] P:OFF") && !Power("GO_Button").Checked, "power off");
            // The emergency button is clicked through its protected OnClick. The first click sets
            // cs.tt.EmergencyStop and leaves the button checked; the second click clears both.
            Ui(() => Raise(panel.EmergencyButton, "OnClick", EventArgs.Empty));
            Until(() => cs.tt.EmergencyStop, "the emergency stop");
            Assert.True(Ui(() => panel.EmergencyButton.Checked));
            Ui(() => Raise(panel.EmergencyButton, "OnClick", EventArgs.Empty));
            Until(() => !cs.tt.EmergencyStop, "its release");
            Assert.False(Ui(() => panel.EmergencyButton.Checked));
            // Echo lines can lag behind the model's state, so the test waits until all six DR.
            // lines are present before comparing their exact order.
            Until(() => Lines("DR.").Length >= 6, "the last echo");
            Assert.Equal(new[] { "DR.P:ON", "DR.P:OFF", "DR.T:200 |*", "DR.T:200 ||", "DR.T:200 /*", "DR.T:200 //" }, Lines("DR."));
            // Ticking the polarity box changes cs.tt.ShowPolarity at once and writes it into the
            // State/StateXML registry value, with no Apply.
            Ui(() => Get<CheckBox>(panel, "PolarityCheckBox").Checked = true);
            Assert.True(cs.tt.ShowPolarity);
            Assert.Contains("<ShowPolarity>true</ShowPolarity>", (string)Key.GetValue("State/StateXML"));
        }

        [Fact]
        public void FeedbackFieldsOfAnExitSwitchTheUnitsOutputs()
        {
            Start(unit: true);
            // The controller is switched to BasicPlus_5052 in edit mode, and Controls[1] of the
            // exit table is taken as an ExitEntry_Panel row.
            ExitEntry_Panel row = Ui(() => (ExitEntry_Panel)Get<TableLayoutPanel>(
                EditTurntable(TurntablePictureBox.ControllerType.BasicPlus_5052).TurntablePanel, "ExitEntriesTableLayout").Controls[1]);
            Settle();
            Forget();
            // Each field is focused in its own Ui call, so the focus events of one field run
            // before the next field is selected.
            foreach (string field in new[] { "FeedbackLeft", "FeedbackRight", "Angle" })
                Ui(() => Get<Control>(row, field).Select());
            // Focusing the three fields leads to eight TT: replies from the unit.
            Until(() => Lines("[CS0] TT:").Length == 8, "the unit's outputs");
            // Substring(6) drops the six characters of "DR.TT:", leaving the arguments, which are
            // compared in the order they were echoed.
            Assert.Equal(new[] { "FR 0", "FL 1", "FR 0", "FL 0", "FL 0", "FR 1", "FR 0", "FL 0" }, Lines("DR.TT:").Select(line => line.Substring(6)));
        }

        [Fact]
        public void BridgeDetectorIsAppliedAndReloaded()
        {
            Start(unit: true);
            Detector_Props window = Ui(() => Open<Detector_Props>("globalLabel"));
            DataGridView grid = Get<DataGridView>(window, "rcInputs");
            // row is fetched outside Ui, but its cells are only read and written inside Ui calls.
            DataGridViewRow row = grid.Rows[0];
            Ui(delegate
            {
                // A double-click on the feedback box, as the grid gets it, leaves its address cell open.
                Rectangle box = grid.GetCellDisplayRectangle(0, 0, false);
                // clicks 1 and then 2 give the single click and the double click of a real
                // double-click. Each is a down, a click and an up at the centre of cell (0, 0).
                foreach (int clicks in new[] { 1, 2 })
                {
                    MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, clicks, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
                    Raise(grid, "OnMouseDown", press);
                    Raise(grid, clicks == 1 ? "OnMouseClick" : "OnMouseDoubleClick", press);
                    Raise(grid, "OnMouseUp", press);
                }
                // After the double-click the address cell is editable and holds 1.
                Assert.False(row.Cells[1].ReadOnly);
                Assert.Equal("1", row.Cells[1].Value);
                // One value per column, in column order; the line waited for below is the unit's
                // stored form of these values.
                object[] cells = { true, "12", false, "0", "300", true };
                for (int i = 0; i < cells.Length; i++)
                    row.Cells[i].Value = cells[i];
                Click(window, "Apply_Button");
            });
            Until(() => Logged("[CS0] C:RC GL FA 11 BA 4095 FT 30 DI 1"), "the unit's stored detector");
            Ui(delegate
            {
                // The unit's feedback address changes to 20; Cancel reads it back.
                cs.WriteCOMPort("DR.C:RC GL  FA 19 BA 4095 FT 30 DI 1", "[DEM]");
                // The address is edited locally to 5 just before Cancel, so the final check shows
                // that the reload overwrote it.
                row.Cells[1].Value = "5";
                Click(window, "Cancel_Button");
            });
            Until(() => cs.rc.Global.FeedBackAddress == 20, "the reloaded detector");
            Ui(() => Open<Detector_Props>("globalLabel"));
            // Column 3 is left out. The other cells hold what was applied, except the address,
            // which now holds the reloaded 20.
            Assert.Equal(new object[] { true, "20", false, "300", true }, new[] { 0, 1, 2, 4, 5 }.Select(i => row.Cells[i].Value));
        }

        [Fact]
        public void S88SettingsAndControlModulesAreAppliedAndReloaded()
        {
            Start(unit: true);
            Ext88N_Props window = Ui(() => Open<Ext88N_Props>("ext88Label"));
            // Each step runs in its own Ui call, so the window handles each change before the next
            // one.
            Ui(() => Get<NumericUpDown>(window, "S88ContactCount").Value = 40);
            Ui(() => Get<TabControl>(window, "tabControl").SelectedIndex = 2);
            Ui(delegate
            {
                Get<NumericUpDown>(window, "S88ControlCount").Value = 1;
                Click(window, "Apply_Button");
            });
            // The wait is for the E88 line of the single control module, numbered 0.
            Until(() => Logged("DR.C:E88 MO 0 MT 0 MB 199 CO 15 0 15 0"), "the control module to reach the unit");
            // The S88 line carries the contact count of 40 set above.
            Assert.NotEmpty(Lines("DR.C:S88 CB 0 CC 40 "));
            Ui(delegate
            {
                // The unit's count and a control's turnout change; Cancel reads them back.
                cs.WriteCOMPort("DR.C:S88 CB 0 CC 48 RO 0 RD 70", "[DEM]");
                cs.WriteCOMPort("DR.C:E88 MO 0 MT 0 MB 199 CO 3 0 7 1", "[DEM]");
                Click(window, "Cancel_Button");
            });
            // The count, the single module and control 3's thrown flag are waited for together,
            // because all of them come from the reload.
            Until(() => cs.ext88.S88ContactCount == 48 && cs.ext88.ext88Modules.Count == 1 && cs.ext88.ext88Modules[0].controls[3].thrown, "the reloaded settings");
            Assert.Equal(new[] { 200, 207 }, new[] { cs.ext88.ext88Modules[0].moduleBase, cs.ext88.ext88Modules[0].controls[3].turnout });
            DataGridView grid = Get<DataGridView>(window, "ModuleConfigGrid");
            // Reopening the window, settling and forgetting makes the lines counted below only
            // those of the coming Apply.
            Ui(() => Open<Ext88N_Props>("ext88Label"));
            Settle();
            Forget();
            Ui(delegate
            {
                // Insert on the first of two modules adds a third before it; its base is checked as typed.
                Get<NumericUpDown>(window, "S88ControlCount").Value = 2;
                // Insert is raised as a key press on the grid with row 0 selected. The new module
                // goes before that row, and the count box follows from 2 to 3.
                grid.Rows[0].Selected = true;
                Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Insert));
            });
            Until(() => Get<NumericUpDown>(window, "S88ControlCount").Value == 3, "the module count to follow");
            Ui(delegate
            {
                // The new first row's base is typed twice into cell 1. 2000 is refused: EndEdit
                // returns false and the row gets error text. 300 is then accepted and the error
                // text is cleared.
                foreach (string typed in new[] { "2000", "300" })
                {
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = typed;
                    Assert.Equal(typed == "300", grid.EndEdit());
                    Assert.Equal(typed == "300", string.IsNullOrEmpty(grid.Rows[0].ErrorText));
                }
                Click(window, "Apply_Button");
            });
            // Each control module gives 16 MO lines, so three modules give 48.
            Until(() => Lines("DR.C:E88 MO ").Length == 48, "the three control modules to reach the unit");
            // A single MC line carries the same total of 48.
            Assert.Equal(new[] { "DR.C:E88 MC 48" }, Lines("DR.C:E88 MC "));
            // The inserted module is now module 0, and the two earlier modules follow as 1 and 2;
            // module 1 keeps the turnout change read back before.
            foreach (string module in new[] { "0 MT 0 MB 299 CO 15 0 15 0", "1 MT 0 MB 199 CO 3 0 7 1", "2 MT 0 MB 207 CO 15 0 15 0" })
                Assert.True(Logged("DR.C:E88 MO " + module), module);
            // Log is cleared so that the 80 lines counted below belong only to the next Apply.
            Forget();
            Ui(delegate
            {
                // A count typed as a jump, 3 to 5: two modules are added at the end, each 8 above the last.
                NumericUpDown count = Get<NumericUpDown>(window, "S88ControlCount");
                // The 5 is typed into the box's inner TextBox, and focus then moves to the grid.
                // This makes the NumericUpDown take 5 in one jump from 3.
                count.Select();
                count.Controls.OfType<TextBox>().Single().Text = "5";
                grid.Select();
                Click(window, "Apply_Button");
            });
            // Five modules at 16 lines each give 80.
            Until(() => Lines("DR.C:E88 MO ").Length == 80, "the five control modules to reach the unit");
            Assert.Equal(new[] { "DR.C:E88 MC 80" }, Lines("DR.C:E88 MC "));
            // Module 2 has base 207, so the added modules 3 and 4 get 215 and then 223.
            Assert.True(Logged("DR.C:E88 MO 4 MT 0 MB 223 CO 15 0 15 0"));
        }

        [Fact]
        public void S88ContactsShowLiveFromTheUnit()
        {
            Start(unit: true);
            Ext88N_Props window = Ui(() => Open<Ext88N_Props>("ext88Label"));
            DataGridView grid = Get<DataGridView>(window, "s88ContactGrid");
            // The unit holds 16 contacts; the window reads that, then its contacts tab is opened.
            Ui(() => cs.WriteCOMPort("DR.C:S88 CB 0 CC 16 RO 0 RD 70", "[DEM]"));
            // Cancel reads the written count back from the unit.
            Ui(() => Click(window, "Cancel_Button"));
            Until(() => cs.ext88.S88ContactCount == 16, "the unit's contact count");
            Ui(delegate
            {
                Open<Ext88N_Props>("ext88Label");
                // Tab 1 is selected inside the same Ui call that reopens the window, and the wait
                // below is for the unit's F:15:0 report.
                Get<TabControl>(window, "tabControl").SelectedIndex = 1;
            });
            Until(() => Logged("[CS0] F:15:0"), "the contacts' states");
            Ui(() => cs.WriteCOMPort("DR.F:3:1", "[DEM]"));
            // Contacts show inverted: a free one is ticked.
            Until(() => grid.Rows.Count > 1 && Equals(grid.Rows[0].Cells[3].Value, false), "the occupied contact");
            // Row 1, cell 7 is still ticked after the report.
            Assert.Equal(true, grid.Rows[1].Cells[7].Value);
        }

        [Fact]
        public void LocoNetSettingsAreAppliedAndReloaded()
        {
            Start(unit: true);
            LNET_Props window = Ui(() => Open<LNET_Props>("LNET_T_Label"));
            Ui(delegate
            {
                // Three LocoNet choices are changed before Apply.
                Get<ComboBox>(window, "senseReport").SelectedIndex = 1;
                Get<ComboBox>(window, "railcomReport").SelectedIndex = 2;
                Get<CheckBox>(window, "FREDTiming").Checked = true;
                Click(window, "Apply_Button");
            });
            Until(() => Lines("DR.C:LN ").Length > 0, "the settings to reach the unit");
            // The echoed LN line carries FT 1 from FREDTiming, and it ends with SR 1 and RR 2 from
            // the two combos.
            Assert.Matches(" FT 1 .* SR 1 RR 2$", Lines("DR.C:LN ")[0]);
            Ui(delegate
            {
                // The model is moved away from the applied values, so only Cancel's reload from
                // the unit can restore them.
                cs.lnet.RailComReport = 0;
                cs.lnet.FRED_Timing = false;
                Click(window, "Cancel_Button");
            });
            Until(() => cs.lnet.RailComReport == 2 && cs.lnet.FRED_Timing, "the reloaded settings");
        }

        [Fact]
        public void LocoNetFeedbackShowsLive()
        {
            Start(unit: true);
            LNET_Props window = Ui(() => Open<LNET_Props>("LNET_T_Label"));
            Ui(delegate
            {
                Get<TabControl>(window, "LocoNet_Tabs").SelectedTab = Get<TabPage>(window, "Feedback_Tab");
                // The report is written in the same Ui call that shows the feedback tab.
                cs.WriteCOMPort("DR.F:12:1:lnet:3:+", "[DEM]");
            });
            DataGridView grid = Get<DataGridView>(window, "FeedbackContactGrid");
            // Row 1, cell 4 becomes true, and its tooltip names the loco from the report.
            Until(() => grid.Rows.Count > 1 && Equals(grid.Rows[1].Cells[4].Value, true), "the occupied contact");
            Assert.Contains("Loco: 3 +", grid.Rows[1].Cells[4].ToolTipText);
            // CommandStation outlives the window, as for a script: after Exit a report is taken without it.
            Ui(() => Get<Button>(Main, "Exit_Button").PerformClick());
            // Exit disposes the window on the UI thread, and the test waits up to 10 s for that.
            Assert.True(SpinWait.SpinUntil(() => window.IsDisposed, 10000));
            // The port is reopened from the test thread, with no window left, and must open.
            Assert.True(cs.OpenCOMPort(false));
            cs.WriteCOMPort("DR.F:13:1:lnet:3:+", "[DEM]");
            // The query is sent after the report. A V: reply line beyond the first one therefore
            // means the report has been read by then, and no USB Cannot line may appear.
            cs.WriteCOMPort("DR.Q:V", "[DEM]");
            Assert.True(SpinWait.SpinUntil(() => Lines("[CS0] V:").Length > 1, 10000), "The unit's answer after the report");
            Assert.Empty(Lines("[USB] Cannot"));
        }

        [Fact]
        public void ScriptOnTheScriptingTabDrivesTheUnit()
        {
            Start(unit: true);
            // The script starts only after the power state read at start is shown.
            Until(() => Power("Stop_Button").Checked, "the start's replies");
            Module_Props window = Ui(() => Open<Module_Props>("moduleLabel"));
            Script_Panel panel = Get<Script_Panel>(window, "script_Panel1");
            Ui(delegate
            {
                Get<TabControl>(window, "tabControl1").SelectedTab = Get<TabPage>(window, "ScriptingPage");
                // The script switches power on and then logs "power" followed by $POWER(2000).
                Get<TextBox>(panel, "Script").Text = "POWER ON\r\nLOG power $POWER(2000)";
                Get<Button>(panel, "RunButton").PerformClick();
            });
            Until(() => Logged("[DRS] L:power ON"), "the script's log line");
            // The GO button shows the power that the script turned on.
            Assert.True(Ui(() => Power("GO_Button").Checked));
        }
    }
}
