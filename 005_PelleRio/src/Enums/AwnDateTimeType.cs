namespace CyneRa.PelleRio
{
    /// <summary>
    /// Kind of an asanetwork time stamp.
    /// </summary>
    public enum AwnDateTimeType
    {
        Normal,
        NotUsed,
        TimeQueryAll,
        TimeQueryLast,
    }
}
