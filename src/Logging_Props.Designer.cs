namespace TELNOTEC
{
    partial class Logging_Props
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // CommandStation outlives the window, so it must no longer call it.
            if (disposing) CommandStation.Instance.Logging -= new CommandStation.LogHandler(Instance_Logging);
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Logging_Props));
            this.logListBox = new System.Windows.Forms.ListBox();
            this.LogMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Freeze = new System.Windows.Forms.ToolStripMenuItem();
            this.Clear = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowTime = new System.Windows.Forms.ToolStripMenuItem();
            this.FileName = new System.Windows.Forms.TextBox();
            this.FileBrowse = new System.Windows.Forms.Button();
            this.LogToFile = new System.Windows.Forms.CheckBox();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.MainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).BeginInit();
            this.Button_Panel.SuspendLayout();
            this.LogMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroup
            // 
            this.MainGroup.Controls.Add(this.LogToFile);
            this.MainGroup.Controls.Add(this.FileBrowse);
            this.MainGroup.Controls.Add(this.FileName);
            this.MainGroup.Controls.Add(this.logListBox);
            resources.ApplyResources(this.MainGroup, "MainGroup");
            this.MainGroup.Controls.SetChildIndex(this.logListBox, 0);
            this.MainGroup.Controls.SetChildIndex(this.comingSoon, 0);
            this.MainGroup.Controls.SetChildIndex(this.FileName, 0);
            this.MainGroup.Controls.SetChildIndex(this.FileBrowse, 0);
            this.MainGroup.Controls.SetChildIndex(this.LogToFile, 0);
            // 
            // Button_Panel
            // 
            resources.ApplyResources(this.Button_Panel, "Button_Panel");
            // 
            // Apply_Button
            // 
            this.Apply_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Apply_Button.FlatAppearance.BorderSize = 0;
            this.Apply_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.Apply_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Cancel_Button.FlatAppearance.BorderSize = 0;
            this.Cancel_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.Cancel_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            // 
            // logListBox
            // 
            this.logListBox.BackColor = System.Drawing.Color.Black;
            this.logListBox.ContextMenuStrip = this.LogMenu;
            resources.ApplyResources(this.logListBox, "logListBox");
            this.logListBox.ForeColor = System.Drawing.Color.Lime;
            this.logListBox.FormattingEnabled = true;
            this.logListBox.Name = "logListBox";
            // 
            // LogMenu
            // 
            this.LogMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.LogMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Freeze,
            this.Clear,
            this.ShowTime});
            this.LogMenu.Name = "LogMenu";
            resources.ApplyResources(this.LogMenu, "LogMenu");
            // 
            // Freeze
            // 
            this.Freeze.CheckOnClick = true;
            this.Freeze.Name = "Freeze";
            resources.ApplyResources(this.Freeze, "Freeze");
            // 
            // Clear
            // 
            this.Clear.Name = "Clear";
            resources.ApplyResources(this.Clear, "Clear");
            // 
            // ShowTime
            // 
            this.ShowTime.CheckOnClick = true;
            this.ShowTime.Name = "ShowTime";
            resources.ApplyResources(this.ShowTime, "ShowTime");
            this.ShowTime.CheckedChanged += new System.EventHandler(this.ShowTime_CheckedChanged);
            // 
            // FileName
            // 
            resources.ApplyResources(this.FileName, "FileName");
            this.FileName.Name = "FileName";
            this.TheTooltip.SetToolTip(this.FileName, resources.GetString("FileName.ToolTip"));
            this.FileName.TextChanged += new System.EventHandler(this.FileName_TextChanged);
            // 
            // FileBrowse
            // 
            resources.ApplyResources(this.FileBrowse, "FileBrowse");
            this.FileBrowse.Name = "FileBrowse";
            this.TheTooltip.SetToolTip(this.FileBrowse, resources.GetString("FileBrowse.ToolTip"));
            this.FileBrowse.UseVisualStyleBackColor = true;
            this.FileBrowse.Click += new System.EventHandler(this.FileBrowse_Click);
            // 
            // LogToFile
            // 
            resources.ApplyResources(this.LogToFile, "LogToFile");
            this.LogToFile.Name = "LogToFile";
            this.TheTooltip.SetToolTip(this.LogToFile, resources.GetString("LogToFile.ToolTip"));
            this.LogToFile.UseVisualStyleBackColor = true;
            this.LogToFile.CheckedChanged += new System.EventHandler(this.LogToFile_CheckedChanged);
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.DefaultExt = "xml";
            this.SaveFileDialog.FileName = "Logging.txt";
            resources.ApplyResources(this.SaveFileDialog, "SaveFileDialog");
            this.SaveFileDialog.RestoreDirectory = true;
            // 
            // Logging_Props
            // 
            resources.ApplyResources(this, "$this");
            this.HasApplyButton = false;
            this.Name = "Logging_Props";
            this.ShowInTaskbar = true;
            this.Controls.SetChildIndex(this.Button_Panel, 0);
            this.MainGroup.ResumeLayout(false);
            this.MainGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).EndInit();
            this.Button_Panel.ResumeLayout(false);
            this.LogMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ListBox logListBox;
        private System.Windows.Forms.ContextMenuStrip LogMenu;
        private System.Windows.Forms.ToolStripMenuItem Freeze;
        private System.Windows.Forms.ToolStripMenuItem Clear;
        private System.Windows.Forms.ToolStripMenuItem ShowTime;
        private System.Windows.Forms.CheckBox LogToFile;
        private System.Windows.Forms.Button FileBrowse;
        private System.Windows.Forms.TextBox FileName;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
    }
}
