/*
 * Shows and edits the RailCom detector input settings in a six-column grid, in one of two modes: a
 * range of count inputs beginning at start in CommandStation.Instance.rc.Inputs, or a single
 * RC_Input passed in, in which the bulk buttons and boxes are hidden. UpdateDataGrid copies model
 * values into the cells as booleans and strings when visibility changes, on apply and on a RailCom
 * config change. SaveToTELNOTEC reads the cells back, stores them in the model and writes one text
 * command per input to the COM port. Edits start when a cell is entered and are committed when it
 * is left, and the click count of each mouse press is tracked for the enable-box handler.
 */
using System;
using System.Windows.Forms;
using DataGridViewNumericUpDownElements;
using System.ComponentModel;

namespace TELNOTEC
{
    public partial class Detector_Props : PropertyForm
    {
        /// <summary>
        /// Together with count, -1 marks that no input range is set; only the range constructor
        /// changes them.
        /// </summary>
        private int start = -1;
        private int count = -1;
        /// <summary>
        /// Non-null only in single-input mode, where the grid has one row and start and count stay
        /// -1.
        /// </summary>
        private RC_Input input = null;
        /// <summary>
        /// The click count of the mouse press in progress on rcInputs, 0 while none is.
        /// </summary>
        private int pressClicks = 0;

        public Detector_Props()
        {
            InitializeComponent();
            if (this.DesignMode)
            {
                for (int i = 0; i < 8; i++)
                    rcInputs.Rows.Add();
            }
            // Dispose removes this same handler, so a closed form is no longer refreshed by the
            // command station.
            CommandStation.Instance.RailComConfigChanged += new CommandStation.RailComConfigEventHandler(Instance_RailComConfigChanged);
            // For the second press of a double-click e.Clicks is 2, which rcInputs_CellClick uses
            // to skip that press.
            rcInputs.MouseDown += delegate (object sender, MouseEventArgs e) { pressClicks = e.Clicks; };
            rcInputs.MouseUp += delegate { pressClicks = 0; };
        }

        public Detector_Props(String title)
            : this()
        {
            // The group title from the resources is a format string, and its {0} is replaced by
            // the title.
            this.MainGroup.Text = String.Format(this.MainGroup.Text, title);
        }

        public Detector_Props(int start, int count, String title)
            : this(title)
        {
            this.start = start;
            this.count = count;
            // Row i stands for input start + i, so the row count must equal count for the loops
            // below to stay in range.
            rcInputs.Rows.Add(count);
        }

        public Detector_Props(RC_Input input, String title)
            : this(title)
        {
            this.input = input;
            // The bulk controls are hidden because their loops run over count, which is -1 here
            // and would do nothing.
            rcInputs.Rows.Add();
            feedbackCheck.Visible = false;
            autoFeedback.Visible = false;
            blockCheck.Visible = false;
            autoBlock.Visible = false;
            allTimeout.Visible = false;
            dirinvCheck.Visible = false;
        }

        public override void SaveToTELNOTEC()
        {
            // Hidden, the window holds no edits; the turntable's Apply saves it from the model then.
            if (!Visible) UpdateDataGrid();
            // With the parameterless or title-only constructor neither branch runs, so nothing is
            // stored or sent.
            if (this.start != -1 && this.count != -1 && this.input == null)
            {
                for (int i = 0; i < count; i++)
                {
                    RC_Input input = CommandStation.Instance.rc.Inputs[start + i];
                    input.FeedBackEnabled = (bool)rcInputs.Rows[i].Cells[0].Value;
                    // Address and timeout cells hold text, since every writer in this class stores
                    // strings, so they are parsed back here.
                    input.FeedBackAddress = Int32.Parse((String)rcInputs.Rows[i].Cells[1].Value);
                    input.BlockEnabled = (bool)rcInputs.Rows[i].Cells[2].Value;
                    input.BlockAddress = Int32.Parse((String)rcInputs.Rows[i].Cells[3].Value);
                    input.FeedBackTimeout = Int32.Parse((String)rcInputs.Rows[i].Cells[4].Value);
                    input.DirectionInvert = (bool)rcInputs.Rows[i].Cells[5].Value;
                    // The grid shows addresses 1-based but the command carries them 0-based, 4095
                    // stands for a disabled address and the timeout is sent in tens: enabled
                    // address 5 with timeout 150 becomes FA 4 and FT 15.
                    CommandStation.Instance.WriteCOMPort(String.Format("DR.C:RC IN {0} FA {1} BA {2} FT {3} DI {4}",
                        start + i,
                        input.FeedBackEnabled ? input.FeedBackAddress - 1 : 4095,
                        input.BlockEnabled ? input.BlockAddress - 1 : 4095,
                        input.FeedBackTimeout / 10,
                        input.DirectionInvert ? "1" : "0"), "[DEM]");   
                }
            }
            else if(input != null)
            {
                input.FeedBackEnabled = (bool)rcInputs.Rows[0].Cells[0].Value;
                input.FeedBackAddress = Int32.Parse((String)rcInputs.Rows[0].Cells[1].Value);
                input.BlockEnabled = (bool)rcInputs.Rows[0].Cells[2].Value;
                input.BlockAddress = Int32.Parse((String)rcInputs.Rows[0].Cells[3].Value);
                input.FeedBackTimeout = Int32.Parse((String)rcInputs.Rows[0].Cells[4].Value);
                input.DirectionInvert = (bool)rcInputs.Rows[0].Cells[5].Value;
                // The single input is sent as one global RC GL command with no input index, using
                // the same encoding as above.
                CommandStation.Instance.WriteCOMPort(String.Format("DR.C:RC GL  FA {0} BA {1} FT {2} DI {3}",
                    input.FeedBackEnabled ? input.FeedBackAddress - 1 : 4095,
                    input.BlockEnabled ? input.BlockAddress - 1 : 4095,
                    input.FeedBackTimeout / 10,
                    input.DirectionInvert ? "1" : "0"), "[DEM]");   
            }
        }

