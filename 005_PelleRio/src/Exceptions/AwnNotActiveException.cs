using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if the receiver or
/// the sender is not active.
/// </summary>
[Serializable]
public class AwnNotActiveException : AwnException
{
    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnNotActiveException()
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnNotActiveException(string e) : base(e)
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnNotActiveException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    protected AwnNotActiveException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
