namespace EveMeep3
{
    /// <summary>
    /// A standing towards or from someone, as the EVE API gives it.
    /// </summary>
    public class standingItem
    {
        public string name;
        public double standing;
    }
}
