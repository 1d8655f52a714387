namespace CyneRa.PelleRio
{
    /// <summary>
    /// Result code of an order (stored as a character).
    /// </summary>
    public enum AwnResult
    {
    }
}
