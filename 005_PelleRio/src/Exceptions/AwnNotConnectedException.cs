using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if the host
/// is not connected.
/// </summary>
[Serializable]
public class AwnNotConnectedException : AwnException
{
    /// <summary>
    /// Init. Exception.
    /// </summary>
    public AwnNotConnectedException()
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    public AwnNotConnectedException(string e) : base(e)
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    public AwnNotConnectedException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    protected AwnNotConnectedException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
