using System;
using System.Runtime.CompilerServices;

namespace CyneRa.PelleRio;

public sealed partial class AwnDateTime
{
    /// <summary>
    /// The current time.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AwnDateTime() : this(DateTime.Now)
    {
    }

    /// <summary>
    /// A time read from its 14-character field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AwnDateTime(byte[] data)
    {
        SetData(data);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AwnDateTime(DateTime time)
    {
        _time = time;
        Type = AwnDateTimeType.Normal;
    }

    /// <summary>
    /// A time of the given kind; a not used time is 1111-11-11 11:11:11, as its field reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AwnDateTime(AwnDateTimeType type)
    {
        Type = type;
        _time = type == AwnDateTimeType.NotUsed ? new DateTime(1111, 11, 11, 11, 11, 11) : new DateTime(0L);
    }
}
