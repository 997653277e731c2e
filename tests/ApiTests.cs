/*
 * Checks that a profile update reads each character's assets, jobs and standings, and that the
 * lookup helpers fall back to the raw ID. It also checks that an error answer reaches the
 * notification log. Finally, it checks that the new-profile wizard page refuses bad fields before
 * it makes a profile and closes its window.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Core;
using EveAPI;
using EveAPI.API;
using EveMeep3.Wizards;
using Xunit;

namespace EveMeep3.Tests
{
    [Collection("App")]
    public class ApiTests
    {
        [Fact]
        public void UpdateReadsEachCharactersAssetsJobsAndStandings()
        {
            Profile profile = AppFixture.NewProfile();

            Assert.Equal(new[] { "Alice Pilot", "Bob Miner" }, profile.EntityList.Select(w => w.Name));
            BaseEntity alice = profile.GetEntity(AppFixture.Alice);
            Assert.Equal(2, alice.API.Assets.FindByitemID(3).locationID);
            // A station ID resolves to its name, a container's item ID to its type name, and an
            // unknown ID to its number as text.
            Assert.Equal("Jita IV - Moon 4 - Caldari Navy Assembly Plant", Assets.FindItemLocation(alice, 60003760));
            Assert.Equal("Small Secure Container", Assets.FindItemLocation(alice, 2));
            Assert.Equal("12345", Assets.FindItemLocation(alice, 12345));

            Assert.Equal(new[] { 587, 603, 602 }, alice.API.Industry.Select(w => w.installedItemTypeID));
            // Job times are kept in UTC here; Timeline converts them to local time.
            Assert.Equal(System.DateTimeKind.Utc, alice.API.Industry[0].endProductionTime.Kind);
            Assert.Equal(new[] { "Some Pilot", "Caldari Navy" }, alice.API.Standings.Select(w => w.name));
            Assert.Equal(5.5, alice.API.Standings[1].standing);
            Assert.Equal("Alice Pilot", Blueprints.FindNameOfInstaller(profile, AppFixture.Alice));
            Assert.Equal("42", Blueprints.FindNameOfInstaller(profile, 42));
        }

        [Fact]
        public void ErrorAnswerGoesToNotificationLog()
        {
            List<NotificationLog.NotificationEventArgs> log = new List<NotificationLog.NotificationEventArgs>();
            System.EventHandler<NotificationLog.NotificationEventArgs> listen = (s, e) => log.Add(e);
            NotificationLog.Notification += listen;
            // This user ID gets an error answer, which Update turns into one Error-level
            // notification instead of an exception.
            try { new Profile(4242, "key").Update(); }
            finally { NotificationLog.Notification -= listen; }

            Assert.Equal(NotificationLog.NotificationLevel.Error, log.Single().Level);
            Assert.Equal("Authentication failure.", log.Single().Message);
        }

        [Fact]
        public void NewProfilePageChecksItsFieldsThenMakesTheProfile()
        {
            WizardForm wizard = new WizardForm();
            NewProfilePage page = new NewProfilePage();
            wizard.Switch(page);
            wizard.Show();
            // The wizard window is 8 pixels wider than its page.
            Assert.Equal(page.Width + 8, wizard.Width);
            Common.Profile = null;

            // An empty ID, a non-numeric ID and an empty key must each leave a message and no
            // profile.
            foreach (string[] fields in new[] { new[] { "", "key" }, new[] { "abc", "key" }, new[] { "1001", "" } })
            {
                page.Controls["userIDTextBox"].Text = fields[0];
                page.Controls["apiKeyTextBox"].Text = fields[1];
                ((Button)page.Controls["finishButton"]).PerformClick();
                Assert.NotEqual("", page.Controls["messageLabel"].Text);
                Assert.Null(Common.Profile);
            }

            page.Controls["userIDTextBox"].Text = "1001";
            page.Controls["apiKeyTextBox"].Text = "key";
            ((Button)page.Controls["finishButton"]).PerformClick();
            Assert.Equal(2, Common.Profile.EntityList.Count);
            // Finishing must close the wizard window for good.
            Assert.True(wizard.IsDisposed);
        }
    }
}
