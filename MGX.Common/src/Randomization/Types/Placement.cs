namespace MGX.Common.Randomization.Types
{
    /// <summary>
    /// Puts the item named Item in the slot named Slot.
    /// </summary>
    public class Placement
    {
        public string Slot { get; set; }
        public string Item { get; set; }
    }
}
