// Stand-in for an asanetwork network manager (NETMAN), which cannot be had here: it answers the
// discovery request on UDP port 23232 until stopped (Ctrl+C). Settings, all optional:
//   --version <version>   the version it reports (default 5.0)
//   --address <address>   the address it announces (default 127.0.0.1, this machine)
using System.Net;
using NetworkManager;

var version = "5.0";
var address = IPAddress.Loopback;
for (var i = 0; i + 1 < args.Length; i += 2)
{
    switch (args[i])
    {
        case "--version": version = args[i + 1]; break;
        case "--address": address = IPAddress.Parse(args[i + 1]); break;
        default: Console.Error.WriteLine($"unknown setting {args[i]}"); return 2;
    }
}

using var responder = new DiscoveryResponder(version, address);
responder.Answered += from => Console.WriteLine($"answered the request from {from}");
responder.Start();
Console.WriteLine($"NETMAN stand-in: answering discovery on UDP port {DiscoveryResponder.Port} with \"{responder.Reply}\"");

var stopped = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stopped.TrySetResult(); };
await stopped.Task;
return 0;
