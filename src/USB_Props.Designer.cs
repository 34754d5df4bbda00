namespace TELNOTEC {
    partial class USB_Props {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(USB_Props));
            labelDR_Name = new System.Windows.Forms.Label();
            TELNOTEC_Combo = new System.Windows.Forms.ComboBox();
            drCommandLabel = new System.Windows.Forms.Label();
            DCMD_Port = new System.Windows.Forms.TextBox();
            XNET_Port = new System.Windows.Forms.TextBox();
            labelXNET = new System.Windows.Forms.Label();
            LNET_Port = new System.Windows.Forms.TextBox();
            labelLNET = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            factoryReset = new System.Windows.Forms.Button();
            label6 = new System.Windows.Forms.Label();
            programUpdateStatus = new System.Windows.Forms.TextBox();
            updateFirmware_Button = new System.Windows.Forms.Button();
            labelDR_Version = new System.Windows.Forms.Label();
            dr5000Version = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            currentVersion = new System.Windows.Forms.TextBox();
            MainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Property_Image).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CommandStationBindingSource).BeginInit();
            Button_Panel.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // MainGroup
            // 
            MainGroup.Controls.Add(groupBox2);
            MainGroup.Controls.Add(groupBox1);
            MainGroup.Controls.Add(TELNOTEC_Combo);
            MainGroup.Controls.Add(labelDR_Name);
            MainGroup.Controls.SetChildIndex(labelDR_Name, 0);
            MainGroup.Controls.SetChildIndex(TELNOTEC_Combo, 0);
            MainGroup.Controls.SetChildIndex(groupBox1, 0);
            MainGroup.Controls.SetChildIndex(groupBox2, 0);
            MainGroup.Controls.SetChildIndex(comingSoon, 0);
            // 
            // Apply_Button
            // 
            Apply_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            Apply_Button.FlatAppearance.BorderSize = 0;
            Apply_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            Apply_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            // 
            // Cancel_Button
            // 
            Cancel_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            Cancel_Button.FlatAppearance.BorderSize = 0;
            Cancel_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            Cancel_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            // 
            // labelDR_Name
            // 
            resources.ApplyResources(labelDR_Name, "labelDR_Name");
            labelDR_Name.Name = "labelDR_Name";
            // 
            // TELNOTEC_Combo
            // 
            TELNOTEC_Combo.BackColor = System.Drawing.Color.White;
            TELNOTEC_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            TELNOTEC_Combo.ForeColor = System.Drawing.Color.Black;
            TELNOTEC_Combo.FormattingEnabled = true;
            resources.ApplyResources(TELNOTEC_Combo, "TELNOTEC_Combo");
            TELNOTEC_Combo.Name = "TELNOTEC_Combo";
            TELNOTEC_Combo.SelectedIndexChanged += TELNOTEC_Combo_SelectedIndexChanged;
            // 
            // drCommandLabel
            // 
            resources.ApplyResources(drCommandLabel, "drCommandLabel");
            drCommandLabel.Name = "drCommandLabel";
            // 
            // DCMD_Port
            // 
            DCMD_Port.BackColor = System.Drawing.Color.White;
            DCMD_Port.BorderStyle = System.Windows.Forms.BorderStyle.None;
            DCMD_Port.DataBindings.Add(new System.Windows.Forms.Binding("Text", CommandStationBindingSource, "COMPortName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            DCMD_Port.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(DCMD_Port, "DCMD_Port");
            DCMD_Port.Name = "DCMD_Port";
            DCMD_Port.ReadOnly = true;
            // 
            // XNET_Port
            // 
            XNET_Port.BackColor = System.Drawing.Color.White;
            XNET_Port.BorderStyle = System.Windows.Forms.BorderStyle.None;
            XNET_Port.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(XNET_Port, "XNET_Port");
            XNET_Port.Name = "XNET_Port";
            XNET_Port.ReadOnly = true;
            // 
            // labelXNET
            // 
            resources.ApplyResources(labelXNET, "labelXNET");
            labelXNET.Name = "labelXNET";
            // 
            // LNET_Port
            // 
            LNET_Port.BackColor = System.Drawing.Color.White;
            LNET_Port.BorderStyle = System.Windows.Forms.BorderStyle.None;
            LNET_Port.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(LNET_Port, "LNET_Port");
            LNET_Port.Name = "LNET_Port";
            LNET_Port.ReadOnly = true;
            // 
            // labelLNET
            // 
            resources.ApplyResources(labelLNET, "labelLNET");
            labelLNET.Name = "labelLNET";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(drCommandLabel);
            groupBox1.Controls.Add(LNET_Port);
            groupBox1.Controls.Add(DCMD_Port);
            groupBox1.Controls.Add(labelLNET);
            groupBox1.Controls.Add(labelXNET);
            groupBox1.Controls.Add(XNET_Port);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(factoryReset);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(programUpdateStatus);
            groupBox2.Controls.Add(updateFirmware_Button);
            groupBox2.Controls.Add(labelDR_Version);
            groupBox2.Controls.Add(dr5000Version);
            groupBox2.Controls.Add(label7);
            groupBox2.Controls.Add(currentVersion);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // factoryReset
            // 
            factoryReset.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(factoryReset, "factoryReset");
            factoryReset.Name = "factoryReset";
            TheTooltip.SetToolTip(factoryReset, resources.GetString("factoryReset.ToolTip"));
            factoryReset.UseVisualStyleBackColor = true;
            factoryReset.Click += factoryReset_Click;
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // programUpdateStatus
            // 
            programUpdateStatus.BackColor = System.Drawing.Color.White;
            programUpdateStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(programUpdateStatus, "programUpdateStatus");
            programUpdateStatus.Name = "programUpdateStatus";
            programUpdateStatus.ReadOnly = true;
            // 
            // updateFirmware_Button
            // 
            updateFirmware_Button.FlatAppearance.BorderSize = 0;
            updateFirmware_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            updateFirmware_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            resources.ApplyResources(updateFirmware_Button, "updateFirmware_Button");
            updateFirmware_Button.ForeColor = System.Drawing.Color.Black;
            updateFirmware_Button.Name = "updateFirmware_Button";
            TheTooltip.SetToolTip(updateFirmware_Button, resources.GetString("updateFirmware_Button.ToolTip"));
            updateFirmware_Button.UseVisualStyleBackColor = true;
            updateFirmware_Button.Click += updateFirmware_Button_Click;
            // 
            // labelDR_Version
            // 
            resources.ApplyResources(labelDR_Version, "labelDR_Version");
            labelDR_Version.Name = "labelDR_Version";
            // 
            // dr5000Version
            // 
            dr5000Version.BackColor = System.Drawing.Color.White;
            dr5000Version.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dr5000Version.DataBindings.Add(new System.Windows.Forms.Binding("Text", CommandStationBindingSource, "Version", true));
            dr5000Version.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(dr5000Version, "dr5000Version");
            dr5000Version.Name = "dr5000Version";
            dr5000Version.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // currentVersion
            // 
            currentVersion.BackColor = System.Drawing.Color.White;
            currentVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            currentVersion.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(currentVersion, "currentVersion");
            currentVersion.Name = "currentVersion";
            currentVersion.ReadOnly = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            HasApplyButton = false;
            Name = "USB_Props";
            Activated += USB_Props_Activated;
            FormClosed += USB_Props_FormClosed;
            MainGroup.ResumeLayout(false);
            MainGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)Property_Image).EndInit();
            ((System.ComponentModel.ISupportInitialize)CommandStationBindingSource).EndInit();
            Button_Panel.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Label labelDR_Name;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label drCommandLabel;
        private System.Windows.Forms.TextBox LNET_Port;
        private System.Windows.Forms.TextBox DCMD_Port;
        private System.Windows.Forms.Label labelLNET;
        private System.Windows.Forms.Label labelXNET;
        private System.Windows.Forms.TextBox XNET_Port;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelDR_Version;
        private System.Windows.Forms.TextBox dr5000Version;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox currentVersion;
        private System.Windows.Forms.Button updateFirmware_Button;
        private System.Windows.Forms.TextBox programUpdateStatus;
        private System.Windows.Forms.Button factoryReset;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox TELNOTEC_Combo;

    }

}
