/*
 * Lets the user edit the s88 feedback settings and the 88N control modules of
 * CommandStation.Instance.ext88, and shows the live state of each s88 contact. The designer's
 * binding sources connect the controls to ext88, and the constructor points them at that single
 * instance. Feedback events write contact states into both the model and the contact grid.
 * Property-change events relabel and recolor the grid. The three count controls keep each other
 * consistent through the _countChanging guard. SaveToTELNOTEC and LoadFromTELNOTEC exchange the
 * settings as text commands over the COM port.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELNOTEC
{
  /// <summary>
  ///   Properties form to configure an 88N interface
  /// </summary>
  public partial class Ext88N_Props : PropertyForm
  {
    /// <summary>
    ///   Indicates if update of count controls is in progress
    /// </summary>
    bool _countChanging = false;

    /// <summary>
    ///   Computed height of a row, updated when expanding a row for editing a group of CBs
    /// </summary>
    int lastHeight;

    /// <summary>
    ///   Computed width of the 2nd column, updated when expanding a row for editing a group of CBs
    /// </summary>
    int lastWidth;

    /// <summary>
    ///   Form constructor. Register change event handlers for all the properties 
    ///   that are changeable under software control affecting status display.
    /// </summary>
    public Ext88N_Props()
    {
      // Must run first, because every control and binding source used below is created here.
      InitializeComponent();
      // Setting the enum type and filling the list from the enum's values lets the combo cells
      // hold the same ModuleType_t values as the bound moduleType property.
      moduleTypeDataGridViewTextBoxColumn.ValueType = typeof(ext88.ext88Module.ModuleType_t);
      moduleTypeDataGridViewTextBoxColumn.DataSource = Enum.GetValues(typeof(ext88.ext88Module.ModuleType_t));
      // These three stay read-only, but SixteenModuleCount and EightModuleCount are still updated
      // by S88ContactCount_ValueChanged.
      SixteenModuleCount.Enabled = false;
      EightModuleCount.Enabled = false;
      S88FirstContact.Enabled = false;
      fbBus_label.Visible = false;
      rsBus_label.Visible = false;
      // The last child index is the back of the z-order, so comingSoon ends up drawn behind the
      // tab control.
      MainGroup.Controls.SetChildIndex(comingSoon, MainGroup.Controls.Count-1);
      // The binding source then lists exactly this one object, which becomes its Current item for
      // every binding on the form.
      ext88BindingSource.Add(CommandStation.Instance.ext88);
      // Mono drops a data member its still empty parent source does not know while the designer
      // sets it, so the chained sources would list ext88 itself; with ext88 added they find it.
      S88ContactsBindingSource.DataMember = "S88Contacts";
      ext88ModulesBindingSource1.DataMember = "ext88Modules";
      // These subscriptions live as long as the CommandStation singleton. xnet and rsbus share the
      // ext88 handler because their contact ranges decide the grid colors.
      CommandStation.Instance.FeedbackChanged += Instance_FeedbackChanged;
      CommandStation.Instance.ext88.PropertyChanged += ext88_PropertyChanged;
      CommandStation.Instance.xnet.PropertyChanged += ext88_PropertyChanged;
      CommandStation.Instance.rsbus.PropertyChanged += ext88_PropertyChanged;
      CommandStation.Instance.ModuleConfigRead += Instance_ModuleConfigRead;
    }

    /// <summary>
    ///   Event processing, originated by CommandStation class when configuration has been read.
    ///   Will refresh data display.
    /// </summary>
    void Instance_ModuleConfigRead()
    {
      // Passing false means only the values changed, not the schema, so the module grid simply
      // rereads the rows.
      ext88ModulesBindingSource.ResetBindings(false);
    }

    /// <summary>
    ///   Event processing, originated by CommandStation class when feedback changes.
    ///   If feedback change applies to a contact following the first with 88N CB's then update CB color to
    ///   represent a feedback.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="feedback"></param>
    /// <param name="state"></param>
    /// <param name="bus"></param>
    /// <param name="address"></param>
    /// <param name="polarity"></param>
    void Instance_FeedbackChanged(string sender,
                                  int feedback,
                                  OnOff state,
                                  ContactSet.BUS_t bus,
                                  int address,
                                  char polarity)
    {
      // Only s88 feedback maps onto the contact grid, so every other bus is ignored.
      if (bus != ContactSet.BUS_t.s88) return;
      if (CommandStation.Instance.ext88.ContainsContact(feedback))
      {
        // The offset maps to a row of 8 contacts and a bit within it. For example, S88FirstContact
        // 100 and feedback 117 give offset 17, which is row 2, bit 1.
        int address88 = feedback - CommandStation.Instance.ext88.S88FirstContact;
        ContactSet aContactSet = CommandStation.Instance.ext88.S88Contacts[address88 / 8];
        bool? value;
        if (address88 % 8 == 0)
        {
          DataGridViewCell cell = s88ContactGrid.Rows[address88 / 8].Cells[0];
          // The stored value is inverted: On becomes false and Off becomes true. The same value
          // goes into the ContactSet and into the cell, so the grid shows the change without a
          // rebind.
          aContactSet.Bit0 = value = state == OnOff.On ? false : true;
          cell.Value = value;
        }
        if (address88 % 8 == 1)
        {
          DataGridViewCell cell = s88ContactGrid.Rows[address88 / 8].Cells[1];
          aContactSet.Bit1 = value = state == OnOff.On ? false : true;
          cell.Value = value;
        }
        if (address88 % 8 == 2)
        {
          DataGridViewCell cell = s88ContactGrid.Rows[address88 / 8].Cells[2];
          aContactSet.Bit2 = value = state == OnOff.On ? false : true;
          cell.Value = value;
        }
        if (address88 % 8 == 3)
        {
          DataGridViewCell cell = s88ContactGrid.Rows[address88 / 8].Cells[3];
          aContactSet.Bit3 = value = state == OnOff.On ? false : true;
          cell.Value = value;
        }
        if (address88 % 8 == 4)
        {
          DataGridViewCell cell = s88ContactGrid.Rows[address88 / 8].Cells[4];
          aContactSet.Bit4 = value = state == OnOff.On ? false : true;
          cell.Value = value;
        }
        if (address88 % 8 == 5)
        {
          DataGridViewCell cell = s88ContactGrid.Rows[address88 / 8].Cells[5];
          aContactSet.Bit5 = value = state == OnOff.On ? false : true;
          cell.Value = value;
        }
        if (address88 % 8 == 6)
        {
          DataGridViewCell cell = s88ContactGrid.Rows[address88 / 8].Cells[6];
          aContactSet.Bit6 = value = state == OnOff.On ? false : true;
          cell.Value = value;
        }
        if (address88 % 8 == 7)
        {
          DataGridViewCell cell = s88ContactGrid.Rows[address88 / 8].Cells[7];
          aContactSet.Bit7 = value = state == OnOff.On ? false : true;
          cell.Value = value;
        }

        // With MultiSelect off, selecting this cell moves the single highlight to the contact that
        // changed last. The sequence ends with the cell selected.
        s88ContactGrid.Rows[address88 / 8].Cells[address88 % 8].Selected = true;
        s88ContactGrid.Rows[address88 / 8].Cells[address88 % 8].Selected = false;
        s88ContactGrid.Rows[address88 / 8].Cells[address88 % 8].Selected = true;
      }
    }

    /// <summary>
    ///   Process a visibility change on the 88N CB tab.
    ///   When becoming visible initialize the tab.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void s88ContactGrid_VisibleChanged(object sender, EventArgs e)
    {
      // The work only runs while the grid is shown, so calls made while it is hidden do nothing.
      if (s88ContactGrid.Visible)
      {
        foreach (DataGridViewRow row in s88ContactGrid.Rows)
        {
          // Each row covers 8 contacts. Row 3 gives address 24, header 25 + S88FirstContact, and
          // tooltip "Module 2", since 24/16+1 = 2.
          int address = row.Index * 8;
          row.HeaderCell.Value = (address + 1 + CommandStation.Instance.ext88.S88FirstContact).ToString();
          row.HeaderCell.ToolTipText = "Module " + (address / 16 + 1);

          for (int x = 0; x != 8; x++)
          {
            // The XpressNet range wins over RS-bus. Khaki and Plum match fbBus_label and
            // rsBus_label, and any other cell falls back to the row's default color.
            if (CommandStation.Instance.xnet.ContainsContact(CommandStation.Instance.ext88.S88FirstContact + address + x))
              row.Cells[x].Style.BackColor = System.Drawing.Color.Khaki;
            else
            {
              if (CommandStation.Instance.rsbus.ContainsContact(CommandStation.Instance.ext88.S88FirstContact + address + x))
                row.Cells[x].Style.BackColor = System.Drawing.Color.Plum;
              else
                row.Cells[x].Style.BackColor = row.DefaultCellStyle.BackColor;
            }
            // Bit 0 of address/8 selects the first or second half of a 16-contact module. For row
            // 3, address 24 is odd in that bit, so cell 0 reads "25: module 2.9".
            row.Cells[x].ToolTipText = (address + x + 1).ToString() + ": module " + (address / 16 + 1) + "." + (x + ((address / 8 & 1) == 0 ? 1 : 9));
          }
        }
      }
    }

    /// <summary>
    ///   Save settings by sending the appropriate commands to the command station
    /// </summary>
    public override void SaveToTELNOTEC()
    {
      // S88ReportDelay is sent in tens using integer division, so 700 becomes 70. The numeric
      // control steps by 10 up to 2500.
      CommandStation.Instance.WriteCOMPort("DR.C:S88 CB " + CommandStation.Instance.ext88.S88FirstContact +
          " CC " + CommandStation.Instance.ext88.S88ContactCount +
          " RO " + (CommandStation.Instance.ext88.S88ReportAfterPowerOn ? '1' : '0') +
          " RD " + (CommandStation.Instance.ext88.S88ReportDelay/10), "[DEM]");
      // The module count goes out as ext88ControlModules * 16.
      CommandStation.Instance.WriteCOMPort("DR.C:E88 MC " + (CommandStation.Instance.ext88.ext88ControlModules * 16), "[DEM]");
      // Each module sends 16 CO commands. MB sends moduleBase-1, and each turnout is sent relative
      // to moduleBase. For example, base 200 and turnout 203 send MB 199 and offset 3.
      for (int module = 0; module != CommandStation.Instance.ext88.ext88ControlModules; module++)
      {
        CommandStation.Delay(50);   // give the command station ample time to respond before sending another command
        for (int p = 0; p != 16; p++)
          CommandStation.Instance.WriteCOMPort("DR.C:E88 MO " + module + " MT " + (int)CommandStation.Instance.ext88.ext88Modules[module].moduleType +
                                             " MB " + (CommandStation.Instance.ext88.ext88Modules[module].moduleBase-1) +
                                             " CO " + p + " " + (int)CommandStation.Instance.ext88.ext88Modules[module].controls[p].controlType +
                                             " " + (CommandStation.Instance.ext88.ext88Modules[module].controls[p].turnout- CommandStation.Instance.ext88.ext88Modules[module].moduleBase) +
                                             " " + (CommandStation.Instance.ext88.ext88Modules[module].controls[p].thrown ? '1' : '0'), "[DEM]");
      }

      // Resplits the saved contact count into the sixteen- and eight-contact module counts shown
      // on the first tab.
      S88ContactCount_ValueChanged(this, EventArgs.Empty);
    }

    /// <summary>
    ///   Refresh command station settings
    /// </summary>
    public override void LoadFromTELNOTEC()
    {
      // Both queries only request data. The replies come back through CommandStation events such
      // as ModuleConfigRead.
      CommandStation.Instance.WriteCOMPort("DR.Q:C:S88", "[DEM]");
      CommandStation.Instance.WriteCOMPort("DR.Q:C:E88", "[DEM]");
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
    }

    void ext88_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      // This handler is shared by ext88, xnet and rsbus. Only these names affect the contact
      // grid's rows, labels or colors, and all other property names are ignored.
      if (e.PropertyName.Equals("S88Contacts") ||
        e.PropertyName.Equals("R_BusContactCount") ||
        e.PropertyName.Equals("R_BusFirstContact") ||
        e.PropertyName.Equals("RS_ContactCount") ||
        e.PropertyName.Equals("RS_FirstContact") ||
        e.PropertyName.Equals("S88ContactCount") ||
        e.PropertyName.Equals("S88FirstContact"))
      {
        // Mono's chained sources do not follow PropertyChanged; a metadata reset of their parent
        // has them fetch the replaced S88Contacts again.
        if (e.PropertyName.Equals("S88Contacts"))
          ext88BindingSource.ResetBindings(true);
        // Reuses the visibility handler to relabel and recolor the grid. It does nothing while the
        // grid is hidden.
        s88ContactGrid_VisibleChanged(sender, EventArgs.Empty);
      }
    }

    /// <summary>
    /// The module counts give total contacts = 16 × sixteens + 8 × eights, so 2 and 1 give 40. The
    /// _countChanging guard stops S88ContactCount_ValueChanged from splitting the total back while
    /// it is being set.
    /// </summary>
    private void SixteenModuleCount_ValueChanged(object sender, EventArgs e)
    {
      if (!_countChanging)
      {
        _countChanging = true;
        // The model is written directly and the bound control is set as well, so both hold the
        // same total.
        CommandStation.Instance.ext88.S88ContactCount = (int)(SixteenModuleCount.Value * 16 + EightModuleCount.Value * 8);
        S88ContactCount.Value = SixteenModuleCount.Value * 16 + EightModuleCount.Value * 8;
        _countChanging = false;
      }
    }

    /// <summary>
    /// Same computation as SixteenModuleCount_ValueChanged, under the same guard.
    /// </summary>
    private void EightModuleCount_ValueChanged(object sender, EventArgs e)
    {
      if (!_countChanging)
      {
        _countChanging = true;
        CommandStation.Instance.ext88.S88ContactCount = (int)(SixteenModuleCount.Value * 16 + EightModuleCount.Value * 8);
        S88ContactCount.Value = SixteenModuleCount.Value * 16 + EightModuleCount.Value * 8;
        _countChanging = false;
      }
    }

    private void S88ContactCount_ValueChanged(object sender, EventArgs e)
    {
      if (!_countChanging)
      {
        _countChanging = true;
        int contactCount = (int)S88ContactCount.Value;
        // The remainder rounds up: 1–8 left over adds one eight-contact module, and 9–15 adds
        // another sixteen. For example, 40 gives 2 and 1, 45 gives 3 and 0, and 0 gives 0 and 0.
        int sixteens = contactCount / 16 + (contactCount % 16 > 8 ? 1 : 0);
        int eights = (contactCount % 16) > 0 && (contactCount % 16) < 9 ? 1 : 0;
        SixteenModuleCount.Value = sixteens;
        EightModuleCount.Value = eights;
        _countChanging = false;
      }
    }

    private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Index 1 is the contact grid tab. Opening it requests the feedback states from
      // S88FirstContact to S88FirstContact + S88ContactCount.
      if (tabControl.SelectedIndex == 1)
      {
        CommandStation.Instance.WriteCOMPort("DR.Q:F:" + CommandStation.Instance.ext88.S88FirstContact + ":" +
          (CommandStation.Instance.ext88.S88FirstContact + CommandStation.Instance.ext88.S88ContactCount), "[DEM]");
      }
    }

    private void ModuleConfigGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      // Column 2 is Channels. Editing it grows the row to fill the grid, shrinks column 1, hides
      // the scrollbars and scrolls the row to the top. The old width and height are stored first
      // so CellEndEdit can restore them.
      if (e.ColumnIndex == 2)
      {
        lastWidth = ModuleConfigGrid.Columns[1].Width;
        ModuleConfigGrid.Columns[1].Width = ModuleConfigGrid.Columns[1].MinimumWidth;
        lastHeight = ModuleConfigGrid.Rows[e.RowIndex].Height;
        // The new height is the grid height minus the header height minus the row's previous
        // height.
        ModuleConfigGrid.Rows[e.RowIndex].Height = ModuleConfigGrid.Height-ModuleConfigGrid.ColumnHeadersHeight-lastHeight;
        ModuleConfigGrid.ScrollBars = ScrollBars.None;
        ModuleConfigGrid.FirstDisplayedScrollingRowIndex = e.RowIndex;
        // While editing, cells 0 and 1 use the normal cell colors instead of the selection
        // highlight.
        ModuleConfigGrid.Rows[e.RowIndex].Cells[0].Style.SelectionBackColor = Color.White;
        ModuleConfigGrid.Rows[e.RowIndex].Cells[0].Style.SelectionForeColor = Color.RoyalBlue;
        ModuleConfigGrid.Rows[e.RowIndex].Cells[1].Style.SelectionBackColor = Color.White;
        ModuleConfigGrid.Rows[e.RowIndex].Cells[1].Style.SelectionForeColor = Color.RoyalBlue;
      }

      // Starting any edit marks the form dirty, even if the value ends up unchanged.
      IsDirty = true;
    }

    private void ModuleConfigGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      if (e.ColumnIndex == 2)
      {
        // Restores the size saved by CellBeginEdit, which must have run for the same column first.
        ModuleConfigGrid.Columns[1].Width = lastWidth;
        ModuleConfigGrid.Rows[e.RowIndex].Height = lastHeight;
        ModuleConfigGrid.ScrollBars = ScrollBars.Both;
        ModuleConfigGrid.Rows[e.RowIndex].Cells[0].Style.SelectionBackColor = SystemColors.Highlight;
        ModuleConfigGrid.Rows[e.RowIndex].Cells[0].Style.SelectionForeColor = SystemColors.HighlightText;
        ModuleConfigGrid.Rows[e.RowIndex].Cells[1].Style.SelectionBackColor = SystemColors.Highlight;
        ModuleConfigGrid.Rows[e.RowIndex].Cells[1].Style.SelectionForeColor = SystemColors.HighlightText;
      }

      IsDirty = true;
    }

    private void ModuleConfigGrid_DeletedRow(object sender, DataGridViewRowEventArgs e)
    {
      IsDirty = true;                                                   // user deleted a row, make sure to save configuration
      // Keeps the stored module count equal to the rows that remain after the user deletes one.
      CommandStation.Instance.ext88.ext88ControlModules = ModuleConfigGrid.Rows.Count;
    }

    private void ModuleConfigGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      // Column 1 is the base address. An empty entry is accepted. Text that does not parse leaves
      // baseAddress at 0 and is rejected, and any value outside 1–1984 keeps the cell in edit.
      if (e.ColumnIndex == 1)
      {
        int baseAddress = 0;
        int.TryParse(Convert.ToString(e.FormattedValue), out baseAddress);
        if (!String.IsNullOrEmpty(Convert.ToString(e.FormattedValue)) && (baseAddress < 1 || baseAddress > 1984))
        {
          ModuleConfigGrid.Rows[e.RowIndex].ErrorText = "Base cannot be smaller than 1 or larger than 2045,\r\n please enter a valid Base Address";
          e.Cancel = true;
        }
        else ModuleConfigGrid.Rows[e.RowIndex].ErrorText = null;
      }
    }

    /// <summary>
    /// Attaching any handler, even an empty one, stops the grid from showing its default error
    /// dialog.
    /// </summary>
    private void ModuleConfigGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
    }

    private void S88ControlCount_ValueChanged(object sender, EventArgs e)
    {
      // Each pass removes or adds one module, always at the end of the list, until the list holds
      // the count.
      while (S88ControlCount.Value < CommandStation.Instance.ext88.ext88Modules.Count)
      {
        // Each removal is followed by a rebind so the grid never shows a row whose module is gone.
        CommandStation.Instance.ext88.ext88Modules.RemoveAt(CommandStation.Instance.ext88.ext88Modules.Count - 1);
        ext88ModulesBindingSource.ResetBindings(false);
      }
      while (S88ControlCount.Value > CommandStation.Instance.ext88.ext88Modules.Count)
      {
        // A new module's base is the previous base + 8, or 200 for the first, which gives 200,
        // 208, 216 and so on.
        int newBase = CommandStation.Instance.ext88.ext88Modules.Count == 0 ?
          200 : CommandStation.Instance.ext88.ext88Modules[CommandStation.Instance.ext88.ext88Modules.Count - 1].moduleBase + 8;
        CommandStation.Instance.ext88.ext88Modules.Add(
            new ext88.ext88Module() {
              moduleType = ext88.ext88Module.ModuleType_t.DR4088,
              moduleBase = newBase
            });
        ext88ModulesBindingSource.ResetBindings(false);
      }
    }

    private void ModuleConfigGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {

    }

    private void ModuleConfigGrid_KeyDown(object sender, KeyEventArgs e)
    {
      // The Insert key adds a module, but only while the list is below S88ControlCount.Maximum,
      // which is 8.
      if (e.KeyCode == Keys.Insert && CommandStation.Instance.ext88.ext88Modules.Count < S88ControlCount.Maximum)
      {
        // The new module goes before the selected row, or at the end when no row is selected.
        // Unlike the count-driven path, no moduleBase is assigned here.
        int insertIndex = ModuleConfigGrid.SelectedRows.Count > 0 ?
          ModuleConfigGrid.SelectedRows[0].Index : CommandStation.Instance.ext88.ext88Modules.Count;
        CommandStation.Instance.ext88.ext88Modules.Insert(insertIndex,
            new ext88.ext88Module() {
              moduleType = ext88.ext88Module.ModuleType_t.DR4088
            });
        // Keeps the stored module count equal to the list length after the insert.
        CommandStation.Instance.ext88.ext88ControlModules = CommandStation.Instance.ext88.ext88Modules.Count;
        ext88ModulesBindingSource.ResetBindings(false);
        // Marks the key as handled, so the grid does no further processing of Insert.
        e.Handled = true;
      }
    }
  }
}
