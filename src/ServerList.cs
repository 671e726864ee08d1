using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Clean_ET
{
    /// <summary>
    /// The servers window. A server is a String[7] row: [0] "1" when active, else "0"; [1] its
    /// name; [2] its pk3 files as "name.pk3:size" entries separated by blanks; [3] the download
    /// base URL of those files; [4] the address for "+connect"; [5] the rcon password; [6] the
    /// join password. The server file holds one row a line, its fields separated by tabs.
    /// </summary>
    public partial class ServerList : Form
    {
        private CleanET mother;
        private MapsList myMapsList;
        private ArrayList alServers = new ArrayList();

        /// <summary>
        /// Set while the list view is filled, so its check events don't write the file.
        /// </summary>
        private bool bFilling = false;

        public ServerList(CleanET mother, MapsList myMapsList)
        {
            InitializeComponent();
            this.mother = mother;
            this.myMapsList = myMapsList;
        }

        /// <summary>
        /// Reads the server file of the current profile. No file means no servers.
        /// </summary>
        public void readServerConfig()
        {
            alServers.Clear();
            String strFile = mother.getServerConfigName();
            if (File.Exists(strFile))
            {
                foreach (String strLine in File.ReadAllLines(strFile))
                {
                    if (strLine.Trim() == "")
                    {
                        continue;
                    }
                    String[] strFields = strLine.Split('\t');
                    String[] strServer = new String[7];
                    for (int i = 0; i < strServer.Length; i++)
                    {
                        strServer[i] = i < strFields.Length ? strFields[i] : "";
                    }
                    alServers.Add(strServer);
                }
            }
            fillList();
        }

        /// <summary>
        /// The active (bActive true) or inactive rows, in the file's order.
        /// </summary>
        public ArrayList getServers(bool bActive)
        {
            ArrayList alResult = new ArrayList();
            foreach (String[] strServer in alServers)
            {
                if ((strServer[0] == "1") == bActive)
                {
                    alResult.Add(strServer);
                }
            }
            return alResult;
        }

        /// <summary>
        /// The MapEntry records of a server's pk3 list, or null when an entry has no size.
        /// </summary>
        public ArrayList getMapEntries(String strPk3List)
        {
            ArrayList alMaps = new ArrayList();
            foreach (String strEntry in strPk3List.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int iColon = strEntry.LastIndexOf(':');
                if ((iColon <= 0) || (iColon == strEntry.Length - 1))
                {
                    return null;
                }
                alMaps.Add(new MapEntry(strEntry.Substring(0, iColon), strEntry.Substring(iColon + 1)));
            }
            return alMaps;
        }

        private void writeServerConfig()
        {
            String[] strLines = new String[alServers.Count];
            for (int i = 0; i < strLines.Length; i++)
            {
                strLines[i] = String.Join("\t", (String[])alServers[i]);
            }
            try
            {
                File.WriteAllLines(mother.getServerConfigName(), strLines);
            }
            catch (Exception)
            {
                MessageBox.Show("Error writing " + mother.getServerConfigName(), "I/O-Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The next clean uses the changed servers.
            myMapsList.initMaps();
        }

        private void fillList()
        {
            bFilling = true;
            liServers.Items.Clear();
            foreach (String[] strServer in alServers)
            {
                ListViewItem item = new ListViewItem(strServer[1]);
                item.SubItems.Add(strServer[4]);
                item.Checked = strServer[0] == "1";
                item.Tag = strServer;
                liServers.Items.Add(item);
            }
            bFilling = false;
        }

        private String[] findServer(String strName)
        {
            foreach (String[] strServer in alServers)
            {
                if (strServer[1] == strName)
                {
                    return strServer;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds the edited entry, or saves it over the server of the same name. Returns why it is
        /// refused, or null when it is saved.
        /// </summary>
        private String saveEntry()
        {
            String strName = tbName.Text.Trim();
            if (strName == "")
            {
                return "The server needs a name.";
            }
            if (getMapEntries(tbPk3.Text) == null)
            {
                return "Each pk3 entry needs a size, such as 'map.pk3:512K'.";
            }
            String[] strServer = findServer(strName);
            if (strServer == null)
            {
                strServer = new String[] { "0", strName, "", "", "", "", "" };
                alServers.Add(strServer);
            }
            String strURL = tbURL.Text.Trim();
            // The clean joins each pk3 name to the URL, which keeps its last segment only with a
            // trailing "/".
            if ((strURL != "") && !strURL.EndsWith("/"))
            {
                strURL += "/";
            }
            strServer[2] = String.Join(" ", tbPk3.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            strServer[3] = strURL;
            strServer[4] = tbAddress.Text.Trim();
            strServer[5] = tbRcon.Text.Trim();
            strServer[6] = tbPassword.Text.Trim();
            writeServerConfig();
            fillList();
            return null;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            String strError = saveEntry();
            if (strError != null)
            {
                MessageBox.Show(strError, "Entry not saved", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            String[] strServer = findServer(tbName.Text.Trim());
            if (strServer != null)
            {
                alServers.Remove(strServer);
                writeServerConfig();
                fillList();
            }
        }

        private void liServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (liServers.SelectedItems.Count > 0)
            {
                String[] strServer = (String[])liServers.SelectedItems[0].Tag;
                tbName.Text = strServer[1];
                tbPk3.Text = strServer[2];
                tbURL.Text = strServer[3];
                tbAddress.Text = strServer[4];
                tbRcon.Text = strServer[5];
                tbPassword.Text = strServer[6];
            }
        }

        private void liServers_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!bFilling)
            {
                ((String[])e.Item.Tag)[0] = e.Item.Checked ? "1" : "0";
                writeServerConfig();
            }
        }

        private void ServerList_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                mother.mPanelEnabled(false);
            }
        }

        /// <summary>
        /// Closing by the user only hides the window, so that it can be shown again.
        /// </summary>
        private void ServerList_FormClosing(object sender, FormClosingEventArgs e)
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
