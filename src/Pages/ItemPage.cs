/*
 * Shows an item type's name and description from its invTypes row. The constructor that takes an
 * ID fills them once, and ChangeTypeID refills the same control for another type.
 */
using System.Windows.Forms;
using Core;
using EveMeep3.UserControls;
using invTypesRow = Core.Database.EveDatabaseDataSet.invTypesRow;

namespace EveMeep3.Pages
{
    /// <summary>
    /// Shows an item type's name and description.
    /// </summary>
    public partial class ItemPage : UserControl, IPageInterface
    {
        private PageContentPanel m_parent;

        public ItemPage()
        {
            InitializeComponent();
        }

        public ItemPage(short typeID)
            : this()
        {
            ChangeTypeID(typeID);
        }

        public virtual void ChangeTypeID(short typeID)
        {
            invTypesRow row = CoreClass.EveDataset.invTypes.FindBytypeID(typeID);
            // A missing row shows the ID itself as the name, so 587 shows "587", and leaves the
            // description empty.
            nameLabel.Text = row != null ? row.typeName : typeID.ToString();
            descriptionBox.Text = row != null ? row.description : "";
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
