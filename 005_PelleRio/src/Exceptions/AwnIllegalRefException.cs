using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if the reference is invalid.
/// </summary>
[Serializable]
public class AwnIllegalRefException : AwnException
{
    /// <summary>
    /// Init. Exception.
    /// </summary>
    public AwnIllegalRefException(string e) : base(e)
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    public AwnIllegalRefException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    protected AwnIllegalRefException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
