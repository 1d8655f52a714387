using System.IO;
using System.Runtime.CompilerServices;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;

namespace CyneRa.PelleRio;

public sealed partial class AwnMessage
{
    // the characters that the named AwnMessageSeverity values are stored as
    private const string SeverityCodes = "EFW";

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public AwnMessage()
    {
        _numberBytes = new byte[8];
        _severityBytes = new byte[2];
        _textBytes = new byte[160];
        Getter.InstantiateClient(_numberBytes);
        Getter.InstantiateClient(_severityBytes);
        Getter.InstantiateClient(_textBytes);
        Header.Id = AwnHeaderId.MessageId;
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public AwnMessage(IAwnMessage copySource) : this()
    {
        using var stream = new MemoryStream();
        copySource.SaveToStream(stream, true);
        stream.Position = 0;
        LoadFromStream(stream, true);
    }
}
