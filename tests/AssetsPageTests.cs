/*
 * Drives an AssetsPage hosted in a PageContentPanel on a shown form, covering the browse tree and
 * its search combo, the search history, the location list, the tree's context menu and the
 * owned-assets filter. Each test gets a fresh profile and page from the constructor. The helpers
 * find controls by name anywhere under the page and describe the open content page as its type
 * name plus its controls' texts. Selecting a node, combo entry, history entry or location is
 * enough to open the matching page.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Core;
using EveMeep3.Pages;
using EveMeep3.UserControls;
using Xunit;

namespace EveMeep3.Tests
{
    [Collection("App")]
    public class AssetsPageTests
    {
        /// <summary>
        /// A new page for each test, since xUnit makes a new class instance per test.
        /// </summary>
        private readonly AssetsPage m_page;

        public AssetsPageTests()
        {
            Common.Profile = AppFixture.NewProfile();
            m_page = OpenAssetsPage();
        }

        /// <summary>
        /// Shows a new AssetsPage in a PageContentPanel, as View > Assets does in the main window.
        /// </summary>
        private static AssetsPage OpenAssetsPage()
        {
            // The form is shown so the page's controls are created and laid out before the tests
            // read them.
            Form form = new Form() { Size = new Size(900, 600) };
            PageContentPanel panel = new PageContentPanel();
            form.Controls.Add(panel);
            form.Show();
            // SwitchPage docks the page and calls its Initialize with the panel.
            return (AssetsPage)panel.SwitchPage(new AssetsPage());
        }

        private T Find<T>(string name) where T : Control
        {
            // Single makes the test fail if a name is missing or used twice.
            return (T)m_page.Controls.Find(name, true).Single();
        }

        private static string[] Names(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(w => w.Text).ToArray();
        }

        private TreeNode Node(params string[] path)
        {
            TreeNodeCollection nodes = Find<TreeView>("browseTree").Nodes;
            TreeNode node = null;
            foreach (string text in path)
            {
                // Each step must match exactly one child by text, so a missing or duplicated label
                // throws.
                node = nodes.Cast<TreeNode>().Single(w => w.Text == text);
                nodes = node.Nodes;
            }
            return node;
        }

        private string OpenPage()
        {
            Control item = Find<PageContentPanel>("contentPanel").Controls[0];
            // The control texts are reversed so that the name label, which the designer adds last,
            // comes first, as in "ItemPage: Rifter / description".
            return item.GetType().Name + ": " + string.Join(" / ", item.Controls.Cast<Control>().Select(w => w.Text).Reverse());
        }

        [Fact]
        public void BrowseTreeLeavesOutEmptyGroupsAndPutsVariantUnderParentsGroup()
        {
            // Groups with no types under them are left out of the tree.
            Assert.Equal(new[] { "Blueprints", "Manufacture & Research", "Ships" }, Names(Find<TreeView>("browseTree").Nodes));
            Assert.Equal(new[] { "Caldari", "Minmatar" }, Names(Node("Ships", "Frigates").Nodes));
            // The variant sits in its parent's group.
            Assert.Equal(new[] { "Slasher", "Rifter", "Breacher", "Republic Fleet Firetail" }, Names(Node("Ships", "Frigates", "Minmatar").Nodes));

            ComboBox search = Find<ComboBox>("searchCombo");
            Assert.Equal(17, search.Items.Count);
            Assert.Equal("Breacher", search.GetItemText(search.Items[0]));
        }

        [Fact]
        public void BrowseLeafOpensItsPageAndAnotherLeafChangesIt()
        {
            TreeView tree = Find<TreeView>("browseTree");
            tree.SelectedNode = Node("Ships", "Frigates", "Minmatar", "Rifter");
            Control first = Find<PageContentPanel>("contentPanel").Controls["item"];
            Assert.Equal("ItemPage: Rifter / The Rifter is a very powerful combat frigate.", OpenPage());

            tree.SelectedNode = Node("Ships", "Frigates", "Caldari", "Merlin");
            // Another leaf reuses the same content control, named item, and only changes what it
            // shows.
            Assert.Same(first, Find<PageContentPanel>("contentPanel").Controls["item"]);
            Assert.StartsWith("ItemPage: Merlin", OpenPage());

            tree.SelectedNode = Node("Blueprints", "Ships", "Rifter Blueprint");
            Assert.Equal("BlueprintPage: Rifter Blueprint / Produces: Rifter", OpenPage());
        }

        [Fact]
        public void SearchOpensTheTypeAndItsHistoryOpensItAgain()
        {
            ComboBox search = Find<ComboBox>("searchCombo");
            search.SelectedIndex = search.FindStringExact("Merlin");
            Assert.StartsWith("ItemPage: Merlin", OpenPage());
            search.SelectedIndex = search.FindStringExact("Rifter Blueprint");
            Assert.Equal("BlueprintPage: Rifter Blueprint / Produces: Rifter", OpenPage());

            ListBox history = Find<ListBox>("searchListbox");
            // The history holds the types in the order they were opened.
            Assert.Equal(new object[] { "Merlin", "Rifter Blueprint" }, history.Items.Cast<object>());
            // An unpublished type of the same name is not the one that the history names.
            DataTable types = CoreClass.EveDataset.Tables["invTypes"];
            // An unpublished row named Merlin exists only while the history entry is picked; the
            // page still opens the published type, and the finally leaves the table unchanged for
            // other tests.
            DataRow unpublished = types.Rows.Add((short)30000, "Merlin", (byte)0);
            try { history.SelectedIndex = 0; }
            finally { types.Rows.Remove(unpublished); }
            Assert.StartsWith("ItemPage: Merlin", OpenPage());
        }

        [Fact]
        public void LocationListsTheItemsAtAStation()
        {
            ListView locations = Find<ListView>("locationListView");
            // Items are grouped by character with one entry per station, and they are sorted here
            // so the check doesn't depend on list order.
            Assert.Equal(new[] { "Alice Pilot: Jita IV - Moon 4 - Caldari Navy Assembly Plant", "Alice Pilot: Rens VI - Moon 8 - Brutor Tribe Treasury",
                                 "Bob Miner: Amarr VIII (Oris) - Emperor Family Academy", "Bob Miner: Jita IV - Moon 4 - Caldari Navy Assembly Plant" },
                         locations.Items.Cast<ListViewItem>().Select(w => w.Group.Header + ": " + w.Text).OrderBy(w => w));

            // Items are keyed by location ID; selecting one fills the content page with that
            // station's items.
            locations.Items["60003760"].Selected = true;
            Control page = Find<PageContentPanel>("contentPanel").Controls["item"];
            ListView items = (ListView)page.Controls["itemListView"];
            Assert.Equal("Jita IV - Moon 4 - Caldari Navy Assembly Plant", page.Controls["locationLabel"].Text);
            Assert.Equal(new[] { "Republic Fleet Firetail", "Small Secure Container" }, items.Items.Cast<ListViewItem>().Select(w => w.Text));

            locations.Items["60004588"].Selected = true;
            // A second location reuses the same page and replaces its item list.
            Assert.Same(page, Find<PageContentPanel>("contentPanel").Controls["item"]);
            Assert.Equal(new[] { "Merlin" }, items.Items.Cast<ListViewItem>().Select(w => w.Text));
        }

        [Fact]
        public void RightClickOnALeafShowsInfoOrOpensItsPage()
        {
            TreeView tree = Find<TreeView>("browseTree");
            ContextMenuStrip menu = tree.ContextMenuStrip;
            TreeNode leaf = Node("Ships", "Frigates", "Caldari", "Kestrel");
            // EnsureVisible gives the node real bounds for the menu point.
            leaf.EnsureVisible();

            menu.Show(tree, new Point(leaf.Bounds.X + 2, leaf.Bounds.Y + 2));
            menu.Items["showInfoToolStripMenuItem"].PerformClick();
            // Show Info opens a separate ShowInfoForm whose ItemPage names the type; it is closed
            // so later tests don't find it.
            ShowInfoForm info = Application.OpenForms.OfType<ShowInfoForm>().Last();
            Assert.Equal("Kestrel", info.Controls[0].Controls["nameLabel"].Text);
            info.Close();

            menu.Show(tree, new Point(leaf.Bounds.X + 2, leaf.Bounds.Y + 2));
            menu.Items["typeMenu"].PerformClick();
            Assert.StartsWith("ItemPage: Kestrel", OpenPage());

            TreeNode group = Node("Ships", "Frigates");
            menu.Show(tree, new Point(group.Bounds.X + 2, group.Bounds.Y + 2));
            // Right-clicking a group doesn't show the menu.
            Assert.False(menu.Visible);
        }

        [Fact]
        public void ShowOnlyAssetsLimitsTheTreeAndANewPageKeepsIt()
        {
            CheckBox owned = Find<CheckBox>("showOwnedCheckbox");
            owned.Checked = true;
            try
            {
                // The check runs on the existing page and on a new one, so the setting must carry
                // over to pages opened later.
                foreach (AssetsPage page in new[] { m_page, OpenAssetsPage() })
                {
                    TreeView tree = (TreeView)page.Controls.Find("browseTree", true).Single();
                    Assert.Equal(new[] { "Manufacture & Research", "Ships" }, Names(tree.Nodes));
                    // The order of the material names isn't checked, so they are sorted here.
                    Assert.Equal(new[] { "Tritanium", "Mexallon" }, Names(tree.Nodes[0].Nodes[0].Nodes[0].Nodes).OrderByDescending(w => w));
                    Assert.Equal(new[] { "Merlin" }, Names(tree.Nodes[1].Nodes[0].Nodes[0].Nodes));
                    Assert.Equal(new[] { "Republic Fleet Firetail" }, Names(tree.Nodes[1].Nodes[0].Nodes[1].Nodes));
                }
            }
            finally { owned.Checked = false; }
            // With the box cleared, all three top groups come back.
            Assert.Equal(3, Find<TreeView>("browseTree").Nodes.Count);
        }
    }
}
