/*
 * Main window: menu items swap the page shown in pageContentPanel, open the new-profile wizard or
 * start the updater, and a one-minute timer refreshes Common.Profile. Alerts receives the tray
 * icon after the icon image is set, before any page is shown.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EveMeep3.Pages;
using EveMeep3.UserControls;
using EveMeep3.Wizards;

namespace EveMeep3
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();

            // A NotifyIcon shows nothing in the tray until Icon is set, even with Visible true;
            // this reuses the executable's own icon.
            notifyIcon.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            Alerts.Initialize(notifyIcon);

            pageContentPanel.SwitchPage(new AssetsPage());
        }

        private void newProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WizardForm wizard = new WizardForm();
            wizard.Switch(new NewProfilePage());
            wizard.Show(this);
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string file = UpdateServices.SaveComponentFile();
            // The path of the file written by SaveComponentFile is the updater's only argument,
            // and the updater must sit in this program's startup folder.
            Process.Start(new ProcessStartInfo(Path.Combine(Application.StartupPath, "EveMeep_Updater.exe"), file) { UseShellExecute = false });
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void assetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pageContentPanel.SwitchPage(new AssetsPage());
        }

        /// <summary>
        /// Initialize is called on the value SwitchPage returns, cast back to TimelineContainer.
        /// </summary>
        private void timelineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((TimelineContainer)pageContentPanel.SwitchPage(new TimelineContainer())).Initialize();
        }

        private void standingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pageContentPanel.SwitchPage(new StandingsPage());
        }

        /// <summary>
        /// Updates the profile once a minute, which lets Alerts report the jobs that finished.
        /// </summary>
        private void updateTimer_Tick(object sender, EventArgs e)
        {
            // Nothing happens while no profile is set; the update runs synchronously on the UI
            // thread, so the window waits for every API call.
            if (Common.Profile != null) Common.Profile.Update();
        }
    }
}
