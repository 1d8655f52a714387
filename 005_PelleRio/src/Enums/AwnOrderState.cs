namespace CyneRa.PelleRio
{
    /// <summary>
    /// State of an order (stored as a character).
    /// </summary>
    public enum AwnOrderState
    {
        Undefined = 0,
        New = 'N',
        Active = 'A',
        Unfinished = 'U',
        Finished = 'F',
        Interrupted = 'I',
        Terminated = 'T',
    }
}
