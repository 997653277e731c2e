using EveAPI.API;

namespace EveAPI
{
    /// <summary>
    /// A character of the account, with its downloaded API data.
    /// </summary>
    public class BaseEntity
    {
        public BaseEntity(int id, string name)
        {
            ID = id;
            Name = name;
            API = new EntityData();
        }

        public int ID { get; private set; }

        public string Name { get; private set; }

        public EntityData API { get; private set; }
    }
}
