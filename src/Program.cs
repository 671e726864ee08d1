using System;
using System.Windows.Forms;

namespace Clean_ET
{
    static class Program
    {
        /// <summary>
        /// Shows the splash, then runs the main window, which receives the splash reference.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Splash mySplash = new Splash();
            mySplash.Show();
            Application.DoEvents();
            Application.Run(new CleanET(mySplash));
        }
    }
}
