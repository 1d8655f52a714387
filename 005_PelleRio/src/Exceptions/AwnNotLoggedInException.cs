using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if the client was not
/// loged in.
/// </summary>
[Serializable]
public class AwnNotLoggedInException : AwnException
{
    /// <summary>
    /// Init. Exception.
    /// </summary>
    public AwnNotLoggedInException()
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    public AwnNotLoggedInException(string e) : base(e)
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    public AwnNotLoggedInException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init. Exception.
    /// </summary>
    protected AwnNotLoggedInException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
