using System;
using System.IO;
using System.Runtime.CompilerServices;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;

namespace CyneRa.PelleRio;

public sealed partial class AwnHeader
{
    // the characters that the AwnHeaderId values are stored as
    private const string HeaderIdCodes = "QMLRS";

    /// <summary>
    /// A blank header of the current protocol version, stamped now.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AwnHeader()
    {
        headerIdData = new byte[2];
        versionData = new byte[AwnLen.LengthProtocolVersion];
        dIdData = new byte[AwnLen.LengthServiceID];
        dLocData = new byte[AwnLen.LengthServiceLocation];
        Getter.InstantiateClient(headerIdData);
        Getter.InstantiateClient(dIdData);
        Getter.InstantiateClient(dLocData);
        Version = DefaultVersion;
        Time = new AwnDateTime(DateTime.Now);
    }

    /// <summary>
    /// A copy of another header.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AwnHeader(IAwnHeader copySource) : this()
    {
        using var stream = new MemoryStream();
        copySource.SaveToStream(stream);
        stream.Position = 0;
        LoadFromStream(stream);
    }
}
