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
    /// Init. Exception.
    /// </summary>
    protected AwnIllegalDateTimeException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
