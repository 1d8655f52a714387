using System;
using System.Runtime.CompilerServices;
using CyneRa.PelleRio;

namespace PelleRio.Net.Maps;

/// <summary>
/// Sequence block: up to 4006 bytes of a file or memory blob, with its length and a marker
/// that says whether more blocks follow.
/// </summary>
internal sealed partial class FilterOrderMapping
{
    internal enum ConstraintBehavior
    {
        /// <summary>More blocks follow.</summary>
        N = 'N',

        /// <summary>Last block.</summary>
        E = 'E',

        /// <summary>The marker of the last block.</summary>
        Match = E
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FilterOrderMapping()
    {
        _Queue = Array.Empty<Byte>();
        Header.Id = AwnHeaderId.SeqId;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FilterOrderMapping(FilterOrderMapping copySource)
    {
        Header = new AwnHeader(copySource.Header);
        copySource._Stub.CopyTo(_Stub, 0);
        copySource.invocation.CopyTo(invocation, 0);
        Data = copySource.Data;
    }
}
