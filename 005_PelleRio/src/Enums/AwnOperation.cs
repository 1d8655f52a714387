namespace CyneRa.PelleRio
{
    /// <summary>
    /// Operation of a send object (stored as a character); any other character is a plain send.
    /// </summary>
    public enum AwnOperation
    {
        Delete = 'D',
        Query = 'Q',
    }
}
