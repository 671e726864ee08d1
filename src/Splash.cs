using System;
using System.Windows.Forms;

namespace Clean_ET
{
    /// <summary>
    /// Start window with the program's title and version; it closes itself after about two
    /// seconds.
    /// </summary>
    public partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();
        }

        private void tmClose_Tick(object sender, EventArgs e)
        {
            tmClose.Stop();
            Close();
        }
    }
}
