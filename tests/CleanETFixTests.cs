using System.IO;
using System.Threading.Tasks;
using Xunit;
using static Clean_ET.Tests.TestSupport;

namespace Clean_ET.Tests
{
    public class CleanETFixTests
    {
        [Fact]
        public async Task MoveFileTakesPatchedCopyAlong()
        {
            string strET = makeET(new[] { "map.pk3", "map.1a2b.pk3" }, new string[0]);
            using (CleanET myMain = new CleanET(null))
            {
                myMain.strETPath = strET;
                // On a fault moveFile waits in an error box, so it runs apart with a time limit.
                Task<string> tMove = Task.Run(() => myMain.moveFile("etmain", "storage", "map.pk3"));
                Assert.Same(tMove, await Task.WhenAny(tMove, Task.Delay(30000)));
                Assert.Null(await tMove);
            }
            Assert.Empty(names(Path.Combine(strET, "etmain")));
            Assert.Equal(new[] { "map.1a2b.pk3", "map.pk3" }, names(Path.Combine(strET, "storage")));
        }

        [Fact]
        public void SizeTextTakesPointAsDecimalSeparator()
        {
            using (CleanET myMain = new CleanET(null))
            {
                Assert.Equal(2621440L, call(myMain, "strKorM_ToLong", "2.5M"));
            }
        }
    }
}
