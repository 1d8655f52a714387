using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if the specified data size exceeds.
/// </summary>
[Serializable]
public class AwnIllegalDataSizeException : AwnException
{
    /// <summary>
    /// Init. exception
    /// </summary>
    public AwnIllegalDataSizeException(string e) : base(e)
    {
    }

    /// <summary>
    /// Init. exception
    /// </summary>
    public AwnIllegalDataSizeException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init. exception
    /// </summary>
    protected AwnIllegalDataSizeException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
