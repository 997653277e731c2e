using System.Collections.Generic;
using EveMeep3;

namespace EveAPI.API
{
    /// <summary>
    /// An entity's data as last downloaded from the EVE API.
    /// </summary>
    public class EntityData
    {
        public EntityData()
        {
            Assets = new Assets();
            Industry = new List<IndustryJob>();
            Standings = new List<standingItem>();
        }

        public Assets Assets { get; private set; }

        public List<IndustryJob> Industry { get; private set; }

        public List<standingItem> Standings { get; private set; }
    }
}
