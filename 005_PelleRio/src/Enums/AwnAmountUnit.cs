namespace CyneRa.PelleRio
{
    /// <summary>
    /// Unit of an order amount (stored as a character).
    /// </summary>
    public enum AwnAmountUnit
    {
    }
}
