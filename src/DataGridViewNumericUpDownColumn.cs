using System;
using System.Windows.Forms;

namespace DataGridViewNumericUpDownElements
{
    /// <summary>
    /// A column whose cells are edited with a NumericUpDown limited to Minimum..Maximum and
    /// stepping by Increment. The cells hold their values as strings.
    /// </summary>
    public class DataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        public DataGridViewNumericUpDownColumn()
            : base(new DataGridViewNumericUpDownCell())
        {
        }

        public decimal Minimum { get; set; } = 0;
        public decimal Maximum { get; set; } = 100;
        public decimal Increment { get; set; } = 1;
    }

    /// <summary>
    /// Shows its value as text. The editing control takes the limits from the owning column.
    /// </summary>
    public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(DataGridViewNumericUpDownEditingControl); }
        }

        /// <summary>
        /// Committed edits are stored as strings, so callers can cast the value with (String).
        /// </summary>
        public override Type ValueType
        {
            get { return typeof(string); }
        }

        /// <summary>
        /// Mono's text box cell puts a TextBox of its own in place of the grid's editing control,
        /// so its part runs only on .NET, where it adds the control to the grid.
        /// </summary>
        private static readonly bool mono = Type.GetType("Mono.Runtime") != null;

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            if (!mono)
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            NumericUpDown upDown = (NumericUpDown)DataGridView.EditingControl;
            DataGridViewNumericUpDownColumn column = (DataGridViewNumericUpDownColumn)OwningColumn;
            upDown.Minimum = column.Minimum;
            upDown.Maximum = column.Maximum;
            upDown.Increment = column.Increment;
            // Text that is no number, or lies outside the limits, starts at the nearest limit.
            decimal value;
            if (!decimal.TryParse(initialFormattedValue as string, out value))
                value = column.Minimum;
            upDown.Value = Math.Max(column.Minimum, Math.Min(column.Maximum, value));
        }
    }

    /// <summary>
    /// The NumericUpDown the grid shows over a cell while it is edited.
    /// </summary>
    public class DataGridViewNumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            get { return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting); }
            set { Text = value as string; }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        /// <summary>
        /// Typed text is taken over into Value first, limited to Minimum..Maximum.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            ValidateEditText();
            return Value.ToString();
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        /// <summary>
        /// Up, Down and the keys that move within the text stay with the control; the grid gets
        /// the rest.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    return true;
            }
            return !dataGridViewWantsInputKey;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
                Select(0, Text.Length);
        }

        /// <summary>
        /// Typing and the arrows both change the text, which marks the cell dirty.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditingControlDataGridView != null)
            {
                EditingControlValueChanged = true;
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }
    }
}
