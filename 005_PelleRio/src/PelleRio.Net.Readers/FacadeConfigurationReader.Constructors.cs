using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using CyneRa.PelleRio;

namespace PelleRio.Net.Readers;

/// <summary>
/// Finds a network manager: broadcasts the request on UDP port 23232 from every local address
/// and reads the first reply ("AWN-NETMAN", the version after "|V:", the address after "|A:").
/// </summary>
internal sealed partial class FacadeConfigurationReader
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    private FacadeConfigurationReader(AwnDebug debug)
    {
        dispatcher = debug;
        @params = new List<IPAddress>();
        _Customer = new byte[m_Visitor];
        @ref = Encoding.ASCII.GetBytes(definition);
        _Initializer = new List<Socket>();
        utils = new IPEndPoint(IPAddress.Any, 0);
        m_Registry = IPAddress.None;
        m_Object = string.Empty;
    }
}
