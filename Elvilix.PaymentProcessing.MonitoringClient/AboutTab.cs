using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// The "about" view: the program's name, the client version and the revision of the server it
    /// is connected to.
    /// </summary>
    public partial class AboutTab : UserControl
    {
        public AboutTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The tab is created before sign-in and the server revision arrives with it, so the text
        /// is rebuilt each time the main window puts the tab on screen.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            versionLabel.Text = string.Format("Version {0}\r\nServer revision {1}",
                Program.ClientVersion, Program.ServerRevision);
        }
    }
}
