using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if the Handshake stuff
/// was not aborted correctly.
/// </summary>
[Serializable]
public class AwnIllegalOrderStateException : AwnException
{
    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnIllegalOrderStateException(string e) : base(e)
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnIllegalOrderStateException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    protected AwnIllegalOrderStateException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
