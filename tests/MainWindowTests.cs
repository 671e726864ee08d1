/*
 * Starts the main window on a fresh, empty settings folder and checks what it does when no game
 * path is saved. It also checks that the help window hides the main window while it is open, and
 * that closing help shows the main window again, not topmost.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Clean_ET.Tests.TestSupport;

namespace Clean_ET.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartWithoutETPathAsksForIt()
        {
            // An empty APPDATA folder holds no saved path, so the output list must show the
            // warning. mySplash must also be null, even though startMain passed in a Splash.
            using (CleanET myMain = startMain(newFolder()))
            {
                ListBox liOut = (ListBox)field(myMain, "liOut");
                Assert.Contains("Enemy Territory NOT found - Select the path first !", liOut.Items.Cast<object>());
                Assert.Null(myMain.mySplash);
            }
        }

        [Fact]
        public void HelpOpensAndClosingBringsMainWindowBack()
        {
            using (CleanET myMain = startMain(newFolder()))
            {
                ((Button)field(myMain, "btHelp")).PerformClick();
                // Single fails if help did not open or opened more than once.
                Help myHelp = Application.OpenForms.OfType<Help>().Single();
                Assert.False(myMain.Visible);
                Assert.Contains("-s name", ((TextBox)field(myHelp, "tbHelp")).Text);
                myHelp.Close();
                Assert.True(myMain.Visible);
                Assert.False(myMain.TopMost);
            }
        }
    }
}
