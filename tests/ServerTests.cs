/*
 * Drives the server list editor through its private text boxes and its saveEntry method. It checks
 * three things: a saved and checked entry is read back by a fresh ServerList, entries missing a
 * name or a pk3 size are refused without writing the server file, and a clean with the start flag
 * set launches ET against the chosen server with its passwords. Settings files are seeded with
 * makeSettings, whose server lines are tab-separated fields.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Clean_ET.Tests.TestSupport;

namespace Clean_ET.Tests
{
    public class ServerTests
    {
        /// <summary>
        /// Fills the four editor boxes, with a fixed address and URL, so only the name and the pk3
        /// list vary between calls.
        /// </summary>
        private static void edit(ServerList myServList, string strName, string strPk3)
        {
            ((TextBox)field(myServList, "tbName")).Text = strName;
            ((TextBox)field(myServList, "tbAddress")).Text = "localhost:27960";
            ((TextBox)field(myServList, "tbURL")).Text = "http://localhost/maps";
            ((TextBox)field(myServList, "tbPk3")).Text = strPk3;
        }

        [Fact]
        public void AddedAndActivatedServerIsReadBack()
        {
            using (CleanET myMain = startMain(newFolder()))
            {
                ServerList myServList = (ServerList)field(myMain, "myServList");
                edit(myServList, "My Server", "map1.pk3:2.5M  map2.pk3:512K");
                // saveEntry returns null when it accepts an entry and non-null when it refuses
                // one.
                Assert.Null(call(myServList, "saveEntry"));
                ((ListView)field(myServList, "liServers")).Items[0].Checked = true;

                // A second ServerList built on the same main window has to read the saved config,
                // which proves the entry and its checked box reached the file.
                ServerList myRead = new ServerList(myMain, (MapsList)field(myMain, "myMapsList"));
                myRead.readServerConfig();
                // The entry appears only under getServers(true), which matches its checked box.
                Assert.Empty(myRead.getServers(false));
                string[] strServer = (string[])Assert.Single(myRead.getServers(true));
                // When read back, the double space in the pk3 list becomes a single space, the URL
                // gains a trailing slash, and the last two fields are the empty rcon and join
                // passwords.
                Assert.Equal(new[] { "1", "My Server", "map1.pk3:2.5M map2.pk3:512K", "http://localhost/maps/", "localhost:27960", "", "" }, strServer);
            }
        }

        [Fact]
        public void EntryWithoutNameOrSizeIsRefused()
        {
            using (CleanET myMain = startMain(newFolder()))
            {
                ServerList myServList = (ServerList)field(myMain, "myServList");
                // Three refusals follow: a blank name, a pk3 with no size, and a size left empty
                // after the colon.
                edit(myServList, " ", "map1.pk3:1K");
                Assert.NotNull(call(myServList, "saveEntry"));
                edit(myServList, "My Server", "map1.pk3:1K map2.pk3");
                Assert.NotNull(call(myServList, "saveEntry"));
                edit(myServList, "My Server", "map1.pk3:");
                Assert.NotNull(call(myServList, "saveEntry"));
                Assert.Empty(myServList.getServers(false));
                // None of the refused saves may create the server file.
                Assert.False(File.Exists(myMain.getServerConfigName()));
            }
        }

        [Fact]
        public void CleanThenStartETConnectsToChosenServerWithPasswords()
        {
            string strET = makeET(new string[0], new string[0]);
            // ET.exe is copied from the test output folder, and the test expects it to write its
            // arguments to ET-args.txt in the game folder.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ET.exe"), Path.Combine(strET, "ET.exe"));
            // The profile picks server Second with withserver=1. Server fields are checked flag,
            // name, pk3 list, URL, address, rcon password and join password.
            string strAppdata = makeSettings("path=" + strET + "\nserver=Second\nwithserver=1\n",
                "1\tFirst\t\thttp://localhost/\tlocalhost:27960\t\t\n1\tSecond\t\thttp://localhost/\tlocalhost:27961\trcon2\tjoin2\n", "");
            string strArgsFile = Path.Combine(strET, "ET-args.txt");
            using (CleanET myMain = startMain(strAppdata))
            {
                // As "-e" does: the clean runs on its thread, then ET starts.
                typeof(CleanET).GetField("bStartET", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(myMain, true);
                myMain.doClean();
                Stopwatch swWait = Stopwatch.StartNew();
                // The clean runs on another thread, so the loop pumps messages for up to 60
                // seconds until the argument file appears.
                while (!File.Exists(strArgsFile) && swWait.Elapsed.TotalSeconds < 60)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
            }
            // The file existing does not mean its text is complete, so the test waits briefly
            // before reading it.
            Thread.Sleep(500);
            // Only Second's address and passwords may appear, not those of the first entry on port
            // 27960.
            Assert.Equal("+set com_hunkmegs 96 +rconpassword rcon2 +password join2 +connect localhost:27961", File.ReadAllText(strArgsFile).Trim());
        }
    }
}
