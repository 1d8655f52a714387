namespace CyneRa.PelleRio
{
    /// <summary>
    /// Kind of object that a header leads (stored as a character).
    /// </summary>
    public enum AwnHeaderId
    {
        SeqId = 'Q',
        MessageId = 'M',
        LinkId = 'L',
        ReadyId = 'R',
        SendId = 'S',
    }
}
