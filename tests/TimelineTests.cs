/*
 * Hosts a TimelineContainer in a shown 800×400 form and checks the timeline against the
 * container's buttons and date picker. The first test steps through zoom and date buttons and
 * header clicks. The second loads jobs from a fresh profile and checks row order, end times and
 * filtering. Each button click also checks that the picker and the timeline's start date stay
 * equal.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EveMeep3.UserControls;
using Xunit;

namespace EveMeep3.Tests
{
    [Collection("App")]
    public class TimelineTests
    {
        private readonly TimelineContainer m_container = new TimelineContainer() { Dock = DockStyle.Fill };
        private readonly Timeline m_timeline;

        public TimelineTests()
        {
            Form form = new Form() { Width = 800, Height = 400 };
            form.Controls.Add(m_container);
            // Showing the form gives the timeline a real DisplayRectangle width, which the header
            // click position is computed from.
            form.Show();
            m_timeline = m_container.TimelineControl;
        }

        private void Click(string button)
        {
            ((Button)m_container.Controls.Find(button, true).Single()).PerformClick();
            Assert.Equal(m_timeline.StartDate, m_container.DateTimeControl.Value);
        }

        private void ClickHeader(int x)
        {
            // OnMouseClick is protected, so reflection calls it; y = 5 aims at the header row.
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                           .Invoke(m_timeline, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0) });
        }

        [Fact]
        public void ButtonsAndHeaderClicksMoveAndZoomTheView()
        {
            DateTime start = new DateTime(2026, 12, 1, 6, 0, 0);
            m_container.DateTimeControl.Value = start;
            Assert.Equal(start, m_timeline.StartDate);

            Click("zoomOutButton");
            // The expectations put Month two zoom steps out from the starting level and Week one
            // step in from Month.
            Click("zoomOutButton");
            Assert.Equal(Timeline.TimePeriod.Month, m_timeline.TimeLength);
            Assert.Equal("Month", m_container.Controls.Find("zoomLevelLabel", true).Single().Text);
            Click("zoomInButton");
            Assert.Equal(Timeline.TimePeriod.Week, m_timeline.TimeLength);

            // At Week zoom, next and previous each move the start by seven days.
            Click("dateNextButton");
            Assert.Equal(start.AddDays(7), m_timeline.StartDate);
            Click("datePrevButton");
            Click("datePrevButton");
            Assert.Equal(start.AddDays(-7), m_timeline.StartDate);

            // The week's third day, between the row labels and the right edge.
            ClickHeader(150 + (m_timeline.DisplayRectangle.Width - 150) * 5 / 14);
            // The header runs from x = 150 to the right edge; 5/14 of that width is 2.5 of 7 days,
            // the middle of day three. From start-7 days, that lands on start-5, and the view
            // zooms in to Day there.
            Assert.Equal(start.AddDays(-5), m_timeline.StartDate);
            Assert.Equal(Timeline.TimePeriod.Day, m_timeline.TimeLength);
            Assert.Equal(m_timeline.StartDate, m_container.DateTimeControl.Value);

            // x = 10 lies in the row-label area, so the zoom level is unchanged.
            ClickHeader(10);
            Assert.Equal(Timeline.TimePeriod.Day, m_timeline.TimeLength);
        }

        [Fact]
        public void InitializeLoadsARowForEachJob()
        {
            Common.Profile = AppFixture.NewProfile();
            m_container.Initialize();

            // Rows follow the order the jobs were written, Alice's then Bob's, so Condor comes
            // last although Alice installed it.
            Assert.Equal(new[] { "Rifter", "Merlin", "Kestrel", "Condor" }, m_timeline.VisibleRows.Select(w => w.Label));
            // The row's End is the job's UTC end converted to local time.
            Assert.Equal(Common.Profile.EntityList[0].API.Industry[1].endProductionTime.ToLocalTime(), m_timeline.VisibleRows[1].End);

            m_timeline.Filter = "er";
            // Kestrel and Condor are dropped, which is consistent with a substring match on the
            // label.
            Assert.Equal(new[] { "Rifter", "Merlin" }, m_timeline.VisibleRows.Select(w => w.Label));
        }
    }
}
