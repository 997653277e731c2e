/*
 * Gathers the standings of every entity in the current profile into one list when the page is
 * constructed. It then fills a two-column list view from that list, sorted by a shared comparer. A
 * column click changes the comparer's column or direction and refills the view from the same list,
 * so later profile changes are not picked up. With no profile the list stays empty.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EveAPI;
using EveMeep3.UserControls;

namespace EveMeep3.Pages
{
    /// <summary>
    /// Lists the standings of the profile's entities; a column click sorts by that column.
    /// </summary>
    public class StandingsPage : UserControl, IPageInterface
    {
        private PageContentPanel m_parent;
        /// <summary>
        /// Filled once in the constructor; LoadList sorts it in place on each refill.
        /// </summary>
        private List<standingItem> m_standings = new List<standingItem>();
        private StandingComparer m_comparer = new StandingComparer();
        private ListView standingsListView = new ListView() { Name = "standingsListView", Dock = DockStyle.Fill, View = View.Details };

        public StandingsPage()
        {
            standingsListView.Columns.Add("Name", 250);
            standingsListView.Columns.Add("Standing", 80);
            standingsListView.ColumnClick += new ColumnClickEventHandler(standingsListView_ColumnClick);
            this.Controls.Add(standingsListView);

            if (Common.Profile != null)
                foreach (BaseEntity be in Common.Profile.EntityList)
                    m_standings.AddRange(be.API.Standings);
            LoadList();
        }

        private void LoadList()
        {
            m_standings.Sort(m_comparer);

            // BeginUpdate holds back redraws until all rows are added.
            standingsListView.BeginUpdate();
            standingsListView.Items.Clear();
            foreach (standingItem item in m_standings)
                standingsListView.Items.Add(new ListViewItem(new string[] { item.name, item.standing.ToString("0.00") }));
            standingsListView.EndUpdate();
        }

        private void standingsListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A second click on the sorted column reverses it; another column sorts ascending.
            if (e.Column == m_comparer.SortColumn && m_comparer.Order == SortOrder.Ascending)
                m_comparer.Order = SortOrder.Descending;
            else
            {
                // A different column, or a click on a column already sorted descending, starts
                // ascending.
                m_comparer.SortColumn = e.Column;
                m_comparer.Order = SortOrder.Ascending;
            }
            LoadList();
        }

        #region IPageInterface Members

        public void Initialize(PageContentPanel parent)
        {
            m_parent = parent;
        }

        public void Close()
        {
        }

        #endregion
    }
}
