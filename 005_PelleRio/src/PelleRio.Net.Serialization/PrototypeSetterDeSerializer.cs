/*
 * Event arguments that carry a version string and an IP address, fixed at construction and read
 * back through Version and DisableIssuer, along with two static methods that return constant true
 * and false.
 */
using CyneRa.Objects;
using System.Net;

namespace PelleRio.Net.Serialization;

internal sealed class PrototypeSetterDeSerializer : EventArgs
{
    readonly IPAddress identifier;
    readonly string _Interceptor;

    internal PrototypeSetterDeSerializer(string version, IPAddress address)
    {
        _Interceptor = version;
        identifier = address;
    }
    internal IPAddress DisableIssuer() => identifier;
    internal string Version => _Interceptor;

    internal static bool CloneError() => true;
    internal static bool PushError() => false;
}
