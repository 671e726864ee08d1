namespace Clean_ET
{
    partial class Profile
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
            this.lbProfile = new System.Windows.Forms.Label();
            this.cbProfile = new System.Windows.Forms.ComboBox();
            this.lbPathTitle = new System.Windows.Forms.Label();
            this.lbPath = new System.Windows.Forms.Label();
            this.cbDownload = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lbProfile
            // 
            this.lbProfile.AutoSize = true;
            this.lbProfile.Location = new System.Drawing.Point(12, 15);
            this.lbProfile.Name = "lbProfile";
            this.lbProfile.TabIndex = 0;
            this.lbProfile.Text = "Profile";
            // 
            // cbProfile
            // 
            this.cbProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProfile.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cbProfile.Location = new System.Drawing.Point(90, 12);
            this.cbProfile.Name = "cbProfile";
            this.cbProfile.Size = new System.Drawing.Size(50, 21);
            this.cbProfile.TabIndex = 1;
            this.cbProfile.SelectedIndexChanged += new System.EventHandler(this.cbProfile_SelectedIndexChanged);
            // 
            // lbPathTitle
            // 
            this.lbPathTitle.AutoSize = true;
            this.lbPathTitle.Location = new System.Drawing.Point(12, 48);
            this.lbPathTitle.Name = "lbPathTitle";
            this.lbPathTitle.TabIndex = 2;
            this.lbPathTitle.Text = "ET-Path";
            // 
            // lbPath
            // 
            this.lbPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPath.Location = new System.Drawing.Point(90, 45);
            this.lbPath.Name = "lbPath";
            this.lbPath.Size = new System.Drawing.Size(380, 20);
            this.lbPath.TabIndex = 3;
            // 
            // cbDownload
            // 
            this.cbDownload.AutoSize = true;
            this.cbDownload.Location = new System.Drawing.Point(15, 80);
            this.cbDownload.Name = "cbDownload";
            this.cbDownload.TabIndex = 4;
            this.cbDownload.Text = "Download missing pk3 files (else they are listed in download.lst)";
            this.cbDownload.CheckedChanged += new System.EventHandler(this.cbDownload_CheckedChanged);
            // 
            // Profile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(484, 112);
            this.Controls.Add(this.lbProfile);
            this.Controls.Add(this.cbProfile);
            this.Controls.Add(this.lbPathTitle);
            this.Controls.Add(this.lbPath);
            this.Controls.Add(this.cbDownload);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Profile";
            this.Text = "Clean-ET - Profile";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Profile_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.Profile_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbProfile;
        private System.Windows.Forms.ComboBox cbProfile;
        private System.Windows.Forms.Label lbPathTitle;
        private System.Windows.Forms.Label lbPath;
        private System.Windows.Forms.CheckBox cbDownload;
    }
}
