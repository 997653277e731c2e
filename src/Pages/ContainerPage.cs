/*
 * A page with a heading and a one-column list. ChangeItem names the location through
 * Assets.FindItemLocation, then lists every asset of the entity whose locationID equals it, shown
 * by type name from invTypes or by the bare type ID. The constructor builds the controls and fills
 * them once, and ChangeItem can be called again to refill them.
 */
using System.Drawing;
using System.Windows.Forms;
using Core;
using EveAPI;
using EveAPI.API;
using EveMeep3.UserControls;
using invTypesRow = Core.Database.EveDatabaseDataSet.invTypesRow;

namespace EveMeep3.Pages
{
    /// <summary>
    /// Lists an entity's items at a location, by type name.
    /// </summary>
    public class ContainerPage : UserControl, IPageInterface
    {
        private PageContentPanel m_parent;
        private Label locationLabel = new Label() { Name = "locationLabel", Dock = DockStyle.Top, Height = 28, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold) };
        private ListView itemListView = new ListView() { Name = "itemListView", Dock = DockStyle.Fill, View = View.Details, Sorting = SortOrder.Ascending };

        public ContainerPage(BaseEntity entity, int locationID)
        {
            itemListView.Columns.Add("Item", 277);
            this.Controls.Add(itemListView);
            // The label is added last so it docks first and takes the top edge, leaving the
            // remaining area to the list's Fill.
            this.Controls.Add(locationLabel);
            ChangeItem(entity, locationID);
        }

        public void ChangeItem(BaseEntity entity, int locationID)
        {
            locationLabel.Text = Assets.FindItemLocation(entity, locationID);

            itemListView.BeginUpdate();
            itemListView.Items.Clear();
            // Only direct contents match; items inside a nested container carry that container's
            // ID and are not listed.
            foreach (Assets.Item item in entity.API.Assets.FindAll(w => w.locationID == locationID))
            {
                invTypesRow type = CoreClass.EveDataset.invTypes.FindBytypeID((short)item.typeID);
                // With ascending sorting, entries appear ordered by their text, not by the order
                // the assets were read.
                itemListView.Items.Add(type != null ? type.typeName : item.typeID.ToString());
            }
            itemListView.EndUpdate();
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
