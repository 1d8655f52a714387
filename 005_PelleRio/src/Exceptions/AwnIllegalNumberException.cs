using System;
using System.Runtime.Serialization;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if the specified number is negative.
/// </summary>
[Serializable]
public class AwnIllegalNumberException : AwnException
{   
    /// <summary>
    /// Init. exception with the illegal number.
    /// </summary>
    public AwnIllegalNumberException(int e) : base(e.ToString(System.Globalization.CultureInfo.InvariantCulture))
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnIllegalNumberException(string e) : base(e)
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    public AwnIllegalNumberException(string e, Exception o) : base(e, o)
    {
    }

    /// <summary>
    /// Init. exception.
    /// </summary>
    protected AwnIllegalNumberException(SerializationInfo e, StreamingContext o) : base(e, o)
    {}
}
