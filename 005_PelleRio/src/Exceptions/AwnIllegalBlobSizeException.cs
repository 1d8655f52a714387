using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if the blob size exceeds.
/// </summary>
[Serializable]
public class AwnIllegalBlobSizeException : AwnException
{
    /// <summary>
    /// Init exception.
    /// </summary>
    public AwnIllegalBlobSizeException(string e) : base(e)
    {
    }

    /// <summary>
    /// Init exception.
    /// </summary>
    public AwnIllegalBlobSizeException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init exception.
    /// </summary>
    protected AwnIllegalBlobSizeException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
