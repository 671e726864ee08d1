using System;
using System.IO;
using System.Reflection;
using Clean_ET;
using Xunit;

// The windows share APPDATA and the display: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Clean_ET.Tests
{
    static class TestSupport
    {
        public static string newFolder()
        {
            string strPath = Path.Combine(Path.GetTempPath(), "cleanet-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strPath);
            return strPath;
        }

        /// <summary>
        /// A game folder with etmain and storage holding the given (empty) pk3 files.
        /// </summary>
        public static string makeET(string[] strEtmain, string[] strStorage)
        {
            string strET = newFolder();
            foreach (string strDir in new[] { "etmain", "storage" })
            {
                Directory.CreateDirectory(Path.Combine(strET, strDir));
                foreach (string strName in strDir == "etmain" ? strEtmain : strStorage)
                {
                    File.WriteAllText(Path.Combine(strET, strDir, strName), strName);
                }
            }
            return strET;
        }

        /// <summary>
        /// A settings folder for APPDATA, with the given lines in the given settings files.
        /// </summary>
        public static string makeSettings(string strProfile, string strServers, string strMaps)
        {
            string strAppdata = newFolder();
            string strDir = Path.Combine(strAppdata, "Clean-ET");
            Directory.CreateDirectory(strDir);
            File.WriteAllText(Path.Combine(strDir, "ET-Clean_profile.cfg"), strProfile);
            File.WriteAllText(Path.Combine(strDir, "ET-Clean_server.cfg"), strServers);
            File.WriteAllText(Path.Combine(strDir, "ET-Clean_maps.cfg"), strMaps);
            return strAppdata;
        }

        /// <summary>
        /// Creates and shows the main window as Program does, which runs CleanET_Load.
        /// </summary>
        public static CleanET startMain(string strAppdata)
        {
            Environment.SetEnvironmentVariable("APPDATA", strAppdata);
            CleanET myMain = new CleanET(new Splash());
            myMain.Show();
            return myMain;
        }

        public static object field(object obj, string strName)
        {
            return obj.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        public static object call(object obj, string strName, params object[] args)
        {
            return obj.GetType().GetMethod(strName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, args);
        }

        public static string[] names(string strPath)
        {
            string[] strNames = Directory.GetFiles(strPath);
            for (int i = 0; i < strNames.Length; i++)
            {
                strNames[i] = Path.GetFileName(strNames[i]);
            }
            Array.Sort(strNames, StringComparer.Ordinal);
            return strNames;
        }
    }
}
