/*
 * Tests the ext88 model on its own and the DataGridView column types from
 * DataGridViewNumericUpDownElements, on forms the tests create themselves, without starting the
 * program. The model tests check that the contact count, the contact array and ContainsContact
 * agree, and that modules survive an XML round trip. The grid tests put a cell in edit mode,
 * change it as a user would, and read the value back after EndEdit.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using DataGridViewNumericUpDownElements;
using Xunit;

namespace TELNOTEC.Tests
{
    public class Ext88Tests
    {
        [Fact]
        public void ContactCountAndContainsContactAgreeOnTheRange()
        {
            ext88 e = new ext88 { S88FirstContact = 100 };
            List<string> names = new List<string>();
            // Property names are recorded in the order PropertyChanged is raised.
            e.PropertyChanged += (s, a) => names.Add(a.PropertyName);
            e.S88ContactCount = 20;
            Assert.Equal(new[] { "S88ContactCount", "S88Contacts" }, names);
            // 20 contacts starting at 100 cover 100 to 119, which needs 3 groups of 8, the last
            // one half full. ContainsContact accepts 100 and 119 but not 99 or 120.
            Assert.Equal(3, e.S88Contacts.Length);
            Assert.False(e.ContainsContact(99));
            Assert.True(e.ContainsContact(100));
            Assert.True(e.ContainsContact(119));
            Assert.False(e.ContainsContact(120));
            // (119 - 100) / 8 = 2 picks the third group, where contact 119 is Bit3 (116 + 3); that
            // bit is expected to be null.
            Assert.Null(e.S88Contacts[(119 - 100) / 8].Bit3);
        }

        [Fact]
        public void ModulesSurviveTheXmlRoundTrip()
        {
            ext88 e = new ext88 { ext88ControlModules = 1 };
            e.ext88Modules.Add(new ext88.ext88Module { moduleBase = 200 });
            // A new module's turnouts start at its base plus the control index: 200 + 5 = 205.
            Assert.Equal(205, e.ext88Modules[0].controls[5].turnout);
            e.ext88Modules[0].controls[5].turnout = 230;
            XmlSerializer xs = new XmlSerializer(typeof(ext88));
            StringWriter w = new StringWriter();
            // After the XmlSerializer round trip the module must still have its base, its 16
            // controls and the changed turnout of 230.
            xs.Serialize(w, e);
            ext88 back = (ext88)xs.Deserialize(new StringReader(w.ToString()));
            Assert.Single(back.ext88Modules);
            Assert.Equal(200, back.ext88Modules[0].moduleBase);
            Assert.Equal(16, back.ext88Modules[0].controls.Length);
            Assert.Equal(230, back.ext88Modules[0].controls[5].turnout);
        }

        /// <summary>
        /// A grid with one timeout cell like Detector_Props' (150 to 1200 in steps of 10), shown
        /// and put in edit mode.
        /// </summary>
        private static DataGridView EditTimeoutCell(Form form, string value)
        {
            // AllowUserToAddRows is off, so the grid holds only the row added below.
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add(new DataGridViewNumericUpDownColumn { Minimum = 150, Maximum = 1200, Increment = 10 });
            form.Controls.Add(grid);
            form.Show();
            grid.Rows.Add();
            grid.Rows[0].Cells[0].Value = value;
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Assert.True(grid.BeginEdit(true));
            return grid;
        }

        [Fact]
        public void NumericCellEditedByItsArrowsReadsBackAsString()
        {
            using (Form form = new Form())
            {
                DataGridView grid = EditTimeoutCell(form, "150");
                ((NumericUpDown)grid.EditingControl).UpButton();
                // One press of the up arrow adds the increment of 10, so 150 becomes 160, and the
                // cell receives it back as a string.
                Assert.True(grid.EndEdit());
                Assert.Equal("160", (string)grid.Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void NumericCellTypedBeyondMaximumKeepsTheMaximum()
        {
            using (Form form = new Form())
            {
                DataGridView grid = EditTimeoutCell(form, "500");
                // 5000 is above the column's maximum; EndEdit still succeeds and the cell holds
                // 1200.
                grid.EditingControl.Text = "5000";
                Assert.True(grid.EndEdit());
                Assert.Equal("1200", (string)grid.Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void ChannelsCellEditsTheModulesChannelsInANestedGrid()
        {
            using (Form form = new Form())
            {
                List<ext88.ext88Module> modules = new List<ext88.ext88Module> { new ext88.ext88Module { moduleBase = 200 } };
                DataGridView grid = new DataGridView { AutoGenerateColumns = false, DataSource = modules, Height = 400 };
                grid.Columns.Add(new DataGridViewDataGridViewColumn());
                form.Controls.Add(grid);
                form.Show();
                // Ext88N_Props grows the row like this before the channels show.
                grid.Rows[0].Height = 350;
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Assert.True(grid.BeginEdit(true));
                // The editing control is a nested grid with one row per control of the module, 16
                // in all; row 3's turnout is 200 + 3 = 203.
                DataGridView channels = (DataGridView)grid.EditingControl;
                Assert.Equal(16, channels.Rows.Count);
                Assert.Equal(203, channels.Rows[3].Cells[1].Value);
                // A turnout still being typed in the nested grid is kept when the outer edit ends.
                channels.CurrentCell = channels.Rows[3].Cells[1];
                Assert.True(channels.BeginEdit(true));
                channels.EditingControl.Text = "230";
                // EndEdit on the outer grid returns true, and the 230 still being typed in the
                // nested cell reaches the model.
                Assert.True(grid.EndEdit());
                Assert.Equal(230, modules[0].controls[3].turnout);
            }
        }
    }
}