        /// <summary>
        /// Only refreshes the grid from the model; nothing is written to the port here.
        /// </summary>
        public override void SaveToDR5000ForImport()
        {
            UpdateDataGrid();
        }

        protected override void ApplyForm()
        {
            base.ApplyForm();
            // LoadFromTELNOTEC only writes a query. The grid is filled now from the values already
            // held, and RailComConfigChanged refreshes it again later.
            LoadFromTELNOTEC();
            UpdateDataGrid();
        }

        public override void LoadFromTELNOTEC()
        {
            CommandStation.Instance.WriteCOMPort("DR.Q:C:RC", "[DEM]");
        }

        void Instance_RailComConfigChanged()
        {
            UpdateDataGrid();
        }

        /// <summary>
        /// Every show or hide rewrites all cells from the model, so unsaved cell edits are replaced
        /// by the stored values.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            UpdateDataGrid();
        }

        
        /// <summary>
        /// Address cells are locked whenever their enable flag is false, and each UpdateCellValue
        /// call repaints the cell just set.
        /// </summary>
        private void UpdateDataGrid()
        {
            if(this.start != -1 && this.count != -1 && this.input == null)
            {
                for (int i = 0; i < count; i++)
                {
                    // Row headers are 1-based: with start 8, row 0 is labelled "9".
                    rcInputs.Rows[i].HeaderCell.Value = (start + i + 1).ToString();

                    rcInputs.Rows[i].Cells[0].Value = CommandStation.Instance.rc.Inputs[start + i].FeedBackEnabled;
                    rcInputs.UpdateCellValue(0, i);
                    rcInputs.Rows[i].Cells[1].ReadOnly = !CommandStation.Instance.rc.Inputs[start + i].FeedBackEnabled;
                    rcInputs.Rows[i].Cells[1].Value = CommandStation.Instance.rc.Inputs[start + i].FeedBackAddress.ToString();
                    rcInputs.UpdateCellValue(1, i);

                    rcInputs.Rows[i].Cells[2].Value = CommandStation.Instance.rc.Inputs[start + i].BlockEnabled;
                    rcInputs.UpdateCellValue(2, i);
                    rcInputs.Rows[i].Cells[3].ReadOnly = !CommandStation.Instance.rc.Inputs[start + i].BlockEnabled;
                    rcInputs.Rows[i].Cells[3].Value = CommandStation.Instance.rc.Inputs[start + i].BlockAddress.ToString();
                    rcInputs.UpdateCellValue(3, i);

                    rcInputs.Rows[i].Cells[4].Value = CommandStation.Instance.rc.Inputs[start + i].FeedBackTimeout.ToString();
                    rcInputs.UpdateCellValue(4, i);

                    rcInputs.Rows[i].Cells[5].Value = CommandStation.Instance.rc.Inputs[start + i].DirectionInvert;
                    rcInputs.UpdateCellValue(5, i);
                }
            }
            else if (this.input != null)
            {
                // The single-input row is labelled GL to match the global command sent for it.
                rcInputs.Rows[0].HeaderCell.Value = "GL";

                rcInputs.Rows[0].Cells[0].Value = input.FeedBackEnabled;
                rcInputs.UpdateCellValue(0, 0);
                rcInputs.Rows[0].Cells[1].ReadOnly = !input.FeedBackEnabled;
                rcInputs.Rows[0].Cells[1].Value = input.FeedBackAddress.ToString();
                rcInputs.UpdateCellValue(1, 0);

                rcInputs.Rows[0].Cells[2].Value = input.BlockEnabled;
                rcInputs.UpdateCellValue(2, 0);
                rcInputs.Rows[0].Cells[3].ReadOnly = !input.BlockEnabled;
                rcInputs.Rows[0].Cells[3].Value = input.BlockAddress.ToString();
                rcInputs.UpdateCellValue(3, 0);

                rcInputs.Rows[0].Cells[4].Value = input.FeedBackTimeout.ToString();
                rcInputs.UpdateCellValue(4, 0);

                rcInputs.Rows[0].Cells[5].Value = input.DirectionInvert;
                rcInputs.UpdateCellValue(5, 0);
            }
        }

