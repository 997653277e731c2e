using System.Collections.Generic;
using Core;
using Core.Database;

namespace EveAPI.API
{
    /// <summary>
    /// An entity's items. An item inside a container has the container's itemID as its locationID.
    /// </summary>
    public class Assets : List<Assets.Item>
    {
        public class Item
        {
            public int itemID { get; set; }
            public int locationID { get; set; }
            public int typeID { get; set; }
        }

        public Item FindByitemID(int itemID)
        {
            return Find(w => w.itemID == itemID);
        }

        /// <summary>
        /// Names a location: a station or solar system, else the entity's item (a container) by its
        /// type name, else the number.
        /// </summary>
        public static string FindItemLocation(BaseEntity entity, int locationID)
        {
            EveDatabaseDataSet.mapDenormalizeRow place = CoreClass.EveDataset.mapDenormalize.FindByitemID(locationID);
            if (place != null) return place.itemName;

            Item container = entity.API.Assets.FindByitemID(locationID);
            if (container != null)
            {
                EveDatabaseDataSet.invTypesRow type = CoreClass.EveDataset.invTypes.FindBytypeID((short)container.typeID);
                if (type != null) return type.typeName;
            }
            return locationID.ToString();
        }
    }
}
