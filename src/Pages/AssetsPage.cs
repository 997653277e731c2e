using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Core.Database;
using EveAPI;
using EveAPI.API;
using EveMeep3.UserControls;
using Core;
using invTypesRow = Core.Database.EveDatabaseDataSet.invTypesRow;
using invMarketGroupsRow = Core.Database.EveDatabaseDataSet.invMarketGroupsRow;
using invMetaTypesRow = Core.Database.EveDatabaseDataSet.invMetaTypesRow;
using invBlueprintTypesRow = Core.Database.EveDatabaseDataSet.invBlueprintTypesRow;

namespace EveMeep3.Pages
{
    /// <summary>
    /// Main Assets Page for showing EVE Assets.
    /// Interfaces directly with the global EveAPI.
    /// </summary>
    [Serializable]
    public partial class AssetsPage : UserControl, IPageInterface
    {
        private PageContentPanel m_parent;
        private static Dictionary<string, short> comboListItems;
        private static TreeNode[] cachedNodes;
        static bool owned = false;

        /// <summary>
        /// Creates a new Asset Page.
        /// </summary>
        public AssetsPage()
        {
            InitializeComponent();

            // Built once per process and shared by every AssetsPage. ToDictionary throws if two
            // published types share a name.
            if (comboListItems == null || comboListItems.Count == 0)
                comboListItems = (from w in CoreClass.EveDataset.invTypes
                                  where w.published == 1
                                  orderby w.typeName
                                  select w).ToDictionary(w => w.typeName, w => w.typeID);

            if (comboListItems.Count > 0)
            {
                searchCombo.BeginUpdate();
                // The combo binds to the shared dictionary; Key is the displayed name and Value
                // the short typeID.
                searchCombo.DataSource = new BindingSource(comboListItems, null);
                searchCombo.DisplayMember = "Key";
                searchCombo.ValueMember = "Value";
                // The handler is attached after DataSource is set, so the initial binding opens no
                // item page.
                searchCombo.SelectedValueChanged += new EventHandler(searchCombo_SelectedValueChanged);
                searchCombo.EndUpdate();
            }

            // Setting the checkbox before the tree exists cannot reload it: the CheckedChanged
            // handler only reloads when the value differs from the static flag, and here it never
            // does.
            this.showOwnedCheckbox.Checked = owned;

            // Building the tree from the dataset is costly, so later pages clone the static cache.
            // The cache holds the full tree only, so a page opened while the static owned flag is
            // true builds the owned tree instead.
            if (!owned && cachedNodes != null && cachedNodes.Count() > 0)
            {
                browseTree.BeginUpdate();
                browseTree.Nodes.Clear();

                for (int i = 0; i < cachedNodes.Length; i++)
                    browseTree.Nodes.Add((TreeNode)cachedNodes[i].Clone());

                browseTree.EndUpdate();
            }
            else LoadMarketGroups();

            LoadLocationList();
        }

        #region IPageInterface Members

        /// <summary>
        /// Initializes the AssetsPage.
        /// </summary>
        /// <param name="parent">Content Panel that owns the AssetsPage.</param>
        public void Initialize(PageContentPanel parent)
        {
            m_parent = parent;
        }

        #endregion

        #region LoadData

        /// <summary>
        /// Loads EVE Market Groups and Item Types into the TreeView.
        /// </summary>
        private void LoadMarketGroups()
        {
            var topGroups = (from m in CoreClass.EveDataset.invMarketGroups.Where(m => m.IsparentGroupIDNull())
                             orderby m.marketGroupName
                             select m);
            var marketGroups = (from m in CoreClass.EveDataset.invMarketGroups.Where(m => !m.IsparentGroupIDNull())
                                orderby m.marketGroupName
                                group m by m.parentGroupID into g
                                select g).ToDictionary(w => w.Key, w => w.ToList());

            var itemGroups = GetGroupedItemList(owned);

            browseTree.BeginUpdate();

            browseTree.Nodes.Clear();

            TreeNode tNode;
            foreach (invMarketGroupsRow topGroup in topGroups)
            {
                tNode = browseTree.Nodes.Add(topGroup.marketGroupID.ToString(), topGroup.marketGroupName);
                // LoadChildrenGroup may already have removed the node; the removal here only
                // matters in owned mode.
                if (!LoadChildrenGroup(topGroup.marketGroupID, tNode, marketGroups, itemGroups) && owned)
                    tNode.Remove();
            }

            // Only the full tree is cached, because an owned-only tree depends on the current
            // profile's assets.
            if (!owned)
            {
                // The cache shares these node objects with this tree; other instances add clones,
                // so their trees never share nodes with it.
                cachedNodes = new TreeNode[browseTree.Nodes.Count];
                browseTree.Nodes.CopyTo(cachedNodes, 0);
            }

            browseTree.EndUpdate();
        }

