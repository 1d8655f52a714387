using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if the data type is null or empty.
/// </summary>
[Serializable]
public class AwnIllegalDataTypeException : AwnException
{
    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnIllegalDataTypeException(string e) : base(e)
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnIllegalDataTypeException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    protected AwnIllegalDataTypeException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
