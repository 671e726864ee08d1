/*
 * Checks that moving map.pk3 from etmain to storage also moves map.1a2b.pk3, leaving etmain empty.
 * Also checks that size text such as "2.5M" is read with a point as the decimal separator.
 */
using System.IO;
using System.Threading;
using Xunit;
using static Clean_ET.Tests.TestSupport;

namespace Clean_ET.Tests
{
    public class MoveAndSizeTests
    {
        [Fact]
        public void MoveFileTakesPatchedCopyAlong()
        {
            string strET = makeET(new[] { "map.pk3", "map.1a2b.pk3" }, new string[0]);
            using (CleanET myMain = new CleanET(null))
            {
                myMain.strETPath = strET;
                // On a fault moveFile waits in an error box, so it runs apart with a time limit.
                string strResult = "not returned";
                // The test reads a null return as success, and the background flag keeps a move
                // that never returns from holding the process open.
                Thread thMove = new Thread(() => strResult = myMain.moveFile("etmain", "storage", "map.pk3"));
                thMove.IsBackground = true;
                thMove.Start();
                Assert.True(thMove.Join(30000), "moveFile did not return");
                Assert.Null(strResult);
            }
            Assert.Empty(names(Path.Combine(strET, "etmain")));
            // names sorts ordinally, and '1' comes before 'p', so "map.1a2b.pk3" is listed first.
            Assert.Equal(new[] { "map.1a2b.pk3", "map.pk3" }, names(Path.Combine(strET, "storage")));
        }

        [Fact]
        public void SizeTextTakesPointAsDecimalSeparator()
        {
            using (CleanET myMain = new CleanET(null))
            {
                // With M as 1048576 bytes, 2.5 × 1048576 = 2621440. The test only passes if the
                // point is taken as the decimal separator.
                Assert.Equal(2621440L, call(myMain, "strKorM_ToLong", "2.5M"));
            }
        }
    }
}
