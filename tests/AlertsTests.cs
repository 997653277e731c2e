/*
 * Checks the industry-job alert. An update of the current profile sends one notification listing
 * the jobs that ended within the minute. It sends none when the alert setting is off, and none
 * from a profile that has been replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Core;
using EveAPI;
using Xunit;

namespace EveMeep3.Tests
{
    [Collection("App")]
    public class AlertsTests
    {
        /// <summary>
        /// Each test starts with alerts tied to a fresh tray icon and the job data written again.
        /// </summary>
        public AlertsTests()
        {
            Alerts.Initialize(new NotifyIcon());
            AppFixture.WriteJobs();
        }

        private static List<string> IndustryAlerts(Action update)
        {
            List<string> alerts = new List<string>();
            // Only notifications from the industry sender are kept; the handler is removed in
            // finally, so a failing update leaves no listener on the static event.
            EventHandler<NotificationLog.NotificationEventArgs> listen = (s, e) => { if (e.SenderName == "Industry Jobs Complete") alerts.Add(e.Message); };
            NotificationLog.Notification += listen;
            try { update(); }
            finally { NotificationLog.Notification -= listen; }
            return alerts;
        }

        [Fact]
        public void UpdateListsOnlyTheJobsThatEndedWithinTheMinute()
        {
            Common.Profile = new Profile(AppFixture.UserID, "key");

            string alert = IndustryAlerts(Common.Profile.Update).Single();
            Assert.Equal(new[] { "The following jobs have finished:", "Production - Rifter : Alice Pilot", "Copy - Condor : Alice Pilot" },
                         alert.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));

            Properties.Settings.Default.Alert_Industry = false;
            // The setting is restored in finally so later tests still get alerts.
            try { Assert.Empty(IndustryAlerts(Common.Profile.Update)); }
            finally { Properties.Settings.Default.Alert_Industry = true; }
        }

        [Fact]
        public void ReplacedProfileRaisesNoAlerts()
        {
            Profile old = new Profile(AppFixture.UserID, "key");
            Common.Profile = old;
            Common.Profile = new Profile(AppFixture.UserID, "key");

            Assert.Empty(IndustryAlerts(old.Update));
            Assert.Single(IndustryAlerts(Common.Profile.Update));
        }
    }
}
