/*
 * An item page that, after the base page handles the type, looks the type up as a blueprint and
 * writes its product's name to descriptionBox.
 */
using Core;
using invBlueprintTypesRow = Core.Database.EveDatabaseDataSet.invBlueprintTypesRow;
using invTypesRow = Core.Database.EveDatabaseDataSet.invTypesRow;

namespace EveMeep3.Pages
{
    /// <summary>
    /// Shows a blueprint's name and the type that it produces.
    /// </summary>
    public class BlueprintPage : ItemPage
    {
        public BlueprintPage()
        {
        }

        public BlueprintPage(short typeID)
            : base(typeID)
        {
        }

        public override void ChangeTypeID(short typeID)
        {
            base.ChangeTypeID(typeID);

            invBlueprintTypesRow blueprint = CoreClass.EveDataset.invBlueprintTypes.FindByblueprintTypeID(typeID);
            // The product is found by the blueprint's productTypeID; a missing blueprint or
            // product row leaves the description empty.
            invTypesRow product = blueprint == null ? null : CoreClass.EveDataset.invTypes.FindBytypeID(blueprint.productTypeID);
            descriptionBox.Text = product != null ? "Produces: " + product.typeName : "";
        }
    }
}