        /// <summary>
        /// Loads invMarketGroup's children into the TreeView.
        /// </summary>
        /// <param name="marketGroupID">marketGroupID of children to load.</param>
        /// <param name="parent">Parent TreeNode</param>
        /// <param name="groups">List of all child groups.</param>
        /// <param name="items">List of all items by groups.</param>
        private bool LoadChildrenGroup(short marketGroupID, TreeNode parent,
            Dictionary<short, List<invMarketGroupsRow>> groups, Dictionary<short, List<short>> items)
        {
            bool ret = false;
            if (groups.ContainsKey(marketGroupID))
            {
                TreeNode tNode;
                foreach (invMarketGroupsRow childGroup in groups[marketGroupID])
                {
                    tNode = parent.Nodes.Add(childGroup.marketGroupID.ToString(), childGroup.marketGroupName);
                    // Every child is still loaded even after one has items; ret only records
                    // whether at least one child kept content.
                    if (LoadChildrenGroup(childGroup.marketGroupID, tNode, groups, items) && !ret)
                        ret = true;
                }
            }
            else if (items.ContainsKey(marketGroupID))
                ret = LoadItemsIntoGroup(parent, items[marketGroupID]);
            else if (owned)
                parent.Remove();

            // A group that ends with no items below it, directly or through any child group,
            // removes itself from its parent, so empty branches never appear. Returning false lets
            // every ancestor apply the same rule.
            if (!ret)
                parent.Remove();

            return ret;
        }

        /// <summary>
        /// Gets a list of item groups.
        /// </summary>
        /// <param name="showOnlyOwned">Show only owned groups?</param>
        /// <returns>List of item groups.</returns>
        private static Dictionary<short, List<short>> GetGroupedItemList(bool showOnlyOwned)
        {
            Dictionary<short, short> items = new Dictionary<short, short>();
            List<short> noGroup = new List<short>();

            if (!showOnlyOwned)
                foreach (invTypesRow irow in CoreClass.EveDataset.invTypes)
                {
                    if (!irow.IsmarketGroupIDNull())
                        items[irow.typeID] = irow.marketGroupID;
                    else
                        noGroup.Add(irow.typeID);
                }
            else if (Common.Profile != null)
            {
                List<int> ownedTypeIDs = new List<int>();
                foreach (BaseEntity be in Common.Profile.EntityList)
                    ownedTypeIDs.AddRange(be.API.Assets.Select(w => w.typeID));

                ownedTypeIDs = ownedTypeIDs.Distinct().ToList();

                for (int i = 0; i < ownedTypeIDs.Count; i++)
                {
                    // Owned type IDs are ints but the table key is short, so each ID is narrowed;
                    // a row that cannot be found is skipped rather than failing the whole list.
                    invTypesRow irow = CoreClass.EveDataset.invTypes.FindBytypeID((short)ownedTypeIDs[i]);
                    if (irow == null) continue;
                    if (!irow.IsmarketGroupIDNull())
                        items[irow.typeID] = irow.marketGroupID;
                    else
                        noGroup.Add(irow.typeID);
                }
            }
            else
                return GetGroupedItemList(false);

            // Items without a market group take the group of their parent type when their meta
            // group is above 2, so variants sit next to the item they derive from, whether or not
            // the parent is owned. A parent that is itself ungrouped or absent leaves the variant
            // out of the tree.
            for (int i = 0; i < noGroup.Count; i++)
            {
                invMetaTypesRow metaRow = CoreClass.EveDataset.invMetaTypes.FindBytypeID(noGroup[i]);
                if (metaRow == null) continue;
                if (metaRow.metaGroupID > 2)
                {
                    invTypesRow parentRow = CoreClass.EveDataset.invTypes.FindBytypeID(metaRow.parentTypeID);
                    if (parentRow != null && !parentRow.IsmarketGroupIDNull())
                        items[noGroup[i]] = parentRow.marketGroupID;
                }
            }

            // Inverts typeID -> marketGroupID into marketGroupID -> list of typeIDs. Example: {34:
            // 18, 35: 18, 36: 19} becomes {18: [34, 35], 19: [36]}.
            return (from i in items
                    group i.Key by i.Value into w
                    select w).ToDictionary(w => w.Key, w => w.ToList());
        }

