using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if the time is same or after
/// the current time.
/// </summary>
[Serializable]
public class AwnIllegalDateTimeException : AwnException
{
    /// <summary>
    /// Init. Exception with the text that is no time.
    /// </summary>
    public AwnIllegalDateTimeException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    protected AwnIllegalDateTimeException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
