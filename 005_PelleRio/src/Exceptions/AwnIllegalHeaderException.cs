using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if the header is malformed or null.
/// </summary>
[Serializable]
public class AwnIllegalHeaderException : AwnException
{
    /// <summary>
    /// Init. Exception with the illegal header id.
    /// </summary>
    public AwnIllegalHeaderException(char e) : base(e.ToString())
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    public AwnIllegalHeaderException(string e) : base(e)
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    public AwnIllegalHeaderException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    protected AwnIllegalHeaderException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
