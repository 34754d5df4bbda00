using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELNOTEC
{
    /// <summary>
    /// The "Channels" column of the module grid. Its cell is edited with a nested grid of the
    /// 16 channels of the row's ext88.ext88Module.
    /// </summary>
    public class DataGridViewDataGridViewColumn : DataGridViewColumn
    {
        public DataGridViewDataGridViewColumn()
            : base(new DataGridViewDataGridViewCell())
        {
        }
    }

    /// <summary>
    /// Holds no value of its own and shows none: the nested grid edits the module's channels in
    /// place.
    /// </summary>
    public class DataGridViewDataGridViewCell : DataGridViewCell
    {
        public override Type EditType
        {
            get { return typeof(DataGridViewDataGridViewEditingControl); }
        }

        public override Type FormattedValueType
        {
            get { return typeof(string); }
        }

        public override Type ValueType
        {
            get { return typeof(string); }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
                graphics.FillRectangle(back, cellBounds);
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ext88.ext88Module module = DataGridView.Rows[rowIndex].DataBoundItem as ext88.ext88Module;
            ((DataGridView)DataGridView.EditingControl).DataSource = module == null ? null : module.controls;
        }

        /// <summary>
        /// A channel cell still being edited is written to its channel before the grid goes.
        /// </summary>
        public override void DetachEditingControl()
        {
            ((DataGridView)DataGridView.EditingControl).EndEdit();
            base.DetachEditingControl();
        }
    }

    /// <summary>
    /// The nested grid: one row per channel with its type, turnout and thrown flag.
    /// </summary>
    public class DataGridViewDataGridViewEditingControl : DataGridView, IDataGridViewEditingControl
    {
        public DataGridViewDataGridViewEditingControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            DataGridViewComboBoxColumn type = new DataGridViewComboBoxColumn { DataPropertyName = "controlType", HeaderText = "Type" };
            type.ValueType = typeof(ext88.ext88Control.ControlType_t);
            type.DataSource = Enum.GetValues(typeof(ext88.ext88Control.ControlType_t));
            Columns.Add(type);
            Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "turnout", HeaderText = "Turnout" });
            Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "thrown", HeaderText = "Thrown" });
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public object EditingControlFormattedValue { get; set; } = "";
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
        }

        /// <summary>
        /// Every key is for the nested grid.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            return true;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }
    }
}
