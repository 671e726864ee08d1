using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Clean_ET
{
    /// <summary>
    /// The maps window: the pk3 files that the active servers use, the ones in etmain (checked =
    /// keep) and the ones in storage (checked = bring back), and the filters. The map selection
    /// (the names checked in either view) and the filters are kept in the maps file, as
    /// "map=name" and "filter=pattern" lines.
    /// </summary>
    public partial class MapsList : Form
    {
        // A used map that is only in storage, and one that is in neither folder.
        public static Color colorStorage = Color.FromArgb(255, 255, 192);
        public static Color colorDownload = Color.FromArgb(192, 224, 255);

        // The game's own files; a clean never moves them.
        private static readonly String[] strBaseFiles = { "pak0.pk3", "pak1.pk3", "pak2.pk3", "mp_bin.pk3" };

        private CleanET mother;
        private ServerList myServerList;
        private ArrayList alSelection = new ArrayList();

        /// <summary>
        /// Set while the views are filled, so their check events don't write the file.
        /// </summary>
        private bool bFilling = false;

        public MapsList(CleanET mother)
        {
            InitializeComponent();
            this.mother = mother;
            readMapConfig();
        }

        public void setServerList(ServerList myServerList)
        {
            this.myServerList = myServerList;
        }

        public ListView getUsed()
        {
            return liUsed;
        }

        public ListView getETMain()
        {
            return liETMain;
        }

        public ListView getStorage()
        {
            return liStorage;
        }

        private void readMapConfig()
        {
            alSelection.Clear();
            ArrayList alFilters = new ArrayList();
            String strFile = mother.getMapsConfigName();
            if (File.Exists(strFile))
            {
                foreach (String strLine in File.ReadAllLines(strFile))
                {
                    if (strLine.StartsWith("map="))
                    {
                        alSelection.Add(strLine.Substring(4));
                    }
                    else if (strLine.StartsWith("filter="))
                    {
                        alFilters.Add(strLine.Substring(7));
                    }
                }
            }
            bFilling = true;
            tbFilter.Lines = (String[])alFilters.ToArray(typeof(String));
            bFilling = false;
        }

        private void writeMapConfig()
        {
            ArrayList alLines = new ArrayList();
            foreach (String strName in alSelection)
            {
                alLines.Add("map=" + strName);
            }
            foreach (String strPattern in tbFilter.Lines)
            {
                if (strPattern.Trim() != "")
                {
                    alLines.Add("filter=" + strPattern.Trim());
                }
            }
            try
            {
                File.WriteAllLines(mother.getMapsConfigName(), (String[])alLines.ToArray(typeof(String)));
            }
            catch (Exception)
            {
                MessageBox.Show("Error writing " + mother.getMapsConfigName(), "I/O-Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static bool isBaseFile(String strName)
        {
            return Array.IndexOf(strBaseFiles, strName.ToLower()) >= 0;
        }

        private static String[] pk3Names(String strPath)
        {
            String[] strNames = Directory.GetFiles(strPath, "*.pk3");
            for (int i = 0; i < strNames.Length; i++)
            {
                strNames[i] = Path.GetFileName(strNames[i]);
            }
            Array.Sort(strNames, StringComparer.OrdinalIgnoreCase);
            return strNames;
        }

        /// <summary>
        /// Rebuilds the three views from the folders, the active servers and the selection.
        /// Nothing is shown while no ET path is known.
        /// </summary>
        public void initMaps()
        {
            if (mother.strETPath == null)
            {
                return;
            }
            String strEtmain = Path.Combine(mother.strETPath, "etmain");
            String strStorage = Path.Combine(mother.strETPath, "storage");
            // The clean moves files into storage.
            Directory.CreateDirectory(strStorage);

            bFilling = true;
            liETMain.Items.Clear();
            foreach (String strName in pk3Names(strEtmain))
            {
                ListViewItem item = new ListViewItem(strName);
                item.Checked = isBaseFile(strName) || alSelection.Contains(strName);
                liETMain.Items.Add(item);
            }
            liStorage.Items.Clear();
            foreach (String strName in pk3Names(strStorage))
            {
                ListViewItem item = new ListViewItem(strName);
                item.Checked = alSelection.Contains(strName);
                liStorage.Items.Add(item);
            }
            liUsed.Items.Clear();
            ArrayList alUsed = new ArrayList();
            if (myServerList != null)
            {
                foreach (String[] strServer in myServerList.getServers(true))
                {
                    ArrayList alMaps = myServerList.getMapEntries(strServer[2]);
                    if (alMaps == null)
                    {
                        continue;
                    }
                    foreach (MapEntry myMap in alMaps)
                    {
                        if (alUsed.Contains(myMap.mapname))
                        {
                            continue;
                        }
                        alUsed.Add(myMap.mapname);
                        ListViewItem item = new ListViewItem(myMap.mapname);
                        String strWhere = "etmain";
                        if (!File.Exists(Path.Combine(strEtmain, myMap.mapname)))
                        {
                            if (File.Exists(Path.Combine(strStorage, myMap.mapname)))
                            {
                                strWhere = "storage";
                                item.BackColor = colorStorage;
                            }
                            else
                            {
                                strWhere = "download";
                                item.BackColor = colorDownload;
                            }
                        }
                        item.SubItems.Add(myMap.size);
                        item.SubItems.Add(strWhere);
                        item.SubItems.Add(strServer[3]);
                        item.SubItems.Add(strServer[1]);
                        liUsed.Items.Add(item);
                    }
                }
            }
            bFilling = false;
        }

        /// <summary>
        /// Moves each pk3 in etmain that matches a filter, base files aside, to storage. Returns
        /// how many it moved.
        /// </summary>
        public int moveFilteredFiles()
        {
            int iMoved = 0;
            String strEtmain = Path.Combine(mother.strETPath, "etmain");
            foreach (String strPattern in tbFilter.Lines)
            {
                if (strPattern.Trim() == "")
                {
                    continue;
                }
                foreach (String strFile in Directory.GetFiles(strEtmain, strPattern.Trim()))
                {
                    String strName = Path.GetFileName(strFile);
                    // A patched copy may have gone already with its base name.
                    if (isBaseFile(strName) || !strName.EndsWith(".pk3") || !File.Exists(strFile))
                    {
                        continue;
                    }
                    if (mother.moveFile("etmain", "storage", strName) == null)
                    {
                        iMoved++;
                    }
                }
            }
            return iMoved;
        }

        private void selection_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (bFilling)
            {
                return;
            }
            // Base files in etmain can't be unchecked.
            if ((e.Item.ListView == liETMain) && isBaseFile(e.Item.Text))
            {
                e.Item.Checked = true;
                return;
            }
            alSelection.Remove(e.Item.Text);
            if (e.Item.Checked)
            {
                alSelection.Add(e.Item.Text);
            }
            writeMapConfig();
        }

        private void tbFilter_TextChanged(object sender, EventArgs e)
        {
            if (!bFilling)
            {
                writeMapConfig();
            }
        }

        private void MapsList_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                mother.mPanelEnabled(false);
            }
        }

        /// <summary>
        /// Closing by the user only hides the window, so that it can be shown again.
        /// </summary>
        private void MapsList_FormClosing(object sender, FormClosingEventArgs e)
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
