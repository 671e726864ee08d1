using System;
using System.IO;
using System.Windows.Forms;

namespace Clean_ET
{
    /// <summary>
    /// The profile window. The profile file holds the ET path, the selected server, "With
    /// Server" and the download choice, one "key=value" a line.
    /// </summary>
    public partial class Profile : Form
    {
        private CleanET mother;

        /// <summary>
        /// Set while the window shows the profile, so its change events don't act.
        /// </summary>
        private bool bFilling = false;

        public Profile(CleanET mother)
        {
            InitializeComponent();
            this.mother = mother;
        }

        /// <summary>
        /// Reads the current profile into the main window's fields; with no file the defaults
        /// stay. A saved ET path is taken only when its etmain folder exists, and a server given
        /// with "-s name" wins over the saved one.
        /// </summary>
        public void readProfile()
        {
            String strFile = mother.getProfileConfigName();
            if (!File.Exists(strFile))
            {
                return;
            }
            foreach (String strLine in File.ReadAllLines(strFile))
            {
                int iEqual = strLine.IndexOf('=');
                if (iEqual < 0)
                {
                    continue;
                }
                String strValue = strLine.Substring(iEqual + 1);
                switch (strLine.Substring(0, iEqual))
                {
                    case "path":
                        if ((strValue != "") && Directory.Exists(Path.Combine(strValue, "etmain")))
                        {
                            mother.strETPath = strValue;
                            // The first accepted path becomes the fallback, as in btPath_Click.
                            if (mother.strETDefaultPath == null)
                            {
                                mother.strETDefaultPath = strValue;
                            }
                        }
                        break;
                    case "server":
                        if ((mother.strUserselectedServer == null) && (strValue != ""))
                        {
                            mother.strUserselectedServer = strValue;
                        }
                        break;
                    case "withserver":
                        mother.bStartWith = strValue == "1";
                        break;
                    case "download":
                        mother.bDownloadPK3 = strValue == "1";
                        break;
                }
            }
        }

        public void writeProfile()
        {
            String[] strLines = {
                "path=" + mother.strETPath,
                "server=" + mother.strUserselectedServer,
                "withserver=" + (mother.bStartWith ? "1" : "0"),
                "download=" + (mother.bDownloadPK3 ? "1" : "0") };
            try
            {
                File.WriteAllLines(mother.getProfileConfigName(), strLines);
            }
            catch (Exception)
            {
                MessageBox.Show("Error writing " + mother.getProfileConfigName(), "I/O-Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void etPathChanged()
        {
            lbPath.Text = mother.strETPath;
        }

        private void showProfile()
        {
            bFilling = true;
            cbProfile.SelectedIndex = mother.iProfileNumber;
            cbDownload.Checked = mother.bDownloadPK3;
            etPathChanged();
            bFilling = false;
        }

        /// <summary>
        /// Makes another profile the current one: its settings, servers and maps.
        /// </summary>
        private void cbProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bFilling)
            {
                mother.iProfileNumber = cbProfile.SelectedIndex;
                mother.strUserselectedServer = null;
                readProfile();
                mother.readProfileAndSettings();
                showProfile();
            }
        }

        private void cbDownload_CheckedChanged(object sender, EventArgs e)
        {
            if (!bFilling)
            {
                mother.bDownloadPK3 = cbDownload.Checked;
                writeProfile();
            }
        }

        private void Profile_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                showProfile();
                mother.mPanelEnabled(false);
            }
        }

        /// <summary>
        /// Closing by the user only hides the window, so that it can be shown again.
        /// </summary>
        private void Profile_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!mother.bTerminating && (e.CloseReason == CloseReason.UserClosing))
            {
                e.Cancel = true;
                Hide();
                mother.back2mother();
            }
        }
    }
}
