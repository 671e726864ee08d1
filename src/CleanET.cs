/*
 * Runs the cleaning of an ET install: it finds the install folder from the registry or a folder
 * dialog, reads command-line switches, and loads the profile, map list and server list. "Clean ET"
 * starts a worker thread that sorts pk3 files between etmain and storage, downloads missing maps
 * or lists them, and can then launch the game. The worker reads the list views only inside Invoke
 * and changes controls through the small helpers at the end, each of which calls itself again on
 * the UI thread when InvokeRequired is true. State is shared through fields such as strETPath,
 * iProfileNumber, strUserselectedServer and bStartWith; the form passes itself to Profile,
 * ServerList and MapsList. Order matters: Load reads the path and the arguments before building
 * the profile and lists, and Shown starts an automatic clean when -c or -e asked for one.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Clean_ET
{
    public partial class CleanET : Form
    {
        /// <summary>
        /// Gates print(): while false, debug text such as download exceptions is dropped, whereas
        /// printConsole always writes.
        /// </summary>
        private bool bDebug = false;

        /// <summary>
        /// Set once in CleanET_FormClosing and never reset; public so other code holding this form
        /// can test it.
        /// </summary>
        public bool bTerminating = false;
        /// <summary>
        /// True until the end of CleanET_Load. The combo box and checkbox handlers check it and
        /// skip saving the profile, so filling the controls during startup is not written back as a
        /// user choice.
        /// </summary>
        private bool bInitmode = true;

        /// <summary>
        /// Server name chosen in the combo box or given with -s; null means none.
        /// getPossibleServers keeps it across the refill and then puts it back into the box.
        /// </summary>
        public string strUserselectedServer = null;
        /// <summary>
        /// Set by getPossibleServers when neither server list has an active entry; btScan_Click
        /// then asks for confirmation before cleaning.
        /// </summary>
        private bool bNoserversInList = false;

        /// <summary>
        /// Profile slot 0 to 9. Zero gives the plain config file names; any other number adds "#n"
        /// to them through buildConfigName.
        /// </summary>
        public int iProfileNumber = 0;
        /// <summary>
        /// When false, doCleanThread writes the download URLs to download.lst instead of fetching
        /// the files.
        /// </summary>
        public bool bDownloadPK3 = true;
        public bool bDownloadMod = true;

        /// <summary>
        /// Mirrors the "With Server" checkbox: userSelectedServerChanged copies it into the box,
        /// and cbWithServer_CheckedChanged copies it back and saves the profile.
        /// </summary>
        public bool bStartWith = true;

        /// <summary>
        /// First valid install folder, from the registry or from the first accepted dialog choice.
        /// btPath_Click falls back to it when a chosen folder has no etmain.
        /// </summary>
        public string strETDefaultPath;
        /// <summary>
        /// Current install root, or null while none is known. Temp cleanup, moveFile, the downloads
        /// and startET all build paths under it.
        /// </summary>
        public string strETPath;
        /// <summary>
        /// Worker that runs doCleanThread; doClean checks IsAlive to decide between starting a new
        /// worker and aborting the running one.
        /// </summary>
        private Thread myCleanThread;

        private ServerList myServList;
        private MapsList myMapsList;

        /// <summary>
        /// Set by -e. Read once at the end of a clean with no errors, then cleared, so only that
        /// first clean launches the game.
        /// </summary>
        private bool bStartET;
        /// <summary>
        /// Set by -c or -e. CleanET_Shown clears it and starts one clean as soon as the form is
        /// visible.
        /// </summary>
        private bool bStartClean;

        /// <summary>
        /// Once set, getMainPath stops trying to create the data folder and uses the application
        /// folder for the rest of the run, so the error box appears only once.
        /// </summary>
        private bool bCreateDirFailed;

        /// <summary>
        /// Base names of the three config files; buildConfigName adds the profile suffix and
        /// strConfEnding.
        /// </summary>
        private readonly String strProfileConfig = "ET-Clean_profile";
        private readonly String strServerConfig = "ET-Clean_server";
        private readonly String strMapsConfig = "ET-Clean_maps";
        private readonly String strConfEnding = ".cfg";

        /// <summary>
        /// The combo box background doubles as state: colorChecked means the shown server is active
        /// in the server list, colorNotChecked that it is not. startET compares BackColor against
        /// colorNotChecked to decide whether to warn.
        /// </summary>
        private Color colorChecked = Color.FromArgb(224, 255, 224);
        private Color colorNotChecked = Color.FromArgb(255, 224, 224);

        /// <summary>
        /// Set to true in CleanET_Shown, once the form has been displayed.
        /// </summary>
        public bool bInitdone = false;
        /// <summary>
        /// Kept from the constructor and set to null at the end of CleanET_Load.
        /// </summary>
        public Splash mySplash;
        private Profile myProfile;

        /// <summary>
        /// InitializeComponent must run first so the controls exist before anything else touches
        /// them.
        /// </summary>
        public CleanET(Splash mySplash)
        {
            InitializeComponent();

            this.mySplash = mySplash;
        }

        /// <summary>
        /// The name depends on iProfileNumber at the moment of the call, so changing the profile
        /// number changes which files are read or written.
        /// </summary>
        public String getProfileConfigName()
        {
            return (buildConfigName(strProfileConfig));
        }

        public String getServerConfigName()
        {
            return (buildConfigName(strServerConfig));
        }

        public String getMapsConfigName()
        {
            return (buildConfigName(strMapsConfig));
        }

        /// <summary>
        /// Returns the "Clean-ET" folder under APPDATA and creates it when missing. If creation
        /// fails, it shows one error and returns Application.StartupPath from then on.
        /// </summary>
        private String getMainPath() 
        {
            string maindir = Environment.GetEnvironmentVariable("APPDATA") + "/Clean-ET";
            // Both operands are always evaluated because '&' does not short-circuit; the result
            // equals '&&' here, only the folder check runs even after a failure.
            if (!bCreateDirFailed & !Directory.Exists(maindir))
            {
                try
                {
                    Directory.CreateDirectory(maindir);
                }
                catch (Exception)
                {
                    bCreateDirFailed = true;
                    MessageBox.Show("Can't create Directory: '" + maindir + "'\nUsing Application Path.",
                                                "Can't create Directory", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Covers both the call that just failed and every later call.
            if (bCreateDirFailed) 
            {
                maindir = Application.StartupPath;
            }
            return maindir;
        }

        /// <summary>
        /// Example: with strServerConfig and profile 3 the result is "ET-Clean_server#3.cfg" in the
        /// main path; with profile 0 it is "ET-Clean_server.cfg".
        /// </summary>
        private String buildConfigName(String strBasename)
        {
            if (iProfileNumber != 0)
            {
                strBasename += "#" + iProfileNumber;
            }
            strBasename += strConfEnding;
            strBasename = Path.Combine(getMainPath(), strBasename);
            return strBasename;
        }

        /// <summary>
        /// Runs in a fixed order: registry path, command-line switches, profile and lists, temp
        /// cleanup, then leaving init mode. The profile is built only after -p is parsed, so it
        /// sees the chosen slot.
        /// </summary>
        private void CleanET_Load(object sender, EventArgs e)
        {
             // Starts from slot 0 so that only a -p switch can select another profile.
             iProfileNumber = 0;

            // read ET-Path from Windows-Registry
            string keyName = @"HKEY_LOCAL_MACHINE\SOFTWARE\Activision\Wolfenstein - Enemy Territory";

            try 
            {
                // With a null default, a missing key or value both give null and leave the path
                // unset. A non-string value makes the cast throw, and the empty catch treats that
                // the same way.
                Object obj = Microsoft.Win32.Registry.GetValue(keyName, "InstallPath", null);
                if (obj != null)
                {
                    strETDefaultPath = (String)obj;
                    strETPath = strETDefaultPath;
                    // Writes the launcher file only when the registry supplied a path.
                    writeCleanETPath();
                }
            }
            catch (Exception) 
            {
            }

            // Parse command line
            string[] args = Environment.GetCommandLineArgs();

            // args[0] is the program path; it is skipped by the '-' test unless it starts with
            // '-'.
            for (int i = 0; i < args.Length; i++) 
            {
                String arg = args[i];
                if (arg.StartsWith("-")) 
                {             
                    // Only the first character after '-' picks the switch, so "-profile 3" acts
                    // like "-p 3". A lone "-" is ignored.
                    arg = arg.Substring(1);
                    if (arg.Length == 0)
                    {
                        continue;
                    }
                    char carg = arg[0];
                    switch (carg)
                    {
                        // These switches are accepted and fall through to one continue, with no
                        // effect in this method.
                        case 'd':
                            // debug
                        case 'n':
                            // no ET-Path-search
                        case 'o':
                            // no servers
                            continue;

                        // Consumes the next argument as the value. An out-of-range number such as
                        // 12 is reset to 0 and reported; an unparsable value leaves the profile
                        // unchanged and is reported.
                        case 'p' :
                            // profile - needs value
                            i++;
                            bool bInvalidProfNo = false;
                            if (i < args.Length)
                            {
                                try
                                {
                                    iProfileNumber = Int32.Parse(args[i]);
                                    if ((iProfileNumber < 0) | (iProfileNumber > 9))
                                    {
                                        iProfileNumber = 0;
                                        bInvalidProfNo = true;
                                    }
                                }
                                catch (Exception)
                                {
                                    bInvalidProfNo = true;
                                }
                            }
                            else 
                            {
                                // A missing value leaves bInvalidProfNo false, so the code below
                                // does not read args[i] past the end of the array.
                                printConsole("Missing Profile number");
                            }
                            if (!bInvalidProfNo) 
                            {
                                continue;
                            }
                            // Goes to the console only, since the form is not shown yet.
                            printConsole("Illegal Profile number: " + args[i]);
                            continue;
                        // Consumes the next argument as the server name; a missing value is
                        // ignored.
                        case 's' :
                            // selected server
                            i++;
                            if (i < args.Length)
                            {
                                strUserselectedServer = args[i];
                            }
                            continue;
                        case 'c':
                            bStartClean = true;
                            continue;
                        // -e implies -c: clean first, then start the game if the clean had no
                        // errors.
                        case 'e':
                            bStartClean = true;
                            bStartET = true;
                            continue;
                    }
                }
            }
            // Profile receives the form and is built after parsing, so iProfileNumber is already
            // final.
            myProfile = new Profile(this);
            myProfile.readProfile();
            readProfileAndSettings();

            // Removes .tmp leftovers from downloads interrupted in an earlier run.
            removeTempfiles();

            // From here on, combo box and checkbox changes are saved to the profile.
            bInitmode = false;

            mySplash = null;
        }

        /// <summary>
        /// Writes one line, the full command line of this process, to CleanETPath.bat in the
        /// install root. It does nothing while no path is known and shows an error box if writing
        /// fails.
        /// </summary>
        private void writeCleanETPath()
        {
            if (strETPath != null)
            {
                String strNeededETPath = Path.Combine(strETPath, "CleanETPath.bat");
                try
                {
                    System.IO.File.WriteAllLines(strNeededETPath, new[] { Environment.CommandLine });
                }
                catch (Exception)
                {
                    MessageBox.Show("Error writing " + strNeededETPath, "I/O-Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Builds new map and server list objects every time it runs, so it can be called again to
        /// reload after a profile change.
        /// </summary>
        public void readProfileAndSettings()
        {
            // read maps before 'myServList.readServerConfig()' to look for supplied maps in server-lists
            myMapsList = new MapsList(this);

            // read servers after 'myMapsList.readMapConfig()' 
            // to become signal if maps are supplied with not-existing server
            myServList = new ServerList(this, myMapsList);
   
            // Runs after MapsList exists because ServerList was given that instance.
            myServList.readServerConfig();

            // Fills the combo box from the freshly read lists before the map list gets its link
            // back to the servers.
            getPossibleServers();

            myMapsList.setServerList(myServList);
            printWelcome();
        }

        // Need to delegate, because referenced Server-Form may be in other thread area
        private delegate void getPossibleServersCallback();

        /// <summary>
        /// Rebuilds the combo box from both server lists, active-list entries first. Each entry is
        /// a string array: index 0 is "1" for active, index 1 is the name. The first active entry
        /// found becomes the text, shown green; if there is none, the first entry is shown red and
        /// bNoserversInList is set.
        /// </summary>
        private void getPossibleServers()
        {
            if (cbServer.InvokeRequired)
            {
                this.Invoke(new getPossibleServersCallback(getPossibleServers));
                return;
            }
            // The automatic choice below selects items, and cbServer_SelectedIndexChanged would
            // take that as the user's choice.
            String strUserServer = strUserselectedServer;
            cbServer.Items.Clear();
            bool bListChecked = false;
            String strFirstServer = null;
            // getServers(true) is read before getServers(false), so an active server in the first
            // list wins over one in the second.
            foreach (String[] strSL in myServList.getServers(true))
            {
                bool bActive = strSL[0] == "1";
                cbServer.Items.Add(new ServerItem(strSL[1], bActive));
                if (strFirstServer == null )
                {
                    strFirstServer=strSL[1];
                }
                if (!bListChecked) 
                {
                    if (bActive)
                    {
                        bListChecked = true;

                        // Only the first active server sets the text; bListChecked stops later
                        // ones.
                        cbServer.Text = strSL[1];
                        cbServer.BackColor = colorChecked;
                    }
                }
            }
            foreach (String[] strSL in myServList.getServers(false))
            {
                bool bActive = strSL[0] == "1";
                cbServer.Items.Add(new ServerItem(strSL[1], bActive));
                if (strFirstServer == null)
                {
                    strFirstServer = strSL[1];
                }
                if (!bListChecked)
                {
                    if (bActive)
                    {
                        bListChecked = true;

                        cbServer.Text = strSL[1];
                        cbServer.BackColor = colorChecked;
                    }
                }
            }
            bNoserversInList = false;
            // With no servers at all, strFirstServer stays null and the box text is cleared.
            if (!bListChecked)
            {
                cbServer.Text = strFirstServer;
                cbServer.BackColor = colorNotChecked;

                bNoserversInList = true;
            }
            // Putting the saved choice back and then calling userSelectedServerChanged lets the
            // user's server replace the automatic pick in the box.
            strUserselectedServer = strUserServer;
            userSelectedServerChanged();
        }

        // Need to delegate, because referenced Server-Form may be in other thread area
        private delegate void userSelectedServerChangedCallback();

        /// <summary>
        /// Applies strUserselectedServer to the combo text and bStartWith to the checkbox on the UI
        /// thread. A null server name leaves the current text as it is.
        /// </summary>
        public void userSelectedServerChanged() 
        {
            if ((cbServer.InvokeRequired) || (cbWithServer.InvokeRequired))
            {
                this.Invoke(new userSelectedServerChangedCallback(userSelectedServerChanged));
                return;
            }
            if (strUserselectedServer != null)
            {
                cbServer.Text = strUserselectedServer;
            }
            // Comparing first avoids raising CheckedChanged, which would save the profile again,
            // when nothing differs.
            if (bStartWith != cbWithServer.Checked)
            {
                cbWithServer.Checked = bStartWith;
            }
        }

        /// <summary>
        /// Clears the output list and writes the welcome lines. With a known path it enables Maps,
        /// Clean ET and Start ET and reloads the map views. Without one, it only prints the hint
        /// and does not disable anything.
        /// </summary>
        public void printWelcome() 
        {
            liOutClear();
            printOut("Welcome " + System.Environment.GetEnvironmentVariable("USERNAME")
               + "." + Environment.GetEnvironmentVariable("COMPUTERNAME") + " !");

            if (strETPath != null) 
            {
                printOut("Enemy Territory-Path: '" + strETPath + "'");
                printOut("Change server & map-settings with the buttons below.");
                printOut("Click 'Clean ET' to keep the files from your servers/map-selection.");
                printOut("The other pk3's will be moved to 'storage'.");
                buttonEnable(btMaps, true);
                this.findETDialog.SelectedPath = strETPath;
                myMapsList.initMaps();
                buttonEnable(btScan, true);
                buttonEnable(btStartET, true);
            }
            else
            {
                printOut("Enemy Territory NOT found - Select the path first !");
            }
        }

        /// <summary>
        /// A folder is accepted only if it has an etmain subfolder. Cancelling keeps the current
        /// path. Either way the welcome text is printed again, which also refreshes the button
        /// states.
        /// </summary>
        private void btPath_Click(object sender, EventArgs e)
        {
            DialogResult result = findETDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                strETPath = findETDialog.SelectedPath;
                String pathToCheck = Path.Combine(strETPath, "etmain");
                if (System.IO.Directory.Exists(pathToCheck))
                {
                    // The first accepted folder becomes the default only when the registry did not
                    // supply one.
                    if (strETDefaultPath == null)
                    {
                        strETDefaultPath = strETPath;
                    }
                    // The launcher file, the profile's path and the saved profile are all updated
                    // for the new folder.
                    writeCleanETPath();
                    myProfile.etPathChanged();
                    myProfile.writeProfile();
                }
                else 
                {
                    // A rejected folder restores the default path, or leaves no path at all when
                    // there is none.
                    if (strETDefaultPath != null)
                    {
                        strETPath = strETDefaultPath;
                    }
                    else
                    {
                        strETPath = null;
                    }
                    MessageBox.Show("Illegal Path - 'etmain' not found.", "Selection Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            printWelcome();
        }

        /// <summary>
        /// Marks termination before exiting, so code that checks bTerminating can stop. Mono's
        /// Application.Exit raises this event again; the flag ends that recursion.
        /// </summary>
        private void CleanET_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bTerminating)
            {
                return;
            }
            bTerminating = true;
            Application.Exit();
        }

        /// <summary>
        /// The same button starts a clean and, while the worker runs, aborts it; doClean decides
        /// which.
        /// </summary>
        private void btScan_Click(object sender, EventArgs e)
        {
             if (bNoserversInList)
            {
                if (DialogResult.Yes ==
                  MessageBox.Show("No server selected in Servers-list, are you sure you want to only keep base-pk3 files and map-selection ?", "No server selected.",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    doClean();
                }
            }
            else 
            {
                doClean();
            }
        }

        /// <summary>
        /// Starts the worker if none is running; otherwise aborts it and restores the UI. The first
        /// myDownloadVisible(false) also refreshes the server box and shows the form through
        /// back2mother.
        /// </summary>
        public void doClean() 
        {
            myDownloadVisible(false);
            // Check if Thread is running
            if (myCleanThread == null || !myCleanThread.IsAlive)
            {
                myCleanThread = new Thread(new ThreadStart(this.doCleanThread));
                this.myCleanThread.Start();
                buttonText(btScan, "Abort");
            }
            else    // Thread is running - user wants to abort
            {
                // Abort raises ThreadAbortException in the worker, so its own closing steps at the
                // end of doCleanThread do not run. The buttons, map views and text are therefore
                // restored here after a short wait.
                myCleanThread.Abort();
                Thread.Sleep(250); // wait 250 millisecs for Process End
                myDownloadVisible(false);
                myMapsList.initMaps();
                buttonsEnable(true);
                buttonText(btScan, "Clean ET");
                printOut("User aborted, try again.");
            }
        }

        // Need to delegate, because the map views and startET belong to the UI thread
        private delegate void doCleanThreadCallback();      

        /// <summary>
        /// Converts a size text such as "512K", "2.5M" or "300B" to bytes. A trailing "B" is taken
        /// as bytes as-is, "M" is multiplied by 1024*1024, and any other last character by 1024.
        /// The last character is always cut off. The number is parsed with '.' as the decimal
        /// separator whatever the culture, so "2.5M" becomes 2.5 * 1048576 = 2621440. If parsing
        /// fails, the result is 1. An empty string throws outside the try.
        /// </summary>
        private long strKorM_ToLong(String strIntext) 
        {
            String strInAsNumber = strIntext.ToUpper();
            bool bIsBytes = strInAsNumber.EndsWith("B");
            bool bIsM = strInAsNumber.EndsWith("M");
            strInAsNumber = strInAsNumber.Substring(0,(strInAsNumber.Length-1));
            float f = 1;
            try
            {
                f = float.Parse(strInAsNumber, System.Globalization.CultureInfo.InvariantCulture);
                if (!bIsBytes)
                {
                    if (bIsM)
                    {
                        f = f * 1024;
                    }
                    f = f * 1024;
                }
            }
            catch (Exception) { };
            return (long) f;
        }

        /// <summary>
        /// Groups digits in threes with dots, taking three from the right each pass. Example:
        /// 1234567 becomes ".567", then ".234.567", and the remaining "1" gives "1.234.567". 999 is
        /// returned unchanged. The second loop runs at most once.
        /// </summary>
        private String dottedNumber(long l) 
        {
            String strDotted = "";
            String strInNumber = l.ToString();
            // Add dots for representation:
            while (strInNumber.Length > 3)
            {
                strDotted = "." + strInNumber.Substring(strInNumber.Length - 3) + strDotted;
                strInNumber = strInNumber.Substring(0, (strInNumber.Length - 3));
            }
            while (strInNumber.Length > 0)
            {
                strDotted = strInNumber + strDotted;
                strInNumber = "";
            }
            return strDotted;
        }

        /// <summary>
        /// btScan is left out because it must stay clickable as the Abort button while the worker
        /// runs.
        /// </summary>
        private void buttonsEnable(bool state)
        {
            buttonEnable(btPath, state);
            buttonEnable(btServers, state);
            buttonEnable(btMaps, state);
            buttonEnable(btStartET, state);
            buttonEnable(btHelp, state);
            
        }

        /// <summary>
        /// Entry point of the clean thread. Since the list views belong to the UI thread, reading
        /// them, refilling them and starting ET are marshalled back through Invoke. The moves and
        /// downloads run on this thread, so the window keeps responding and Abort can stop them.
        /// </summary>
        private void doCleanThread()
        {
            // Clears .tmp files left by an earlier interrupted download before new ones are
            // written.
            removeTempfiles();
            bool bHadError = false;

            // Only the references are taken here; the items are read inside the Invoke block
            // below.
            ListView usedM = myMapsList.getUsed();
            ListView etmainM = myMapsList.getETMain();

            buttonsEnable(false);
            liOutClear();

            // Files are moved after for-loop, because modifying Collections in for-loops is impossible
            ArrayList alUsedFiles = new ArrayList();

            // Names to bring back: used entries colored as storage, plus checked storage entries.
            ArrayList alMoveFromStorage = new ArrayList();

            // Used names that are already in etmain. They are still passed to moveFile from
            // storage, which also brings back variants whose names start with the same base.
            ArrayList alRestoreFile = new ArrayList();

            // Unchecked etmain names that are not in the used list.
            ArrayList alMoveToStorage = new ArrayList();

            // Holds whole ListViewItems, not names, because the size (SubItems[1]), base URL
            // (SubItems[3]) and server text (SubItems[4]) are needed later.
            ArrayList alDownload = new ArrayList();


            ListView storageM = myMapsList.getStorage();

            // Invoke blocks until the UI thread has filled all five lists, so the moves below
            // never see them half built.
            this.Invoke(new doCleanThreadCallback(delegate
            {
                foreach (ListViewItem litem in usedM.Items)
                {
                    String strName = litem.Text;
                    // The kind of each used entry is coded in its background color, compared
                    // against the MapsList colors.
                    if (litem.BackColor == MapsList.colorStorage)
                    {
                        alMoveFromStorage.Add(strName);
                    }
                    else if (litem.BackColor == MapsList.colorDownload)
                    {
                        alDownload.Add(litem);
                    }
                    else
                    {
                        alUsedFiles.Add(strName);
                        alRestoreFile.Add(strName);
                    }
                }
                foreach (ListViewItem litem in etmainM.Items)
                {
                    String strName = litem.Text;
                    // A name already in the used list is never moved to storage, whatever its
                    // check state in etmain.
                    if (!alUsedFiles.Contains(strName))
                    {
                        if (litem.Checked)
                        {
                            alUsedFiles.Add(strName);
                        }
                        else
                        {
                            alMoveToStorage.Add(strName);
                        }
                    }
                }
                foreach (ListViewItem litem in storageM.Items)
                {
                    String strName = litem.Text;
                    // The Contains test keeps a name that already came from the used list from
                    // being added twice.
                    if (!alMoveFromStorage.Contains(strName) & litem.Checked)
                    {
                        alMoveFromStorage.Add(strName);
                    }
                }
            }));

            // Now move the files to respective directories
            String strMoveProtString;

            // Moves run in this order: out to storage, back from storage, then the restore
            // attempts.
            if (alMoveToStorage.Count != 0)
            {
                printOut("Moving " + alMoveToStorage.Count + " files from etmain to storage.");

                foreach (String strFile in alMoveToStorage)
                {
                    // moveFile returns null on success and a message on failure; only failures are
                    // printed.
                    strMoveProtString = moveFile("etmain", "storage", strFile);
                    if (strMoveProtString != null)
                    {
                        printOut(strMoveProtString);
                    }
                }

            }
            else
            {
                printOut("No files to move from etmain to storage.");
            }

            if (alMoveFromStorage.Count != 0)
            {
                printOut("Moving " + alMoveFromStorage.Count + " files from storage to etmain.");

                foreach (String strFile in alMoveFromStorage)
                {
                    strMoveProtString = moveFile("storage", "etmain", strFile);
                    if (strMoveProtString != null)
                    {
                        printOut(strMoveProtString);
                    }
                }

            }
            else
            {
                printOut("No files to move from storage to etmain.");
            }


            if (alRestoreFile.Count != 0)
            {
                printOut("Trying to move " + alRestoreFile.Count + " files which match pattern from storage to etmain.");

                foreach (String strFile in alRestoreFile)
                {
                    strMoveProtString = moveFile("storage", "etmain", strFile);
                    if (strMoveProtString != null)
                    {
                        printOut(strMoveProtString);
                    }
                }

            }
            else 
            {
                printOut("No files match pattern to move from storage to etmain.");
            }

            // download files from server
            if (alDownload.Count != 0)
            {
                if (bDownloadPK3)
                {
                    printOut("");
                    printOut("");
                    printOut("");
                    printOut("");
                    printOut("No errors till now.");

                    // One step per file; the value is set before each file starts, so it reaches
                    // the maximum when the last file begins.
                    pbSetMaximum(pbTotal, alDownload.Count); 
                    pbSetValue(pbTotal, 0);
                    pbSetValue(pbFile, 0);

                    FileStream fsWriter = null;
                    // The total comes from the size texts in the list, such as "512K", not from
                    // the server, so transferred and total bytes can differ at the end.
                    long lTotalSize = 0;
                    long lTotalReadBytes = 0;
                    foreach (ListViewItem litem in alDownload)
                    {
                        lTotalSize += strKorM_ToLong(litem.SubItems[1].Text); 
                    }

                    myDownloadVisible(true);

                    int iTotal = 1;
                    // Bytes requested per Read call.
                    int iBufSize = 16384;

                    // One start time for the whole batch, so the speed below is the average since
                    // the first file began.
                    DateTime dtTimeStart = DateTime.Now;
                    long lKbs = 0;

                    foreach (ListViewItem litem in alDownload)
                       
                    {
                        printOutPos("Total files: " + iTotal + " / " + alDownload.Count, 0);
                        pbSetValue(pbTotal, iTotal);
                        iTotal++;

                        printOutPos ("Transfered: " + dottedNumber(lTotalReadBytes) + " bytes / Total: " + dottedNumber(lTotalSize) + " bytes", 2);
  
                        String mapname = litem.Text;
                        String strDLfrom = litem.SubItems[3].Text;
                        System.Uri mapurl = null;
                        System.IO.Stream myDLstream = null;

                        String strEtmainPath = Path.Combine(strETPath, "etmain");
                        // Rejects names that resolve outside etmain, such as ones containing "..",
                        // before anything is opened.
                        if (!isInsideFolder(strEtmainPath, Path.Combine(strEtmainPath, mapname)))
                        {
                            bHadError = true;
                            printOutPos("Can't download: " + mapname, 4);
                            continue;
                        }

                        System.Net.WebClient wcDL = new System.Net.WebClient();

                        String strFiletowrite = Path.Combine(Path.Combine(strETPath, "etmain"), mapname);
                        try
                        {
                            // Resolved as a relative URI: a base ending in '/' gets the map name
                            // appended, otherwise its last segment is replaced by the map name.
                            mapurl = new System.Uri(new System.Uri(strDLfrom), mapname);
                            myDLstream = wcDL.OpenRead(mapurl);
                            long lmapsize = strKorM_ToLong(litem.SubItems[1].Text);

                            printOutPos("Current File: " + mapname + " Size: " + dottedNumber(lmapsize) + " bytes", 1);
                            // The declared size becomes the file bar maximum; actual bytes may
                            // differ and are clamped below.
                            int iMapsize = (int)lmapsize;
                            pbSetValue(pbFile, 0);
                            pbSetMaximum(pbFile, iMapsize); 

                            byte[] buffer = new byte[iBufSize];
                            bool bFileOpen = false; 
                            int iReadByte = 0;
                            int iTempReadBytes = 0;
                            // Reads until Read returns 0. That last pass writes nothing but still
                            // updates the text and the bar.
                            do
                            {
                                iTempReadBytes = myDLstream.Read(buffer, 0, buffer.Length);
                                if (!bFileOpen)
                                {
                                    bFileOpen = true; // Should not write file when server not found
                                    // Data goes to "name.tmp" and is renamed only after a full
                                    // read, so a broken download never leaves a partial pk3 under
                                    // the real name; removeTempfiles deletes any leftovers.
                                    fsWriter = System.IO.File.OpenWrite(strFiletowrite + ".tmp");
                                }
                                fsWriter.Write(buffer, 0, iTempReadBytes);

                                iReadByte += iTempReadBytes; 
                                long lReadBytes = lTotalReadBytes + iReadByte;
                                printOutPos ("Transfered: " + dottedNumber(lReadBytes) + " bytes /  Total: " + dottedNumber(lTotalSize) + " bytes", 2);

                                int iPBvalue = iReadByte;
                                // ProgressBar.Value throws when above Maximum, and the real file
                                // can be bigger than the rounded size text.
                                if (iPBvalue > iMapsize)
                                {
                                    iPBvalue = iMapsize;
                                }
                                pbSetValue(pbFile, iPBvalue);

                                DateTime dtNow = DateTime.Now;
                                // Elapsed seconds since the whole download batch started, with a
                                // minimum of 1 to avoid division by zero.
                                long lSeconds = ((dtNow.Ticks - dtTimeStart.Ticks) / TimeSpan.TicksPerSecond);
                                if (lSeconds == 0)
                                {
                                    lSeconds = 1;
                                }
                                long lReadKb = (lReadBytes) / 1024;
                                long lNewKbs = lReadKb / lSeconds;
                                // Smooths by averaging the previous figure with the new overall
                                // rate. Example: previous 0, 2048 KB read after 4 s gives 512, so
                                // the shown speed becomes (0 + 512) / 2 = 256.
                                lKbs = (lKbs + lNewKbs) / 2;

                                if (lKbs == 0)
                                {
                                    // A minimum of 1 keeps the remaining-time division below from
                                    // dividing by zero.
                                    lKbs = 1;
                                }

                                // Divided by 1024 below. Example: 10 MB remaining at 512 Kb/s
                                // gives 10240 / 512 = 20 seconds.
                                long lRestBytes = (lTotalSize - lReadBytes);
                                String strRemainingTime = "";
                                long lTimeLeft = 0;
                                if (lRestBytes > 0) 
                                {
                                    lTimeLeft = ((lRestBytes) / 1024) / lKbs;
                                }
                                // Example: 125 seconds gives "2 minutes and 5 seconds". Exactly 60
                                // stays "60 seconds", and 61 gives "1 minute and 1 seconds".
                                if (lTimeLeft > 60)
                                {
                                    long lMinutes = lTimeLeft / 60;
                                    long lSeconds2 = lTimeLeft % 60;
                                    strRemainingTime = lMinutes + " minute";
                                    if (lMinutes != 1)
                                    {
                                        strRemainingTime += "s";
                                    }
                                    strRemainingTime += " and " + lSeconds2; 
                                }
                                else 
                                {
                                    strRemainingTime = lTimeLeft.ToString();
                                }
                                strRemainingTime += " seconds";
                                String strRemaining = "Speed: " + lKbs +" Kb/s - Server: " 
                                                     + litem.SubItems[4].Text + " Remaining: " + strRemainingTime;
                                printOutPos (strRemaining, 3);
                            }
                            while (iTempReadBytes != 0);

                            // Added only after a complete file, so the running figure above is
                            // this total plus the current file's bytes.
                            lTotalReadBytes = lTotalReadBytes + iReadByte;
                        }
                        catch (Exception exe)
                        {
                            // If the failure came before the first write, fsWriter is null, Close
                            // throws, and the delete is skipped; no .tmp exists in that case.
                            try
                            {
                                fsWriter.Close();
                                fsWriter = null;
                                System.IO.File.Delete(strFiletowrite + ".tmp");
                            }
                            catch (Exception) { };

                            myDownloadVisible(false);
                            Thread.Sleep(1); // This shall avoid problems with visible things NOT using em
                            bHadError = true;
                            printOutPos("Can't download: " + mapname, 4);
                            // Printed only when bDebug is on; the visible message is the one at
                            // index 4.
                            print("Err: "+exe.ToString());

                        }

                        try
                        {
                            // Both calls share one try; if OpenRead failed, myDLstream is null and
                            // the Close throws after the client has been disposed.
                            wcDL.Dispose();
                            myDLstream.Close();
                        }
                        catch (Exception) { };
                        try
                        {
                            // The writer is still open only when the download finished without an
                            // exception. If the move fails, for example because the target exists,
                            // the .tmp stays and the removeTempfiles at the end deletes it.
                            if (fsWriter != null)
                            {
                                fsWriter.Close();
                                fsWriter = null;
                                System.IO.File.Move(strFiletowrite + ".tmp", strFiletowrite);
                            }
                        }
                        catch (Exception){};

                    }
                    myDownloadVisible(false);
                }
                else 
                {
                    // Written to the install root with one full URL per line, built the same way
                    // as in the download branch.
                    String strFilename = "download.lst";
                    printOut(alDownload.Count + " files must be downloaded, list written to "+ strFilename);
                    String[] strLines = new String[alDownload.Count];
                    int iLines = 0;

                    foreach (ListViewItem litem in alDownload)
                    {
                        String strMapname = litem.Text;
                        String strDLfrom = litem.SubItems[3].Text;
                        System.Uri mapurl = new System.Uri(new System.Uri(strDLfrom), strMapname);
                        strLines[iLines++] = mapurl.ToString();
                    }
                    try
                    {
                        String strNeededFilename = Path.Combine(strETPath, strFilename);
                        System.IO.File.WriteAllLines(strNeededFilename, strLines);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Error writing " + strFilename, "I/O-Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }
            else
            {
                printOut("No maps to download.");
            }

            // Finally: Move filtered files (maps) to storage:

            int iFiltered = myMapsList.moveFilteredFiles();

            if (iFiltered == 0)
            {
                printOut("No pk3 filtered.");
            }
            else
            {
                printOut(iFiltered + " pk3 filtered and moved to storage.");
            }

            // Also runs back2mother, which refreshes the server box and shows the form again.
            myDownloadVisible(false);

            // initMaps rebuilds the list views, so it must run on the UI thread.
            this.Invoke(new doCleanThreadCallback(myMapsList.initMaps));
            buttonsEnable(true);
            buttonText(btScan, "Clean ET");
            if (bHadError)
            {
                printOut("Some errors occured, try again.");
            }
            else
            {
                printOut("All done - ET is clean. :D");
            }
            // Clearing bStartET first means the launch happens only once; startET touches
            // controls, so it runs through Invoke.
            if (bStartET & (!bHadError))
            {
                bStartET = false;
                this.Invoke(new doCleanThreadCallback(startET));
            };
            removeTempfiles();
        }

        /// <summary>
        /// Normalizes both paths and checks the prefix, case-insensitively. The base always ends
        /// with one separator, so a sibling such as "etmain2\a.pk3" does not pass for "etmain", and
        /// "etmain\..\a.pk3" resolves outside and fails. Any exception from GetFullPath, such as
        /// one for illegal characters, gives false.
        /// </summary>
        private static bool isInsideFolder(String strBase, String strPath)
        {
            try
            {
                String strFullBase = Path.GetFullPath(strBase).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                                     + Path.DirectorySeparatorChar;
                String strFullPath = Path.GetFullPath(strPath);
                return strFullPath.StartsWith(strFullBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Does nothing while no install path is known.
        /// </summary>
        private void removeTempfiles()
        {
            if (strETPath != null)
            {
                removeTempRekursive(strETPath);
            }
        }

        /// <summary>
        /// Depth-first: subfolders are handled before the files of this folder. A failed delete is
        /// tried once more after clearing attributes such as read-only.
        /// </summary>
        private void removeTempRekursive(String strPath)
        {
            DirectoryInfo drInfo = new DirectoryInfo(strPath);
            
            DirectoryInfo[] dirInfos = drInfo.GetDirectories();
            foreach (DirectoryInfo dirInfo in dirInfos)
            {
                removeTempRekursive(Path.Combine(strPath, dirInfo.Name));
            }

            FileInfo[] fiFiles = drInfo.GetFiles();
            foreach (FileInfo fiFile in fiFiles)
            {
                if (fiFile.Name.EndsWith(".tmp"))
                {
                    String strCompleteFilename = Path.Combine(strPath, fiFile.Name);
                    try
                    {
                        File.Delete(strCompleteFilename);
                    }
                    catch (Exception){};
                    if (File.Exists(strCompleteFilename))
                    {
                        try
                        {
                            File.SetAttributes(strCompleteFilename, FileAttributes.Normal);
                            File.Delete(strCompleteFilename);
                        }
                        catch (Exception) { };
                    }
                }
            }

        }

        /// <summary>
        /// Moves one file between two folders under the install root and returns null on success or
        /// a message on failure. The first two arguments are folder names such as "etmain" and
        /// "storage". After the main file, every source file matching "base.*pk3" is moved as well.
        /// </summary>
        public String moveFile(String strPrintSourcePath, String strPrintDestPath, String strFile)
        {
            String strSourcePath = Path.Combine(strETPath, strPrintSourcePath);
            String strDestPath = Path.Combine(strETPath, strPrintDestPath);

            String strSourceFile = Path.Combine(strSourcePath, strFile);
            String strDestFile = Path.Combine(strDestPath, strFile);

            // Backslash-joined relative names, used in messages and to build the renamed file
            // below.
            String strSourceFileProtocol = strPrintSourcePath + "\\"+strFile;
            String strDestFileProtocol = strPrintDestPath + "\\"+strFile;

            String strReturnProtString = null;

            try
            {
                // Both the source and the target must stay inside their folders; otherwise the
                // IOException leads to the error message below.
                if (!isInsideFolder(strSourcePath, strSourceFile) || !isInsideFolder(strDestPath, strDestFile))
                {
                    throw new IOException("Invalid file name: " + strFile);
                }
                // A missing source skips straight to moving the variants.
                if (File.Exists(strSourceFile))
                {
                    if (!File.Exists(strDestFile))
                    {
                        File.Move(strSourceFile, strDestFile);
                    }
                    else 
                    {
                        // A target of the same name exists: both files are read whole and compared
                        // byte by byte.
                        byte[] filearray1 = File.ReadAllBytes(strSourceFile);
                        byte[] filearray2 = File.ReadAllBytes(strDestFile);
                        bool bEqual = true;
                        if (filearray1.Length == filearray2.Length)
                        {
                            for (int i = 0; i < filearray1.Length; i++)
                            {
                                if (filearray1[i] != filearray2[i])
                                {
                                    bEqual = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            bEqual = false;
                        }
                        if (bEqual)
                        {
                            // Same content already at the destination, so the source copy is
                            // removed instead of moved.
                            File.Delete(strSourceFile);
                        }
                        else            
                        {
                            // Files are not identical, should look for other copies ...

                            // Look for patched pk3 of base file

                            String strWildcard = strFile.Substring(0, strFile.IndexOf(".")) + "*.pk3";
                            String strDestOtherFile = null;

                            String[] lAllfiles = Directory.GetFiles(strDestPath, strWildcard);
                            foreach (String strOtherFile in lAllfiles)
                            {
                                filearray2 = File.ReadAllBytes(strOtherFile);
                                bEqual = true;
                                if (filearray1.Length == filearray2.Length)
                                {
                                    for (int i = 0; i < filearray1.Length; i++)
                                    {
                                        if (filearray1[i] != filearray2[i])
                                        {
                                            bEqual = false;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    bEqual = false;
                                }
                                if (bEqual)
                                {
                                    strDestOtherFile = strOtherFile;
                                    break;
                                }
                            }

                            if (strDestOtherFile != null)        // found an existing identical pk3 in patch-folder-structure
                            {
                                // Strip path until patch
                                String strSearchpatch = strDestFileProtocol.Substring(0, strDestFileProtocol.IndexOf("\\"));
                                strDestOtherFile = strDestOtherFile.Substring(strDestOtherFile.LastIndexOf(strSearchpatch));
                                // An identical copy exists under another name, so the source is
                                // removed.
                                File.Delete(strSourceFile);
                            }
                            else
                            {
                                // The new name uses the sum of all bytes. Example: bytes 1, 2 and
                                // 255 sum to 258, hex "102", so "etmain\map.pk3" becomes
                                // "etmain\map.102.pk3" under the install root.
                                int iChecksum = 0;
                                int iCount = 0;

                                // build a checksum of the source file
                                while (iCount < filearray1.Length) 
                                {
                                    iChecksum += filearray1[iCount++];
                                }

                                String strDestOtherFileName = strDestFileProtocol.Substring(0, strDestFileProtocol.IndexOf(".") + 1) + iChecksum.ToString("x") + ".pk3";
                                strDestFile = Path.Combine(strETPath, strDestOtherFileName);
                                File.Move(strSourceFile, strDestFile);
                            }
                        }
                    }
                }

                // Now move the patched files, too
                String strWildcard2 = strFile.Substring(0, strFile.IndexOf(".") + 1) + "*pk3";
                String[] lSourcefiles = Directory.GetFiles(strSourcePath, strWildcard2);
                foreach (String strSourceFileName in lSourcefiles)
                {
                    String strActfile =  Path.GetFileName(strSourceFileName);
                    moveFile(strPrintSourcePath, strPrintDestPath, strActfile);
                }
            }
            catch (Exception)
            {
                // Any failure in this file or its variants produces both a message box and the
                // returned message.
                MessageBox.Show("Error moving '" + strSourceFileProtocol + "' to '" + strDestFileProtocol + "'", "I/O Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                strReturnProtString = "Error moving "+strSourceFileProtocol+" to "+strDestFileProtocol;
            }
            return strReturnProtString;
        }

        /// <summary>
        /// Makes the main form TopMost while the help window is open; back2mother clears it again.
        /// </summary>
        private void btHelp_Click(object sender, EventArgs e)
        {
            Help myHelp = new Help(this);

            TopMost = true;
 
            myHelp.Show();
        }

        private void btProfile_Click(object sender, EventArgs e)
        {
            TopMost = true;

            myProfile.Show();
        }


        private void btServers_Click(object sender, EventArgs e)
        {
            TopMost = true;

            myServList.Show();
        }

        private void btMaps_Click(object sender, EventArgs e)
        {
            TopMost = true;

            myMapsList.Show();
        }

        // delegated from sub-panels
        public void back2mother() 
        {
            getPossibleServers();
            mPanelEnabled(true);
            motherTopmost(false);
        }
        
        /// <summary>
        /// Always writes to the console, unlike print, which depends on bDebug.
        /// </summary>
        public void printConsole(string txt)
        {
            Console.WriteLine(txt);
        }

        public void print(string txt)
        {
            if (bDebug) 
            {
                Console.WriteLine(txt);
            }
        }

        // Need to delegate, because referenced Forms may be in other thread area
        private delegate void mPanelEnabledCallback(bool state);

        /// <summary>
        /// Enabling also shows the whole form and disabling hides it.
        /// </summary>
        public void mPanelEnabled(bool state)
        {
            if (mPanel.InvokeRequired)
            {
                mPanelEnabledCallback d = new mPanelEnabledCallback(mPanelEnabled);
                this.Invoke(d, state);
                return;
            }
            mPanel.Enabled = state;
            if (state)
            {
                Show();
            }
            else 
            {
                Hide();
            }
        }

        // Need to delegate, because we are maybe in other thread area
        private delegate void buttonEnableCallback(Button button, bool state);

        /// <summary>
        /// Invoke is synchronous, so the worker waits until the UI thread has applied the change;
        /// the same holds for the other helpers below.
        /// </summary>
        private void buttonEnable(Button button, bool state) 
        {
            if (button.InvokeRequired)
            {
                buttonEnableCallback d = new buttonEnableCallback(buttonEnable);
                this.Invoke(d, button, state);
                return;
            }
            button.Enabled = state;
         }

        // Need to delegate, because we are maybe in other thread area
        private delegate void buttonTextCallback(Button button, string text);

        private void buttonText(Button button, string text)
        {
            if (button.InvokeRequired)
            {
                buttonTextCallback d = new buttonTextCallback(buttonText);
                this.Invoke(d, button, text);
                return;
            }
            button.Text = text;
        }

        // Need to delegate, because we are maybe in other thread area
        private delegate void liOutClearCallback();

        private void liOutClear()
        {
            if (liOut.InvokeRequired)
            {
                this.Invoke(new liOutClearCallback(this.liOutClear));
                return;
            }
            liOut.Items.Clear();
        }

        public delegate void printOutCallBack(string text);

        /// <summary>
        /// Keeps a scrolling window of five lines: once five are shown, the oldest is removed
        /// before the new one is added.
        /// </summary>
        public void printOut(string text) 
        {
            if (liOut.InvokeRequired)
            {
                printOutCallBack d = new printOutCallBack(printOut);
                this.Invoke(d, text);
                return;
            }
            if (liOut.Items.Count > 4)
            {
                liOut.Items.RemoveAt(0);
            }
            liOut.Items.Add(text);
        }

        public delegate void printOutPosCallBack(string text, int iPos);

        /// <summary>
        /// Replaces the line at iPos in place. The list must already hold more than iPos lines or
        /// RemoveAt throws. The download code uses 0 for the file count, 1 for the current file, 2
        /// for bytes, 3 for speed and 4 for errors.
        /// </summary>
        public void printOutPos(string text, int iPos)
        {
            if (liOut.InvokeRequired)
            {
                printOutPosCallBack d = new printOutPosCallBack(printOutPos);
                this.Invoke(d, text, iPos);
                return;
            }
            liOut.Items.RemoveAt(iPos);
            liOut.Items.Insert(iPos, text);
        }
       
        // Need to delegate, because we are maybe in other thread area
        private delegate void motherTopmostCallback(bool state);

        private void motherTopmost(bool state)
        {
            if (this.InvokeRequired)
            {
                motherTopmostCallback d = new motherTopmostCallback(motherTopmost);
                this.Invoke(d, state);
                return;
            }
            TopMost = state;
        }

        // Need to delegate, because we are maybe in other thread area
        private delegate void myDownloadVisibleCallback(bool state);
        
        /// <summary>
        /// The progress bars and the settings group share the same spot on the panel, so showing
        /// one hides the other. Hiding the bars also calls back2mother.
        /// </summary>
        private void myDownloadVisible(bool state)
        {
            if (this.InvokeRequired)
            {
                myDownloadVisibleCallback d = new myDownloadVisibleCallback(myDownloadVisible);
                this.Invoke(d, state);
                return;
            }
            
            if (state)
            {
                pbTotal.Show();
                pbFile.Show();

                grpSettings.Hide();
                Thread.Sleep(1); // This shall avoid problems with visible things NOT using em
            }
            else 
            {
                pbTotal.Hide();
                pbFile.Hide();

                grpSettings.Show();
                Thread.Sleep(1); // This shall avoid problems with visible things NOT using em
                back2mother();
            }
        }

        // Need to delegate, because we are maybe in other thread area
        private delegate void labelSetTextCallBack(Label label, string text);
        private void labelSetText(Label label, string text)
        {
            if (label.InvokeRequired)
            {
                labelSetTextCallBack d = new labelSetTextCallBack(labelSetText);
                this.Invoke(d, label, text);
                return;
            }
            label.Text = text;
        }

        // Need to delegate, because we are maybe in other thread area
        private delegate void pbSetValueCallBack(ProgressBar pb, int value);
        /// <summary>
        /// ProgressBar.Value throws when the value is outside Minimum..Maximum, so callers clamp or
        /// set the maximum first.
        /// </summary>
        private void pbSetValue(ProgressBar pb, int value)
        {
            if (this.InvokeRequired)
            {
                pbSetValueCallBack d = new pbSetValueCallBack(pbSetValue);
                this.Invoke(d, pb, value);
                return;
            }
            pb.Value = value;
        }

        // Need to delegate, because we are maybe in other thread area
        private delegate void pbSetMaximumCallBack(ProgressBar pb, int value);
        private void pbSetMaximum(ProgressBar pb, int value)
        {
            if (this.InvokeRequired)
            {
                pbSetMaximumCallBack d = new pbSetMaximumCallBack(pbSetMaximum);
                this.Invoke(d, pb, value);
                return;
            }
            pb.Maximum = value;
        }

        private void btStartET_Click(object sender, EventArgs e)
        {
            startET();
        }
                
        /// <summary>
        /// Launches ET.exe from the install root and then exits this program. With "With Server"
        /// checked, the chosen server is looked up by name, first in the active list and then in
        /// the other, and its address is added with +connect. Index 4 is the address, 5 the rcon
        /// password and 6 the password; empty passwords are left out.
        /// </summary>
        private void startET() 
        {
            String strStartPath = Path.Combine(strETPath, "ET.exe");
                
            String strStartArgs = "+set com_hunkmegs 96 ";

            // If 'cbWithServer.Checked', expand Args for server
            if (cbWithServer.Checked)
            {
                // '&&' short-circuits, so the question appears only when the box is red.
                if ((cbServer.BackColor == colorNotChecked) && (
                    DialogResult.Yes != MessageBox.Show("Server is not selected in Servers-list, are you sure you want to start anyway ?", "Selection problem.",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
                {
                    return;
                }

                // Trimmed so the exact name comparison below is not broken by stray spaces.
                cbServer.Text = cbServer.Text.Trim();

                String[] strFoundServer = null;
                String strRealName = cbServer.Text;
                foreach (String[] strSL in myServList.getServers(true))
                {
                    if ((strFoundServer == null) && (strSL[1] == strRealName))
                    {
                        strFoundServer = strSL;
                    }
                }
                foreach (String[] strSL in myServList.getServers(false))
                {
                    if ((strFoundServer == null) && (strSL[1] == strRealName))
                    {
                        strFoundServer = strSL;
                    }
                }
                if (strFoundServer == null)
                {
                    MessageBox.Show("Server entry '" + cbServer.Text
                        + "' not found", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (strFoundServer[5] != "")
                {
                    strStartArgs += " +rconpassword " + strFoundServer[5];
                }
                if (strFoundServer[6] != "")
                {
                    strStartArgs += " +password " + strFoundServer[6];
                }
                strStartArgs += " +connect " + strFoundServer[4];
            }

            // The window is hidden before the start, and Application.Exit closes this program once
            // the game process is launched.
            Hide();

            ProcessStartInfo startInfo = new ProcessStartInfo(strStartPath, strStartArgs);
            startInfo.WorkingDirectory = strETPath;

            Process.Start(startInfo);
            Application.Exit();
        }


        /// <summary>
        /// The automatic clean is started here rather than in Load because the worker uses Invoke,
        /// which needs the form's window handle.
        /// </summary>
        private void CleanET_Shown(object sender, EventArgs e)
        {
            bInitdone = true;
            if (bStartClean)
            {
                bStartClean = false;
                doClean();
            }
        }

        /// <summary>
        /// Items are the ServerItem objects added by getPossibleServers. Both controls take the
        /// item's color, and the name is saved to the profile.
        /// </summary>
        private void cbServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bInitmode)
            {
                ServerItem item = (ServerItem)cbServer.SelectedItem;
                cbWithServer.BackColor = cbServer.BackColor = item.Checked ? colorChecked : colorNotChecked;
                strUserselectedServer = cbServer.Text;
                myProfile.writeProfile();
            }
        }

        /// <summary>
        /// Typed text that matches an item only sets the color. Otherwise the box jumps to the
        /// first active item, or to the first item in red. Setting Text here raises this event
        /// again, and that pass matches an item and stops.
        /// </summary>
        private void cbServer_TextChanged(object sender, EventArgs e)
        {
            if (!bInitmode)
            {
                Boolean bSelectionFound = false;
                foreach (ServerItem item in cbServer.Items)
                {
                    if ((item.Text == cbServer.Text) & !bSelectionFound)
                    {
                        cbServer.BackColor = item.Checked ? colorChecked : colorNotChecked;
                        bSelectionFound = true;
                    }
                }
                if (!bSelectionFound)
                {
                    foreach (ServerItem item in cbServer.Items)
                    {
                        if (!bSelectionFound && item.Checked)
                        {
                            bSelectionFound = true;
                            cbServer.SelectedItem = item;
                            cbServer.Text = item.Text;
                            cbServer.BackColor = colorChecked;
                        }
                    }
                }
                if (!bSelectionFound && cbServer.Items.Count > 0)
                {
                    // Take first entry
                    ServerItem item = (ServerItem)cbServer.Items[0];
                    cbServer.SelectedItem = item;
                    cbServer.Text = item.Text;
                    cbServer.BackColor = colorNotChecked;
                }
                cbWithServer.BackColor = cbServer.BackColor;
            }
        }

        /// <summary>
        /// Saves the checkbox state together with the current box text, so both reach the profile
        /// together.
        /// </summary>
        private void cbWithServer_CheckedChanged(object sender, EventArgs e)
        {
            if (!bInitmode)
            {
                bStartWith = cbWithServer.Checked;
                strUserselectedServer = cbServer.Text;
                myProfile.writeProfile();
            }
        }
    }
}
