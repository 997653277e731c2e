using System;

namespace EveAPI.API
{
    /// <summary>
    /// An industry job as the EVE API gives it; times are in UTC.
    /// </summary>
    public class IndustryJob
    {
        public int installerID { get; set; }
        public int installedItemTypeID { get; set; }
        public int activityID { get; set; }
        public DateTime beginProductionTime { get; set; }
        public DateTime endProductionTime { get; set; }
    }
}
