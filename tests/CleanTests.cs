using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static Clean_ET.Tests.TestSupport;

namespace Clean_ET.Tests
{
    public class CleanTests
    {
        private static string server(string strPk3, string strURL)
        {
            return "1\tMy Server\t" + strPk3 + "\t" + strURL + "\tlocalhost:27960\t\t\n";
        }

        /// <summary>
        /// An HTTP server on a free port of this machine.
        /// </summary>
        private static HttpListener listen(out int iPort)
        {
            TcpListener tlFree = new TcpListener(IPAddress.Loopback, 0);
            tlFree.Start();
            iPort = ((IPEndPoint)tlFree.LocalEndpoint).Port;
            tlFree.Stop();
            HttpListener myListener = new HttpListener();
            myListener.Prefixes.Add("http://127.0.0.1:" + iPort + "/");
            myListener.Start();
            return myListener;
        }

        [Fact]
        public void CleanKeepsServerFilesAndSelectionAndStoresTheRest()
        {
            string strET = makeET(new[] { "pak0.pk3", "used.pk3", "kept.pk3", "other.pk3", "beta_x.pk3" }, new[] { "back.pk3" });
            string strAppdata = makeSettings("path=" + strET + "\n", server("used.pk3:1K", "http://localhost/"),
                "map=kept.pk3\nmap=back.pk3\nmap=beta_x.pk3\nfilter=beta_*.pk3\n");
            using (CleanET myMain = startMain(strAppdata))
            {
                // A base file can't be unchecked.
                ListView liETMain = ((MapsList)field(myMain, "myMapsList")).getETMain();
                liETMain.Items.Cast<ListViewItem>().Single(item => item.Text == "pak0.pk3").Checked = false;
                call(myMain, "doCleanThread");
            }
            Assert.Equal(new[] { "back.pk3", "kept.pk3", "pak0.pk3", "used.pk3" }, names(Path.Combine(strET, "etmain")));
            Assert.Equal(new[] { "beta_x.pk3", "other.pk3" }, names(Path.Combine(strET, "storage")));
        }

        [Fact]
        public void CleanDownloadsMissingServerMap()
        {
            byte[] bytesMap = new byte[40000];
            new Random(1).NextBytes(bytesMap);
            int iPort;
            HttpListener myListener = listen(out iPort);
            Task tServe = Task.Run(() =>
            {
                HttpListenerContext myContext = myListener.GetContext();
                myContext.Response.StatusCode = myContext.Request.Url.AbsolutePath == "/maps/dl.pk3" ? 200 : 404;
                myContext.Response.OutputStream.Write(bytesMap, 0, bytesMap.Length);
                myContext.Response.Close();
            });
            string strET = makeET(new[] { "pak0.pk3" }, new string[0]);
            string strAppdata = makeSettings("path=" + strET + "\n", server("dl.pk3:39K", "http://127.0.0.1:" + iPort + "/maps/"), "");
            try
            {
                using (CleanET myMain = startMain(strAppdata))
                {
                    call(myMain, "doCleanThread");
                }
            }
            finally
            {
                myListener.Close();
            }
            Assert.Equal(bytesMap, File.ReadAllBytes(Path.Combine(strET, "etmain", "dl.pk3")));
        }

        [Fact]
        public void CleanAbortStopsRunningDownload()
        {
            int iPort;
            HttpListener myListener = listen(out iPort);
            ManualResetEvent mreRelease = new ManualResetEvent(false);
            Task.Run(() =>
            {
                // The first part of the map comes at once, the rest only after the test ends.
                HttpListenerContext myContext = myListener.GetContext();
                myContext.Response.ContentLength64 = 40000;
                myContext.Response.OutputStream.Write(new byte[20000], 0, 20000);
                mreRelease.WaitOne(10000);
                myContext.Response.OutputStream.Write(new byte[20000], 0, 20000);
                myContext.Response.Close();
            });
            string strET = makeET(new[] { "pak0.pk3" }, new string[0]);
            string strAppdata = makeSettings("path=" + strET + "\n", server("dl.pk3:39K", "http://127.0.0.1:" + iPort + "/maps/"), "");
            try
            {
                using (CleanET myMain = startMain(strAppdata))
                {
                    myMain.doClean();
                    Stopwatch swWait = Stopwatch.StartNew();
                    while (!File.Exists(Path.Combine(strET, "etmain", "dl.pk3.tmp")) && swWait.Elapsed.TotalSeconds < 20)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    // The window still answers during the download, and Abort stops it.
                    myMain.doClean();
                    Thread tClean = (Thread)field(myMain, "myCleanThread");
                    while (tClean.IsAlive && swWait.Elapsed.TotalSeconds < 30)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    mreRelease.Set();
                    Thread.Sleep(500);
                    Application.DoEvents();
                }
            }
            finally
            {
                mreRelease.Set();
                myListener.Close();
            }
            Assert.Equal(new[] { "pak0.pk3" }, names(Path.Combine(strET, "etmain")));
        }

        [Fact]
        public void CleanListsMissingMapWhenDownloadsAreOff()
        {
            string strET = makeET(new[] { "pak0.pk3" }, new string[0]);
            string strAppdata = makeSettings("path=" + strET + "\ndownload=0\n", server("dl.pk3:1K", "http://localhost/maps/"), "");
            using (CleanET myMain = startMain(strAppdata))
            {
                call(myMain, "doCleanThread");
            }
            Assert.Equal(new[] { "http://localhost/maps/dl.pk3" }, File.ReadAllLines(Path.Combine(strET, "download.lst")));
            Assert.False(File.Exists(Path.Combine(strET, "etmain", "dl.pk3")));
        }
    }
}
