using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Awn main exception.
/// </summary>
[Serializable]
public class AwnException : Exception
{
    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnException()
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnException(string e) : base(e)
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    protected AwnException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
