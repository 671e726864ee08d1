/*
 * Writes profile 3 with set values, then overwrites them in memory and reads the file back to
 * check that every value survives the round trip and that the file name carries the number. Also
 * checks that a saved path with no etmain folder is not taken when the window starts.
 */
using System.IO;
using Xunit;
using static Clean_ET.Tests.TestSupport;

namespace Clean_ET.Tests
{
    public class ProfileTests
    {
        [Fact]
        public void ProfileThreeIsWrittenAndReadBack()
        {
            string strET = makeET(new string[0], new string[0]);
            using (CleanET myMain = startMain(newFolder()))
            {
                Profile myProfile = (Profile)field(myMain, "myProfile");
                // The profile number must be set before writeProfile, because the config name
                // checked below is built from it.
                myMain.iProfileNumber = 3;
                myMain.strETPath = strET;
                myMain.strUserselectedServer = "Server 3";
                myMain.bStartWith = false;
                myMain.bDownloadPK3 = false;
                myProfile.writeProfile();
                Assert.EndsWith("ET-Clean_profile#3.cfg", myMain.getProfileConfigName());

                // Each value is set opposite to what was written, so readProfile has to restore
                // every one of them for the asserts to pass.
                myMain.strETPath = null;
                myMain.strUserselectedServer = null;
                myMain.bStartWith = true;
                myMain.bDownloadPK3 = true;
                myProfile.readProfile();
                Assert.Equal(strET, myMain.strETPath);
                Assert.Equal("Server 3", myMain.strUserselectedServer);
                Assert.False(myMain.bStartWith);
                Assert.False(myMain.bDownloadPK3);
            }
        }

        [Fact]
        public void SavedETPathWithoutEtmainIsNotTaken()
        {
            // newFolder creates an empty folder, so this path has no etmain subfolder.
            string strNoET = newFolder();
            using (CleanET myMain = startMain(makeSettings("path=" + strNoET + "\n", "", "")))
            {
                Assert.Null(myMain.strETPath);
            }
        }
    }
}
