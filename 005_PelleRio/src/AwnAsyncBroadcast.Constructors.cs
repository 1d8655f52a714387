using System;
using System.Runtime.CompilerServices;
using System.Text;
using CyneRa.PelleRio.Interfaces;

namespace CyneRa.PelleRio;

public sealed partial class AwnAsyncBroadcast
{
    /// <summary>
    /// <para lang="en">A broadcast that has found nothing yet; it asks with the request message.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private AwnAsyncBroadcast(IAwnDebug? debug)
    {
        _debug = debug;
        _request = new ArraySegment<byte>(Encoding.ASCII.GetBytes(RequestMessage));
        Reset();
    }
}
