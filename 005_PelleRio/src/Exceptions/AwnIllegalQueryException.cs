using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if the query is null, empty or
/// if the query exceeds
/// </summary>
[Serializable]
public class AwnIllegalQueryException : AwnException
{
    /// <summary>
    /// Init. Exception.
    /// </summary>
    public AwnIllegalQueryException()
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    public AwnIllegalQueryException(string e) : base(e)
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    public AwnIllegalQueryException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    protected AwnIllegalQueryException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
