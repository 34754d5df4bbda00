/*
 * Edits the bridge light, the four bridge signals and the bridge enter and leave turnouts of the
 * turntable held by CommandStation.Instance.tt. Six binding sources each hold one object from that
 * turntable; OnLoad fills them, and Instance_PropertyChanged refills them whenever tt is replaced.
 * Numeric fields and the light's show box write back through data binding. The state lists and the
 * signal show boxes write through handlers that keep each list and its box consistent. Clicking in
 * a group highlights it in Azure, and SelectSignal and SelectLight let other code jump to a group.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace TELNOTEC
{
	public partial class TurnTableBridgeSignals : Expander
	{
		public TurnTableBridgeSignals()
		{
			InitializeComponent();
			// The lists hold the enum values themselves, so the handlers can cast SelectedItem
			// straight back. The order of these calls is the order the user sees.
			LightState.Items.Add(TurntablePictureBox.OnOff.Off);
			LightState.Items.Add(TurntablePictureBox.OnOff.On);
			LeftEntryState.Items.Add(TurntablePictureBox.SignalState.Off);
			LeftEntryState.Items.Add(TurntablePictureBox.SignalState.Red);
			LeftEntryState.Items.Add(TurntablePictureBox.SignalState.White);
			RightEntryState.Items.Add(TurntablePictureBox.SignalState.Off);
			RightEntryState.Items.Add(TurntablePictureBox.SignalState.Red);
			RightEntryState.Items.Add(TurntablePictureBox.SignalState.White);
			LeftExitState.Items.Add(TurntablePictureBox.SignalState.Off);
			LeftExitState.Items.Add(TurntablePictureBox.SignalState.Red);
			LeftExitState.Items.Add(TurntablePictureBox.SignalState.White);
			RightExitState.Items.Add(TurntablePictureBox.SignalState.Off);
			RightExitState.Items.Add(TurntablePictureBox.SignalState.Red);
			RightExitState.Items.Add(TurntablePictureBox.SignalState.White);

			// The designer wires MouseDown on each group's child controls; these lines add the
			// group boxes themselves, so a click on a group's border or background also highlights
			// it.
			BridgeHouseGroup.MouseDown += new MouseEventHandler(BridgeHouseGroup_MouseDown);
			LeftEntryGroup.MouseDown += new MouseEventHandler(LeftEntryGroup_MouseDown);
			RightEntryGroup.MouseDown += new MouseEventHandler(RightEntryGroup_MouseDown);
			LeftExitGroup.MouseDown += new MouseEventHandler(LeftExitGroup_MouseDown);
			RightExitGroup.MouseDown += new MouseEventHandler(RightExitGroup_MouseDown);
		}

		protected override void OnLoad(EventArgs e)
		{
			// Subscribing here means a later replacement of tt rebinds this panel. The binding
			// sources were only typed at design time and get their real objects from the Add calls
			// below.
			CommandStation.Instance.PropertyChanged += new PropertyChangedEventHandler(Instance_PropertyChanged);
			TurntableBindingSource.Add(CommandStation.Instance.tt);
			LightBindingSource.Add(CommandStation.Instance.tt.BridgeLight);
			SignalLLBindingSource.Add(CommandStation.Instance.tt.BridgeSignalLL);
			SignalLRBindingSource.Add(CommandStation.Instance.tt.BridgeSignalLR);
			SignalRLBindingSource.Add(CommandStation.Instance.tt.BridgeSignalRL);
			SignalRRBindingSource.Add(CommandStation.Instance.tt.BridgeSignalRR);
			base.OnLoad(e);
		}

		private void Instance_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only replacement of the whole turntable is handled here; changes to the bound
			// objects' own properties reach the controls through binding.
			if (e.PropertyName == "tt")
			{
				// Every source follows the same sequence. Suspending stops controls pushing values
				// into the old object mid-swap. Clearing leaves the new object as the only item,
				// at position 0. Resetting and resuming make the controls reread every value from
				// it.
				TurntableBindingSource.SuspendBinding();
				TurntableBindingSource.Clear();
				TurntableBindingSource.Add(CommandStation.Instance.tt);
				TurntableBindingSource.ResetBindings(false);
				TurntableBindingSource.ResumeBinding();

				LightBindingSource.SuspendBinding();
				LightBindingSource.Clear();
				LightBindingSource.Add(CommandStation.Instance.tt.BridgeLight);
				LightBindingSource.ResetBindings(false);
				LightBindingSource.ResumeBinding();

				SignalLLBindingSource.SuspendBinding();
				SignalLLBindingSource.Clear();
				SignalLLBindingSource.Add(CommandStation.Instance.tt.BridgeSignalLL);
				SignalLLBindingSource.ResetBindings(false);
				SignalLLBindingSource.ResumeBinding();

				SignalLRBindingSource.SuspendBinding();
				SignalLRBindingSource.Clear();
				SignalLRBindingSource.Add(CommandStation.Instance.tt.BridgeSignalLR);
				SignalLRBindingSource.ResetBindings(false);
				SignalLRBindingSource.ResumeBinding();

				SignalRLBindingSource.SuspendBinding();
				SignalRLBindingSource.Clear();
				SignalRLBindingSource.Add(CommandStation.Instance.tt.BridgeSignalRL);
				SignalRLBindingSource.ResetBindings(false);
				SignalRLBindingSource.ResumeBinding();

				SignalRRBindingSource.SuspendBinding();
				SignalRRBindingSource.Clear();
				SignalRRBindingSource.Add(CommandStation.Instance.tt.BridgeSignalRR);
				SignalRRBindingSource.ResetBindings(false);
				SignalRRBindingSource.ResumeBinding();
			}
		}

		void RightExitGroup_MouseDown(object sender, MouseEventArgs e)
		{
			SelectGroup(RightExitGroup);
		}

		void LeftExitGroup_MouseDown(object sender, MouseEventArgs e)
		{
			SelectGroup(LeftExitGroup);
		}

		void RightEntryGroup_MouseDown(object sender, MouseEventArgs e)
		{
			SelectGroup(RightEntryGroup);
		}

		void LeftEntryGroup_MouseDown(object sender, MouseEventArgs e)
		{
			SelectGroup(LeftEntryGroup);
		}

		void BridgeHouseGroup_MouseDown(object sender, MouseEventArgs e)
		{
			SelectGroup(BridgeHouseGroup);
		}

		private void ClearGroupSelection()
		{
			// White is the unselected colour; Azure on a single group marks the current selection.
			BridgeHouseGroup.BackColor = LeftEntryGroup.BackColor = RightEntryGroup.BackColor = LeftExitGroup.BackColor = RightExitGroup.BackColor = Color.White;
		}

		private void SelectGroup(Control group)
		{
			// Skipping a group that is already highlighted avoids scrolling again on every click
			// inside it.
			if (group.BackColor != Color.Azure)
			{
				ClearGroupSelection();
				group.BackColor = Color.Azure;
				ScrollIntoView(group);
			}
		}

		/// <summary>
		/// Unlike the mouse version, this always runs. It expands the panel first so that scrolling
		/// and focusing have a visible target, then gives focus to the given control.
		/// </summary>
		private void SelectGroup(Control group, Control control)
		{
			ClearGroupSelection();
			Expanded = true;
			Select();
			ScrollIntoView(group);
			ActiveControl = control;
			control.Select();
			group.BackColor = Color.Azure;
		}

		public void SelectSignal(TurntablePictureBox.BridgeSignal signal)
		{
			// Signals are offered only when IsProfiController is true; otherwise a warning is
			// shown and nothing is selected. LL maps to left entry, RL to right entry, LR to left
			// exit and RR to right exit, and a signal matching none of these is ignored.
			if (!CommandStation.Instance.tt.IsProfiController)
				MessageBox.Show(TurnTableResources.IDS_NOSIGNALS, "DR5052", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			else if (signal == CommandStation.Instance.tt.BridgeSignalLL)
				SelectGroup(LeftEntryGroup, LeftEntryShow);
			else if (signal == CommandStation.Instance.tt.BridgeSignalRL)
				SelectGroup(RightEntryGroup, RightEntryShow);
			else if (signal == CommandStation.Instance.tt.BridgeSignalLR)
				SelectGroup(LeftExitGroup, LeftExitShow);
			else if (signal == CommandStation.Instance.tt.BridgeSignalRR)
				SelectGroup(RightExitGroup, RightExitShow);
		}

		public void SelectLight()
		{
			if (!CommandStation.Instance.tt.IsProfiController)
				MessageBox.Show(TurnTableResources.IDS_NOLIGHT, "DR5052", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			else
				SelectGroup(BridgeHouseGroup, ShowLight);
		}

		private void LightState_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The state lists bind with update mode Never, so this handler is the only path from
			// the list to the light's State.
			CommandStation.Instance.tt.BridgeLight.State = (TurntablePictureBox.OnOff)LightState.SelectedItem;
		}

		private void LeftEntryShow_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking turns the signal Off. Checking turns an Off signal Red and leaves Red or
			// White unchanged.
			if (!LeftEntryShow.Checked)
				CommandStation.Instance.tt.BridgeSignalLL.State = TurntablePictureBox.SignalState.Off;
			else if (CommandStation.Instance.tt.BridgeSignalLL.State == TurntablePictureBox.SignalState.Off)
				CommandStation.Instance.tt.BridgeSignalLL.State = TurntablePictureBox.SignalState.Red;
		}

		private void LeftEntryState_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The cast expects a selected item, which can only be one of the three SignalState
			// values added in the constructor.
			CommandStation.Instance.tt.BridgeSignalLL.State = (TurntablePictureBox.SignalState)LeftEntryState.SelectedItem;
			// This keeps the show box in step with the list. Choosing White, for example, sets
			// White and checks the box; if that changes the box, its handler sees a non-Off state
			// and keeps White. Choosing Off unchecks the box, and its handler sets Off again.
			LeftEntryShow.Checked = CommandStation.Instance.tt.BridgeSignalLL.State != TurntablePictureBox.SignalState.Off;
		}

		private void RightEntryShow_CheckedChanged(object sender, EventArgs e)
		{
			// This follows the same rule as the left entry box, applied to BridgeSignalRL.
			if (!RightEntryShow.Checked)
				CommandStation.Instance.tt.BridgeSignalRL.State = TurntablePictureBox.SignalState.Off;
			else if (CommandStation.Instance.tt.BridgeSignalRL.State == TurntablePictureBox.SignalState.Off)
				CommandStation.Instance.tt.BridgeSignalRL.State = TurntablePictureBox.SignalState.Red;
		}

		private void RightEntryState_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This follows the same pairing as the left entry list, for BridgeSignalRL.
			CommandStation.Instance.tt.BridgeSignalRL.State = (TurntablePictureBox.SignalState)RightEntryState.SelectedItem;
			RightEntryShow.Checked = CommandStation.Instance.tt.BridgeSignalRL.State != TurntablePictureBox.SignalState.Off;
		}

		private void LeftExitShow_CheckedChanged(object sender, EventArgs e)
		{
			// This follows the same rule as the left entry box, applied to BridgeSignalLR.
			if (!LeftExitShow.Checked)
				CommandStation.Instance.tt.BridgeSignalLR.State = TurntablePictureBox.SignalState.Off;
			else if (CommandStation.Instance.tt.BridgeSignalLR.State == TurntablePictureBox.SignalState.Off)
				CommandStation.Instance.tt.BridgeSignalLR.State = TurntablePictureBox.SignalState.Red;
		}

		private void LeftExitState_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This follows the same pairing as the left entry list, for BridgeSignalLR.
			CommandStation.Instance.tt.BridgeSignalLR.State = (TurntablePictureBox.SignalState)LeftExitState.SelectedItem;
			LeftExitShow.Checked = CommandStation.Instance.tt.BridgeSignalLR.State != TurntablePictureBox.SignalState.Off;
		}

		private void RightExitShow_CheckedChanged(object sender, EventArgs e)
		{
			// This follows the same rule as the left entry box, applied to BridgeSignalRR.
			if (!RightExitShow.Checked)
				CommandStation.Instance.tt.BridgeSignalRR.State = TurntablePictureBox.SignalState.Off;
			else if (CommandStation.Instance.tt.BridgeSignalRR.State == TurntablePictureBox.SignalState.Off)
				CommandStation.Instance.tt.BridgeSignalRR.State = TurntablePictureBox.SignalState.Red;
		}

		private void RightExitState_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This follows the same pairing as the left entry list, for BridgeSignalRR.
			CommandStation.Instance.tt.BridgeSignalRR.State = (TurntablePictureBox.SignalState)RightExitState.SelectedItem;
			RightExitShow.Checked = CommandStation.Instance.tt.BridgeSignalRR.State != TurntablePictureBox.SignalState.Off;
		}

		private void ContentPanel_MouseDown(object sender, MouseEventArgs e)
		{
			// Clicks on the panel background and on the bridge enter and leave fields clear every
			// highlight without selecting a group.
			ClearGroupSelection();
		}
	}
}
