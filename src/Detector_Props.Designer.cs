namespace TELNOTEC
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DataGridViewNumericUpDownElements;

    public partial class Detector_Props
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing) CommandStation.Instance.RailComConfigChanged -= new CommandStation.RailComConfigEventHandler(Instance_RailComConfigChanged);
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Detector_Props));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.rcInputs = new System.Windows.Forms.DataGridView();
            this.autoFeedback = new System.Windows.Forms.Button();
            this.autoBlock = new System.Windows.Forms.Button();
            this.allTimeout = new System.Windows.Forms.Button();
            this.dirinvCheck = new System.Windows.Forms.CheckBox();
            this.feedbackCheck = new System.Windows.Forms.CheckBox();
            this.blockCheck = new System.Windows.Forms.CheckBox();
            this.FB_Enable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FeedbackAddress = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.BL_Enable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.BlockAddress = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.FeedbackTimeout = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.InvertDirection = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcInputs)).BeginInit();
            this.SuspendLayout();
            // 
            // MainGroup
            // 
            resources.ApplyResources(this.MainGroup, "MainGroup");
            this.MainGroup.Controls.Add(this.blockCheck);
            this.MainGroup.Controls.Add(this.feedbackCheck);
            this.MainGroup.Controls.Add(this.dirinvCheck);
            this.MainGroup.Controls.Add(this.allTimeout);
            this.MainGroup.Controls.Add(this.autoBlock);
            this.MainGroup.Controls.Add(this.autoFeedback);
            this.MainGroup.Controls.Add(this.rcInputs);
            this.TheTooltip.SetToolTip(this.MainGroup, resources.GetString("MainGroup.ToolTip"));
            this.MainGroup.Controls.SetChildIndex(this.comingSoon, 0);
            this.MainGroup.Controls.SetChildIndex(this.rcInputs, 0);
            this.MainGroup.Controls.SetChildIndex(this.autoFeedback, 0);
            this.MainGroup.Controls.SetChildIndex(this.autoBlock, 0);
            this.MainGroup.Controls.SetChildIndex(this.allTimeout, 0);
            this.MainGroup.Controls.SetChildIndex(this.dirinvCheck, 0);
            this.MainGroup.Controls.SetChildIndex(this.feedbackCheck, 0);
            this.MainGroup.Controls.SetChildIndex(this.blockCheck, 0);
            // 
            // Property_Image
            // 
            resources.ApplyResources(this.Property_Image, "Property_Image");
            this.TheTooltip.SetToolTip(this.Property_Image, resources.GetString("Property_Image.ToolTip"));
            // 
            // comingSoon
            // 
            resources.ApplyResources(this.comingSoon, "comingSoon");
            this.TheTooltip.SetToolTip(this.comingSoon, resources.GetString("comingSoon.ToolTip"));
            // 
            // rcInputs
            // 
            resources.ApplyResources(this.rcInputs, "rcInputs");
            this.rcInputs.AllowUserToAddRows = false;
            this.rcInputs.AllowUserToDeleteRows = false;
            this.rcInputs.AllowUserToResizeColumns = false;
            this.rcInputs.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.PowderBlue;
            this.rcInputs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.rcInputs.BackgroundColor = System.Drawing.Color.White;
            this.rcInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rcInputs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FB_Enable,
            this.FeedbackAddress,
            this.BL_Enable,
            this.BlockAddress,
            this.FeedbackTimeout,
            this.InvertDirection});
            this.rcInputs.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.rcInputs.GridColor = System.Drawing.Color.RoyalBlue;
            this.rcInputs.MultiSelect = false;
            this.rcInputs.Name = "rcInputs";
            this.rcInputs.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.rcInputs.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.rcInputs.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.rcInputs.RowTemplate.Height = 24;
            this.rcInputs.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.rcInputs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.rcInputs.ShowEditingIcon = false;
            this.rcInputs.ShowRowErrors = false;
            this.TheTooltip.SetToolTip(this.rcInputs, resources.GetString("rcInputs.ToolTip"));
            this.rcInputs.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.rcInputs_CellBeginEdit);
            this.rcInputs.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.rcInputs_CellClick);
            this.rcInputs.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.rcInputs_CellEndEdit);
            this.rcInputs.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.rcInputs_CellEnter);
            this.rcInputs.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.rcInputs_CellLeave);
            // 
            // autoFeedback
            // 
            resources.ApplyResources(this.autoFeedback, "autoFeedback");
            this.autoFeedback.Name = "autoFeedback";
            this.TheTooltip.SetToolTip(this.autoFeedback, resources.GetString("autoFeedback.ToolTip"));
            this.autoFeedback.UseVisualStyleBackColor = true;
            this.autoFeedback.Click += new System.EventHandler(this.autoFeedback_Click);
            // 
            // autoBlock
            // 
            resources.ApplyResources(this.autoBlock, "autoBlock");
            this.autoBlock.Name = "autoBlock";
            this.TheTooltip.SetToolTip(this.autoBlock, resources.GetString("autoBlock.ToolTip"));
            this.autoBlock.UseVisualStyleBackColor = true;
            this.autoBlock.Click += new System.EventHandler(this.autoBlock_Click);
            // 
            // allTimeout
            // 
            resources.ApplyResources(this.allTimeout, "allTimeout");
            this.allTimeout.Name = "allTimeout";
            this.TheTooltip.SetToolTip(this.allTimeout, resources.GetString("allTimeout.ToolTip"));
            this.allTimeout.UseVisualStyleBackColor = true;
            this.allTimeout.Click += new System.EventHandler(this.allTimeout_Click);
            // 
            // dirinvCheck
            // 
            resources.ApplyResources(this.dirinvCheck, "dirinvCheck");
            this.dirinvCheck.Name = "dirinvCheck";
            this.TheTooltip.SetToolTip(this.dirinvCheck, resources.GetString("dirinvCheck.ToolTip"));
            this.dirinvCheck.UseVisualStyleBackColor = true;
            this.dirinvCheck.Click += new System.EventHandler(this.dirinvCheck_Click);
            // 
            // feedbackCheck
            // 
            resources.ApplyResources(this.feedbackCheck, "feedbackCheck");
            this.feedbackCheck.Checked = true;
            this.feedbackCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.feedbackCheck.Name = "feedbackCheck";
            this.TheTooltip.SetToolTip(this.feedbackCheck, resources.GetString("feedbackCheck.ToolTip"));
            this.feedbackCheck.UseVisualStyleBackColor = true;
            this.feedbackCheck.Click += new System.EventHandler(this.feedbackCheck_Click);
            // 
            // blockCheck
            // 
            resources.ApplyResources(this.blockCheck, "blockCheck");
            this.blockCheck.Checked = true;
            this.blockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.blockCheck.Name = "blockCheck";
            this.TheTooltip.SetToolTip(this.blockCheck, resources.GetString("blockCheck.ToolTip"));
            this.blockCheck.UseVisualStyleBackColor = true;
            this.blockCheck.CheckedChanged += new System.EventHandler(this.blockCheck_CheckedChanged);
            // 
            // FB_Enable
            // 
            this.FB_Enable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.NullValue = false;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.FB_Enable.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.FB_Enable, "FB_Enable");
            this.FB_Enable.Name = "FB_Enable";
            // 
            // FeedbackAddress
            // 
            this.FeedbackAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.FeedbackAddress.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.FeedbackAddress, "FeedbackAddress");
            this.FeedbackAddress.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.FeedbackAddress.Name = "FeedbackAddress";
            // 
            // BL_Enable
            // 
            this.BL_Enable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.NullValue = false;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.BL_Enable.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.BL_Enable, "BL_Enable");
            this.BL_Enable.Name = "BL_Enable";
            // 
            // BlockAddress
            // 
            this.BlockAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.BlockAddress.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.BlockAddress, "BlockAddress");
            this.BlockAddress.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.BlockAddress.Name = "BlockAddress";
            // 
            // FeedbackTimeout
            // 
            this.FeedbackTimeout.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.FeedbackTimeout.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.FeedbackTimeout, "FeedbackTimeout");
            this.FeedbackTimeout.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.FeedbackTimeout.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.FeedbackTimeout.Minimum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.FeedbackTimeout.Name = "FeedbackTimeout";
            // 
            // InvertDirection
            // 
            this.InvertDirection.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.NullValue = false;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.InvertDirection.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.InvertDirection, "InvertDirection");
            this.InvertDirection.Name = "InvertDirection";
            // 
            // Detector_Props
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "Detector_Props";
            this.TheTooltip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.MainGroup.ResumeLayout(false);
            this.MainGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcInputs)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridView rcInputs;
        private Button autoFeedback;
        private CheckBox blockCheck;
        private CheckBox feedbackCheck;
        private CheckBox dirinvCheck;
        private Button allTimeout;
        private Button autoBlock;
        private DataGridViewCheckBoxColumn FB_Enable;
        private DataGridViewNumericUpDownColumn FeedbackAddress;
        private DataGridViewCheckBoxColumn BL_Enable;
        private DataGridViewNumericUpDownColumn BlockAddress;
        private DataGridViewNumericUpDownColumn FeedbackTimeout;
        private DataGridViewCheckBoxColumn InvertDirection;
    }
}
