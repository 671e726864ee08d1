namespace Clean_ET
{
    partial class Help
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
            this.tbHelp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbHelp
            // 
            this.tbHelp.BackColor = System.Drawing.Color.White;
            this.tbHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHelp.Lines = new string[] {
            "Clean-ET keeps the etmain folder of Enemy Territory clean: it keeps the pk3 files that your active servers and your own map selection need, moves the others to the 'storage' folder beside etmain, brings back or downloads the missing ones, and starts ET.",
            "",
            "ET-Path: pick the game folder, the one that holds etmain.",
            "Servers: add, edit and delete your servers: name, address (host:port), download URL of their pk3 files, the pk3 files as 'name.pk3:size' entries separated by blanks (sizes such as 512K, 2.5M or 300B), rcon password and password. Check a server to make it active: a clean keeps its pk3 files.",
            "Maps: shows the pk3 files of the active servers (yellow: in storage, blue: to download), the files in etmain (checked = keep) and in storage (checked = bring back). Base files (pak0, pak1, pak2, mp_bin) are always kept. Filters, one pattern a line (such as *beta*.pk3), move matching files in etmain to storage at each clean.",
            "Profile: up to ten profiles (0 to 9), each with its own ET path, servers, maps and settings; choose whether missing pk3 files are downloaded or listed in download.lst in the game folder.",
            "",
            "Clean ET: keeps the base files, the active servers' pk3 files and your selection in etmain, moves the rest to storage, and downloads the missing server files. Click again to abort.",
            "Start ET: starts ET.exe. With 'With Server' checked, it connects to the server chosen in the box, with its passwords.",
            "",
            "Command line:",
            "  -p n     use profile n (0 to 9)",
            "  -s name  select the server 'name'",
            "  -c       clean at start",
            "  -e       clean at start, then start ET when the clean had no errors",
            "",
            "Settings are kept in %APPDATA%\\Clean-ET (or the program folder when that can't be made): ET-Clean_profile.cfg, ET-Clean_server.cfg and ET-Clean_maps.cfg; profile n adds #n to each name."};
            this.tbHelp.Multiline = true;
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.ReadOnly = true;
            this.tbHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbHelp.TabIndex = 0;
            // 
            // Help
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.tbHelp);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Help";
            this.Text = "Clean-ET - Help";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Help_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.Help_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbHelp;
    }
}