        private void rcInputs_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Marks the form as changed as soon as an edit begins, and again when it ends.
            this.IsDirty = true;
        }

        private void rcInputs_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.IsDirty = true;
        }

        private void rcInputs_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Columns 0 and 2 are enable flags, and each one's address sits in the next column.
            // This depends on the column order set in the designer.
            // The second press of a double-click is left out: .NET raises no CellClick for it and
            // toggles the box back, while Mono raises one and leaves the box as it is.
            if (e.RowIndex >= 0 && (e.ColumnIndex == 0 || e.ColumnIndex == 2) && pressClicks < 2)
            {
                // The enable column is a check box; beginning and committing the edit here moves
                // its pending state into Value before the test below.
                rcInputs.BeginEdit(true);
                rcInputs.CommitEdit(DataGridViewDataErrorContexts.Commit);

                // When the committed value reads false, the paired address cell is opened and
                // given the row's own 1-based input number (1 for the single input, whose start
                // is -1). Otherwise it is locked and set to "0".
                if (!(bool)rcInputs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                {
                    rcInputs.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].ReadOnly = false;
                    // For example, with start 8, a click in row 2 writes "11".
                    rcInputs.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = (e.RowIndex + Math.Max(start, 0) + 1).ToString();
                }
                else
                {
                    rcInputs.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].ReadOnly = true;
                    rcInputs.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = "0";
                }
                rcInputs.UpdateCellValue(e.ColumnIndex + 1, e.RowIndex);
            }
        }

        private void rcInputs_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The grid uses EditProgrammatically, so without this call a cell would never enter
            // edit mode; it is skipped while the form is hidden.
            if(Visible)
                rcInputs.BeginEdit(true);
        }

        private void rcInputs_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Commits and closes the edit on leaving, so values typed into a cell reach Value
            // before another handler or the save reads them.
            rcInputs.CommitEdit(DataGridViewDataErrorContexts.LeaveControl);
            rcInputs.EndEdit(DataGridViewDataErrorContexts.LeaveControl);
        }

        private void feedbackCheck_Click(object sender, EventArgs e)
        {
            // Sets every row to the box state; enabling gives each row its own 1-based input
            // number as address, so with start 0 the rows get 1, 2, 3 and so on, while disabling
            // writes "0" and locks the cell.
            for (int i = 0; i < count; i++)
            {
                rcInputs.Rows[i].Cells[0].Value = feedbackCheck.Checked;
                rcInputs.Rows[i].Cells[1].Value = feedbackCheck.Checked ? (start + i + 1).ToString() : "0";
                rcInputs.Rows[i].Cells[1].ReadOnly = !feedbackCheck.Checked;
                rcInputs.UpdateCellValue(0, i);
                rcInputs.UpdateCellValue(1, i);
            }
        }

        private void autoFeedback_Click(object sender, EventArgs e)
        {
            // Numbers the feedback addresses consecutively from row 0: with "17" there and four
            // rows, the rows get 17, 18, 19 and 20.
            int adress = Int32.Parse((String)rcInputs.Rows[0].Cells[1].Value);
            
            for (int i = 0; i < count; i++)
            {
                rcInputs.Rows[i].Cells[1].Value = (adress + i).ToString();
                rcInputs.UpdateCellValue(1, i);
            }
        }

        /// <summary>
        /// Runs on any change of Checked, including one made in code, whereas the feedback box
        /// reacts to Click; the designer sets Checked before attaching this handler, so setup does
        /// not trigger it.
        /// </summary>
        private void blockCheck_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < count; i++)
            {
                rcInputs.Rows[i].Cells[2].Value = blockCheck.Checked;
                rcInputs.Rows[i].Cells[3].Value = blockCheck.Checked ? (start + i + 1).ToString() : "0";
                rcInputs.Rows[i].Cells[3].ReadOnly = !blockCheck.Checked;
                rcInputs.UpdateCellValue(2, i);
                rcInputs.UpdateCellValue(3, i);
            }
        }

        private void autoBlock_Click(object sender, EventArgs e)
        {
            // Same numbering as autoFeedback_Click, but for the block address column starting from
            // row 0's value.
            int adress = Int32.Parse((String)rcInputs.Rows[0].Cells[3].Value);

            for (int i = 0; i < count; i++)
            {
                rcInputs.Rows[i].Cells[3].Value = (adress + i).ToString();
                rcInputs.UpdateCellValue(3, i);
            }
        }

        private void allTimeout_Click(object sender, EventArgs e)
        {
            // Copies row 0's timeout unchanged into every row of the range.
            int timeout = Int32.Parse((String)rcInputs.Rows[0].Cells[4].Value);

            for (int i = 0; i < count; i++)
            {
                rcInputs.Rows[i].Cells[4].Value = timeout.ToString();
                rcInputs.UpdateCellValue(4, i);
            }
        }

        /// <summary>
        /// Sets the direction flag of every row to the box state without touching any other column.
        /// </summary>
        private void dirinvCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < count; i++)
            {
                rcInputs.Rows[i].Cells[5].Value = dirinvCheck.Checked;
                rcInputs.UpdateCellValue(5, i);
            }
        }


    }
}