        /// <summary>
        /// Loads over a list of item types into a TreeNode.
        /// </summary>
        /// <param name="parent">parent TreeNode.</param>
        /// <param name="items">list of item types.</param>
        /// <returns>true if successfully added.</returns>
        private bool LoadItemsIntoGroup(TreeNode parent, List<short> items)
        {
            bool ret = false;
            for (int i = 0; i < items.Count; i++)
            {
                invTypesRow irow = CoreClass.EveDataset.invTypes.FindBytypeID(items[i]);
                if (irow == null) continue;
                parent.Nodes.Add(irow.typeID.ToString(), irow.typeName);
                if (!ret) ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Loads a ListView with all of the character's locations.
        /// </summary>
        private void LoadLocationList()
        {
            if (Common.Profile == null) return;

            // Pairs of location and entity, so a location that several entities use is listed
            // under each of them.
            List<KeyValuePair<int, int>> locs = new List<KeyValuePair<int, int>>();

            foreach (BaseEntity be in Common.Profile.EntityList)
            {
                ListViewGroup lvGroup = new ListViewGroup(be.ID.ToString(), be.Name);
                locationListView.Groups.Add(lvGroup);
                // A location is a container when it is itself one of this entity's asset items;
                // those are excluded, so only outermost places are listed.
                var entityLocations = (from a in be.API.Assets
                                       where be.API.Assets.FindByitemID(a.locationID) == null
                                       select new { Location = a.locationID, Entity = be.ID }).Distinct();
                foreach (var location in entityLocations)
                    locs.Add(new KeyValuePair<int, int>(location.Location, location.Entity));
            }

            foreach (KeyValuePair<int, int> item in locs)
            {
                string name = Assets.FindItemLocation(Common.Profile.GetEntity(item.Value), item.Key);
                // Items are grouped under the ListViewGroup keyed by the owning entity's ID
                // string, created in the loop above.
                ListViewItem lvItem = new ListViewItem(name, locationListView.Groups[item.Value.ToString()]);
                lvItem.Name = item.Key.ToString();
                // Tag holds the entity ID as a boxed int; the selection handler checks for exactly
                // that type.
                lvItem.Tag = item.Value;

                locationListView.Items.Add(lvItem);
            }
        }

        #endregion

        #region IPageInterface Members

        public void Close()
        {
        }

        #endregion

        #region Events

        /// <summary>
        /// Triggered when user selects an item.
        /// Displays the ItemPage for the selected item.
        /// </summary>
        /// <param name="sender">TreeView</param>
        /// <param name="e"></param>
        private void browseTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only leaves are item types; group nodes have children and are ignored.
            if (e.Node.Nodes.Count > 0) return;

            short id = -1;
            if (short.TryParse(e.Node.Name, out id))
                DisplayItemPage(id);
        }

        private void locationListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (!e.IsSelected) return;

            int id = -1;
            int entityID = 0;
            if (int.TryParse(e.Item.Name, out id) && e.Item.Tag != null && e.Item.Tag.GetType() == typeof(int))
            {
                entityID = (int)e.Item.Tag;

                // The content panel keeps at most one page named "item"; it is reused when its
                // type fits, otherwise replaced.
                if (contentPanel.Controls.ContainsKey("item"))
                    if (contentPanel.Controls["item"].GetType() == typeof(ContainerPage))//if already at the right page, just change the location
                        ((ContainerPage)contentPanel.Controls["item"]).ChangeItem(Common.Profile.GetEntity(entityID), id);
                    else//close and re-open page
                    {
                        ((IPageInterface)contentPanel.Controls["item"]).Close();
                        contentPanel.SwitchPage(new ContainerPage(Common.Profile.GetEntity(entityID), id) { Name = "item" });
                    }
                else
                    contentPanel.SwitchPage(new ContainerPage(Common.Profile.GetEntity(entityID), id) { Name = "item" });
            }
        }

