/*
 * Builds a profile from the fixture data, opens a StandingsPage, and simulates header clicks by
 * invoking ListView's protected OnColumnClick through reflection. After each click it reads the
 * item texts in display order. The list merges both characters' standings, and each column toggles
 * between ascending and descending.
 */
using System.Linq;
using System.Windows.Forms;
using EveMeep3.Pages;
using Xunit;

namespace EveMeep3.Tests
{
    [Collection("App")]
    public class StandingsPageTests
    {
        [Fact]
        public void ColumnClicksSortByNameOrStandingAndASecondClickReverses()
        {
            Common.Profile = AppFixture.NewProfile();
            StandingsPage page = new StandingsPage();
            ListView list = (ListView)page.Controls["standingsListView"];
            System.Func<int, string> click = column =>
            {
                typeof(ListView).GetMethod("OnColumnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                .Invoke(list, new object[] { new ColumnClickEventArgs(column) });
                return string.Join(", ", list.Items.Cast<ListViewItem>().Select(w => w.Text));
            };

            // The first click on column 1 sorts by standing ascending: -2, 3, 5.5.
            Assert.Equal("Some Pilot, Brutor Tribe, Caldari Navy", click(1));
            Assert.Equal("Caldari Navy, Brutor Tribe, Some Pilot", click(1));
            // Switching to column 0 starts again at ascending, by name.
            Assert.Equal("Brutor Tribe, Caldari Navy, Some Pilot", click(0));
            Assert.Equal("Some Pilot, Caldari Navy, Brutor Tribe", click(0));
        }
    }
}
