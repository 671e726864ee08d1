/*
 * Shows the help text and, while the window is visible, disables the main window's panel; closing
 * hands control back to the main window unless it is terminating.
 */
using System;
using System.Windows.Forms;

namespace Clean_ET
{
    /// <summary>
    /// The help window, created anew each time the "?" button is clicked.
    /// </summary>
    public partial class Help : Form
    {
        private CleanET mother;

        public Help(CleanET mother)
        {
            InitializeComponent();
            this.mother = mother;
        }

        private void Help_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Puts the caret at the start with no text selected each time the window is shown.
                tbHelp.Select(0, 0);
                mother.mPanelEnabled(false);
            }
        }

        private void Help_FormClosed(object sender, FormClosedEventArgs e)
        {
            // During termination back2mother is not called.
            if (!mother.bTerminating)
            {
                mother.back2mother();
            }
        }
    }
}
