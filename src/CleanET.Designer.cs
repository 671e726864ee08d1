namespace Clean_ET
{
    partial class CleanET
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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CleanET));
            this.btHelp = new System.Windows.Forms.Button();
            this.btScan = new System.Windows.Forms.Button();
            this.btPath = new System.Windows.Forms.Button();
            this.findETDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btServers = new System.Windows.Forms.Button();
            this.btMaps = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.liOut = new System.Windows.Forms.ListBox();
            this.btProfile = new System.Windows.Forms.Button();
            this.cbServer = new System.Windows.Forms.ComboBox();
            this.btStartET = new System.Windows.Forms.Button();
            this.cbWithServer = new System.Windows.Forms.CheckBox();
            this.pbTotal = new System.Windows.Forms.ProgressBar();
            this.pbFile = new System.Windows.Forms.ProgressBar();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.mPanel = new System.Windows.Forms.Panel();
            this.grpSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.mPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btHelp
            // 
            this.btHelp.BackColor = System.Drawing.Color.Silver;
            this.btHelp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btHelp.ForeColor = System.Drawing.Color.White;
            this.btHelp.Image = global::Clean_ET.Properties.Resources.Clean_ET_Question;
            this.btHelp.Location = new System.Drawing.Point(772, 12);
            this.btHelp.Name = "btHelp";
            this.btHelp.Size = new System.Drawing.Size(20, 20);
            this.btHelp.TabIndex = 4;
            this.btHelp.Text = "?";
            this.btHelp.UseVisualStyleBackColor = false;
            this.btHelp.Click += new System.EventHandler(this.btHelp_Click);
            // 
            // btScan
            // 
            this.btScan.BackColor = System.Drawing.Color.Silver;
            this.btScan.Enabled = false;
            this.btScan.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btScan.Location = new System.Drawing.Point(400, 231);
            this.btScan.Name = "btScan";
            this.btScan.Size = new System.Drawing.Size(150, 39);
            this.btScan.TabIndex = 6;
            this.btScan.Text = "Clean ET";
            this.btScan.UseVisualStyleBackColor = false;
            this.btScan.Click += new System.EventHandler(this.btScan_Click);
            // 
            // btPath
            // 
            this.btPath.BackColor = System.Drawing.Color.Silver;
            this.btPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btPath.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btPath.Location = new System.Drawing.Point(3, 3);
            this.btPath.Name = "btPath";
            this.btPath.Size = new System.Drawing.Size(143, 28);
            this.btPath.TabIndex = 8;
            this.btPath.Text = "ET-Path";
            this.btPath.UseVisualStyleBackColor = false;
            this.btPath.Click += new System.EventHandler(this.btPath_Click);
            // 
            // findETDialog
            // 
            this.findETDialog.ShowNewFolderButton = false;
            // 
            // btServers
            // 
            this.btServers.BackColor = System.Drawing.Color.Silver;
            this.btServers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btServers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btServers.Location = new System.Drawing.Point(152, 3);
            this.btServers.Name = "btServers";
            this.btServers.Size = new System.Drawing.Size(143, 28);
            this.btServers.TabIndex = 11;
            this.btServers.Text = "Servers";
            this.btServers.UseVisualStyleBackColor = false;
            this.btServers.Click += new System.EventHandler(this.btServers_Click);
            // 
            // btMaps
            // 
            this.btMaps.BackColor = System.Drawing.Color.Silver;
            this.btMaps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btMaps.Enabled = false;
            this.btMaps.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btMaps.Location = new System.Drawing.Point(301, 3);
            this.btMaps.Name = "btMaps";
            this.btMaps.Size = new System.Drawing.Size(143, 28);
            this.btMaps.TabIndex = 12;
            this.btMaps.Text = "Maps";
            this.btMaps.UseVisualStyleBackColor = false;
            this.btMaps.Click += new System.EventHandler(this.btMaps_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("Tahoma", 32F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(520, 21);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.label1.Size = new System.Drawing.Size(113, 56);
            this.label1.TabIndex = 13;
            this.label1.Text = "1.28";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // liOut
            // 
            this.liOut.Enabled = false;
            this.liOut.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.liOut.ItemHeight = 16;
            this.liOut.Location = new System.Drawing.Point(192, 141);
            this.liOut.Name = "liOut";
            this.liOut.Size = new System.Drawing.Size(600, 84);
            this.liOut.TabIndex = 7;
            // 
            // btProfile
            // 
            this.btProfile.BackColor = System.Drawing.Color.Silver;
            this.btProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btProfile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btProfile.Location = new System.Drawing.Point(450, 3);
            this.btProfile.Name = "btProfile";
            this.btProfile.Size = new System.Drawing.Size(145, 28);
            this.btProfile.TabIndex = 30;
            this.btProfile.Text = "Profile";
            this.btProfile.UseVisualStyleBackColor = false;
            this.btProfile.Click += new System.EventHandler(this.btProfile_Click);
            // 
            // cbServer
            // 
            this.cbServer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cbServer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbServer.Items.AddRange(new object[] {
            "1",
            "10",
            "2",
            "3"});
            this.cbServer.Location = new System.Drawing.Point(553, 560);
            this.cbServer.MaxLength = 3;
            this.cbServer.Name = "cbServer";
            this.cbServer.Size = new System.Drawing.Size(51, 27);
            this.cbServer.TabIndex = 32;
            this.cbServer.SelectedIndexChanged += new System.EventHandler(this.cbServer_SelectedIndexChanged);
            this.cbServer.TextChanged += new System.EventHandler(this.cbServer_TextChanged);
            // 
            // btStartET
            // 
            this.btStartET.BackColor = System.Drawing.Color.Silver;
            this.btStartET.Enabled = false;
            this.btStartET.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btStartET.Location = new System.Drawing.Point(347, 557);
            this.btStartET.Name = "btStartET";
            this.btStartET.Size = new System.Drawing.Size(90, 32);
            this.btStartET.TabIndex = 33;
            this.btStartET.Text = "Start ET";
            this.btStartET.UseVisualStyleBackColor = false;
            this.btStartET.Click += new System.EventHandler(this.btStartET_Click);
            // 
            // cbWithServer
            // 
            this.cbWithServer.AutoSize = true;
            this.cbWithServer.BackColor = System.Drawing.Color.Silver;
            this.cbWithServer.Checked = true;
            this.cbWithServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbWithServer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbWithServer.Location = new System.Drawing.Point(440, 562);
            this.cbWithServer.Name = "cbWithServer";
            this.cbWithServer.Size = new System.Drawing.Size(110, 23);
            this.cbWithServer.TabIndex = 34;
            this.cbWithServer.Text = "With Server";
            this.cbWithServer.UseVisualStyleBackColor = false;
            this.cbWithServer.CheckedChanged += new System.EventHandler(this.cbWithServer_CheckedChanged);
            // 
            // pbTotal
            // 
            this.pbTotal.BackColor = System.Drawing.Color.Silver;
            this.pbTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pbTotal.Location = new System.Drawing.Point(192, 86);
            this.pbTotal.Maximum = 9999;
            this.pbTotal.Name = "pbTotal";
            this.pbTotal.Size = new System.Drawing.Size(600, 24);
            this.pbTotal.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbTotal.TabIndex = 35;
            this.pbTotal.Value = 1;
            this.pbTotal.Visible = false;
            // 
            // pbFile
            // 
            this.pbFile.BackColor = System.Drawing.Color.Silver;
            this.pbFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pbFile.Location = new System.Drawing.Point(192, 114);
            this.pbFile.Name = "pbFile";
            this.pbFile.Size = new System.Drawing.Size(600, 24);
            this.pbFile.Step = 5;
            this.pbFile.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbFile.TabIndex = 36;
            this.pbFile.Visible = false;
            // 
            // grpSettings
            // 
            this.grpSettings.BackColor = System.Drawing.Color.Silver;
            this.grpSettings.Controls.Add(this.tableLayoutPanel1);
            this.grpSettings.Location = new System.Drawing.Point(192, 86);
            this.grpSettings.Margin = new System.Windows.Forms.Padding(1);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Padding = new System.Windows.Forms.Padding(1);
            this.grpSettings.Size = new System.Drawing.Size(600, 50);
            this.grpSettings.TabIndex = 37;
            this.grpSettings.TabStop = false;
            this.grpSettings.Text = "Settings";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.btServers, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btMaps, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btProfile, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btPath, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 15);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(598, 34);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // mPanel
            // 
            this.mPanel.BackgroundImage = global::Clean_ET.Properties.Resources.Clean_ET;
            this.mPanel.Controls.Add(this.btHelp);
            this.mPanel.Controls.Add(this.btScan);
            this.mPanel.Controls.Add(this.liOut);
            this.mPanel.Controls.Add(this.label1);
            this.mPanel.Controls.Add(this.cbServer);
            this.mPanel.Controls.Add(this.btStartET);
            this.mPanel.Controls.Add(this.cbWithServer);
            this.mPanel.Controls.Add(this.grpSettings);
            this.mPanel.Controls.Add(this.pbTotal);
            this.mPanel.Controls.Add(this.pbFile);
            this.mPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanel.Location = new System.Drawing.Point(0, 0);
            this.mPanel.Name = "mPanel";
            this.mPanel.Size = new System.Drawing.Size(800, 599);
            this.mPanel.TabIndex = 31;
            // 
            // CleanET
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(800, 599);
            this.Controls.Add(this.mPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CleanET";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Clean-ET";
            this.TransparencyKey = System.Drawing.Color.Lime;
            this.Shown += new System.EventHandler(this.CleanET_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CleanET_FormClosing);
            this.Load += new System.EventHandler(this.CleanET_Load);
            this.grpSettings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.mPanel.ResumeLayout(false);
            this.mPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btHelp;
        private System.Windows.Forms.Button btScan;
        private System.Windows.Forms.Button btPath;
        private System.Windows.Forms.FolderBrowserDialog findETDialog;
        private System.Windows.Forms.Button btServers;
        private System.Windows.Forms.Button btMaps;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox liOut;
        private System.Windows.Forms.Button btProfile;
        private System.Windows.Forms.ComboBox cbServer;
        private System.Windows.Forms.Button btStartET;
        private System.Windows.Forms.CheckBox cbWithServer;
        public System.Windows.Forms.ProgressBar pbTotal;
        public System.Windows.Forms.ProgressBar pbFile;
        private System.Windows.Forms.GroupBox grpSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel mPanel;
    }
}
