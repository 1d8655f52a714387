using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if the service
/// is illegal.
/// </summary>
[Serializable]
public class AwnIllegalServiceException : AwnException
{
    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnIllegalServiceException(string e) : base(e)
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnIllegalServiceException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    protected AwnIllegalServiceException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
