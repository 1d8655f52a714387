namespace CyneRa.PelleRio
{
    /// <summary>
    /// Output quality of a service (stored as a character).
    /// </summary>
    public enum AwnDOQuality
    {
        NoCreate = '0',
    }
}
