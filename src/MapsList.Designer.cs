namespace Clean_ET
{
    partial class MapsList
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
            this.lbUsed = new System.Windows.Forms.Label();
            this.liUsed = new System.Windows.Forms.ListView();
            this.chUsedName = new System.Windows.Forms.ColumnHeader();
            this.chUsedSize = new System.Windows.Forms.ColumnHeader();
            this.chUsedWhere = new System.Windows.Forms.ColumnHeader();
            this.chUsedURL = new System.Windows.Forms.ColumnHeader();
            this.chUsedServer = new System.Windows.Forms.ColumnHeader();
            this.lbETMain = new System.Windows.Forms.Label();
            this.liETMain = new System.Windows.Forms.ListView();
            this.chETMainName = new System.Windows.Forms.ColumnHeader();
            this.lbStorage = new System.Windows.Forms.Label();
            this.liStorage = new System.Windows.Forms.ListView();
            this.chStorageName = new System.Windows.Forms.ColumnHeader();
            this.lbFilter = new System.Windows.Forms.Label();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbUsed
            // 
            this.lbUsed.AutoSize = true;
            this.lbUsed.Location = new System.Drawing.Point(12, 9);
            this.lbUsed.Name = "lbUsed";
            this.lbUsed.TabIndex = 0;
            this.lbUsed.Text = "Used by the active servers";
            // 
            // liUsed
            // 
            this.liUsed.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chUsedName,
            this.chUsedSize,
            this.chUsedWhere,
            this.chUsedURL,
            this.chUsedServer});
            this.liUsed.FullRowSelect = true;
            this.liUsed.Location = new System.Drawing.Point(12, 28);
            this.liUsed.Name = "liUsed";
            this.liUsed.Size = new System.Drawing.Size(400, 360);
            this.liUsed.TabIndex = 1;
            this.liUsed.View = System.Windows.Forms.View.Details;
            // 
            // chUsedName
            // 
            this.chUsedName.Text = "pk3";
            this.chUsedName.Width = 130;
            // 
            // chUsedSize
            // 
            this.chUsedSize.Text = "Size";
            this.chUsedSize.Width = 50;
            // 
            // chUsedWhere
            // 
            this.chUsedWhere.Text = "Where";
            this.chUsedWhere.Width = 60;
            // 
            // chUsedURL
            // 
            this.chUsedURL.Text = "Download URL";
            this.chUsedURL.Width = 90;
            // 
            // chUsedServer
            // 
            this.chUsedServer.Text = "Server";
            this.chUsedServer.Width = 60;
            // 
            // lbETMain
            // 
            this.lbETMain.AutoSize = true;
            this.lbETMain.Location = new System.Drawing.Point(424, 9);
            this.lbETMain.Name = "lbETMain";
            this.lbETMain.TabIndex = 2;
            this.lbETMain.Text = "etmain (checked = keep)";
            // 
            // liETMain
            // 
            this.liETMain.CheckBoxes = true;
            this.liETMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chETMainName});
            this.liETMain.FullRowSelect = true;
            this.liETMain.Location = new System.Drawing.Point(424, 28);
            this.liETMain.Name = "liETMain";
            this.liETMain.Size = new System.Drawing.Size(250, 360);
            this.liETMain.TabIndex = 3;
            this.liETMain.View = System.Windows.Forms.View.Details;
            this.liETMain.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.selection_ItemChecked);
            // 
            // chETMainName
            // 
            this.chETMainName.Text = "pk3";
            this.chETMainName.Width = 225;
            // 
            // lbStorage
            // 
            this.lbStorage.AutoSize = true;
            this.lbStorage.Location = new System.Drawing.Point(686, 9);
            this.lbStorage.Name = "lbStorage";
            this.lbStorage.TabIndex = 4;
            this.lbStorage.Text = "storage (checked = bring back)";
            // 
            // liStorage
            // 
            this.liStorage.CheckBoxes = true;
            this.liStorage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chStorageName});
            this.liStorage.FullRowSelect = true;
            this.liStorage.Location = new System.Drawing.Point(686, 28);
            this.liStorage.Name = "liStorage";
            this.liStorage.Size = new System.Drawing.Size(250, 360);
            this.liStorage.TabIndex = 5;
            this.liStorage.View = System.Windows.Forms.View.Details;
            this.liStorage.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.selection_ItemChecked);
            // 
            // chStorageName
            // 
            this.chStorageName.Text = "pk3";
            this.chStorageName.Width = 225;
            // 
            // lbFilter
            // 
            this.lbFilter.AutoSize = true;
            this.lbFilter.Location = new System.Drawing.Point(12, 396);
            this.lbFilter.Name = "lbFilter";
            this.lbFilter.TabIndex = 6;
            this.lbFilter.Text = "Filters, one a line (such as *beta*.pk3): matching pk3 files in etmain go to storage at each clean";
            // 
            // tbFilter
            // 
            this.tbFilter.Location = new System.Drawing.Point(12, 414);
            this.tbFilter.Multiline = true;
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbFilter.Size = new System.Drawing.Size(924, 70);
            this.tbFilter.TabIndex = 7;
            this.tbFilter.TextChanged += new System.EventHandler(this.tbFilter_TextChanged);
            // 
            // MapsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(948, 496);
            this.Controls.Add(this.lbUsed);
            this.Controls.Add(this.liUsed);
            this.Controls.Add(this.lbETMain);
            this.Controls.Add(this.liETMain);
            this.Controls.Add(this.lbStorage);
            this.Controls.Add(this.liStorage);
            this.Controls.Add(this.lbFilter);
            this.Controls.Add(this.tbFilter);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MapsList";
            this.Text = "Clean-ET - Maps";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MapsList_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.MapsList_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbUsed;
        private System.Windows.Forms.ListView liUsed;
        private System.Windows.Forms.ColumnHeader chUsedName;
        private System.Windows.Forms.ColumnHeader chUsedSize;
        private System.Windows.Forms.ColumnHeader chUsedWhere;
        private System.Windows.Forms.ColumnHeader chUsedURL;
        private System.Windows.Forms.ColumnHeader chUsedServer;
        private System.Windows.Forms.Label lbETMain;
        private System.Windows.Forms.ListView liETMain;
        private System.Windows.Forms.ColumnHeader chETMainName;
        private System.Windows.Forms.Label lbStorage;
        private System.Windows.Forms.ListView liStorage;
        private System.Windows.Forms.ColumnHeader chStorageName;
        private System.Windows.Forms.Label lbFilter;
        private System.Windows.Forms.TextBox tbFilter;
    }
}
