using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if an illegal operation is performed. For
/// example, if the host is currently online and goes to
/// a different mode with an different port. This
/// exception is thrown out.
/// </summary>
[Serializable]
public class AwnIllegalOperationException : AwnException
{
    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnIllegalOperationException(string e) : base(e)
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnIllegalOperationException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    protected AwnIllegalOperationException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