        /// <summary>
        /// Launches specified ItemPage.
        /// </summary>
        /// <param name="id">typeID of item.</param>
        public void DisplayItemPage(short id)
        {
            // Zero and negative IDs cannot be valid type IDs here, so nothing opens.
            if (id <= 0) return;

            // A type that has a blueprint row gets the BlueprintPage; any other type gets the
            // ItemPage.
            invBlueprintTypesRow blueprintRow = CoreClass.EveDataset.invBlueprintTypes.FindByblueprintTypeID(id);

            if (contentPanel.Controls.ContainsKey("item") && contentPanel.Controls["item"] is IPageInterface) // If exists based on name
            {
                if (blueprintRow == null)
                {
                    if (contentPanel.Controls["item"].GetType() == typeof(ItemPage))
                    {
                        ItemPage oldItem = ((ItemPage)contentPanel.Controls["item"]);
                        oldItem.ChangeTypeID(id);
                    }
                    else
                    {
                        ItemPage item = (ItemPage)contentPanel.SwitchPage(typeof(ItemPage));
                        item.ChangeTypeID(id);
                    }
                }
                else
                {
                    if (contentPanel.Controls["item"].GetType() == typeof(BlueprintPage))
                    {
                        BlueprintPage oldItem = ((BlueprintPage)contentPanel.Controls["item"]);
                        oldItem.ChangeTypeID(id);
                    }
                    else
                    {
                        BlueprintPage item = (BlueprintPage)contentPanel.SwitchPage(typeof(BlueprintPage));
                        item.ChangeTypeID(id);
                    }
                }
            }
            else
            {
                if (blueprintRow == null)
                {
                    ItemPage item = new ItemPage(id);
                    item.Name = "item";
                    contentPanel.SwitchPage(item);
                }
                else
                {
                    BlueprintPage blueprintPage = new BlueprintPage(id);
                    blueprintPage.Name = "item";
                    contentPanel.SwitchPage(blueprintPage);
                }
            }
        }

        private void searchCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            if (searchCombo.SelectedValue != null &&
                searchCombo.SelectedValue.GetType() == typeof(short))
            {
                this.DisplayItemPage((short)searchCombo.SelectedValue);
                // Every selection is added to the history list, including repeats.
                searchListbox.Items.Add(searchCombo.Text);

                // The type's leaf is found at any depth, not a group of the same ID, and its groups
                // are expanded to show it.
                TreeNode leaf = browseTree.Nodes.Find(searchCombo.SelectedValue.ToString(), true).FirstOrDefault(w => w.Nodes.Count == 0);
                if (leaf != null) leaf.EnsureVisible();
            }
        }

        private void showOwnedCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (owned != this.showOwnedCheckbox.Checked)
            {
                owned = this.showOwnedCheckbox.Checked;
                LoadMarketGroups();
            }
        }

        private void typeMenu_Click(object sender, EventArgs e)
        {
            var tsi = (ToolStripDropDownItem)sender;
            // The node is found from where the menu opened, not from the tree's selection, so a
            // right-click picks the node under the menu.
            var pos = browseTree.PointToClient(tsi.Owner.Location);
            var treeNode = browseTree.GetNodeAt(pos);

            if (treeNode != null && treeNode.Nodes.Count == 0)
            {
                short id = -1;

                if (short.TryParse(treeNode.Name, out id))
                    DisplayItemPage(id);
            }
        }

        private void showInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var tsi = (ToolStripDropDownItem)sender;
            var pos = browseTree.PointToClient(tsi.Owner.Location);
            var treeNode = browseTree.GetNodeAt(pos);

            if (treeNode != null && treeNode.Nodes.Count == 0)
            {
                short id = -1;
                if (short.TryParse(treeNode.Name, out id))
                {
                    ShowInfoForm siForm = new ShowInfoForm(id);
                    siForm.Show();
                }

            }
        }

        private void marketContextMenu_Opening(object sender, CancelEventArgs e)
        {
            var tsi = (ToolStrip)sender;
            var pos = browseTree.PointToClient(tsi.Location);
            var treeNode = browseTree.GetNodeAt(pos);

            // The menu is only shown over leaf item nodes.
            if (treeNode == null || treeNode.Nodes.Count > 0)
                e.Cancel = true;
        }

        private void searchListbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (searchListbox.SelectedItem == null) return;

            string item = searchListbox.SelectedItem.ToString();
            // The history holds names of published types, which are unique; an unpublished type of
            // the same name is passed over, and a name not found opens nothing.
            var row = CoreClass.EveDataset.invTypes.SingleOrDefault(w => w.published == 1 && w.typeName == item);

            if (row != null)
                DisplayItemPage(row.typeID);
        }

        #endregion
    }
}
