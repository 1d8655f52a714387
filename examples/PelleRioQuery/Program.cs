// CyneRa.PelleRio's example: finds the network manager by broadcast, then creates an AwnService and
// queries the results for a licence plate.
//   PelleRioQuery [licence plate] [service licence]
using System.ComponentModel;
using CyneRa.PelleRio;

var plate = args.Length > 0 ? args[0] : "WOB-XY 123";

Console.WriteLine("Looking for a network manager by broadcast...");
var broadcast = AwnFactory.CreateAwnAsyncBroadcast();
if (!await broadcast.DetectNetmanAsync())
{
    Console.WriteLine("No network manager answered.");
    return 1;
}
Console.WriteLine($"Network manager found at {broadcast.NetmanAddress}, version {broadcast.NetmanVersion}");

try
{
    Console.WriteLine($"Querying the results for licence plate {plate}...");
    using var service = new AwnService();
    var received = new TaskCompletionSource();
    service.DataWaitingEvent += (_, _) => received.TrySetResult();
    service.MessageWaitingEvent += (_, _) => Console.WriteLine($"Message: {service.Message?.Text}");
    service.Address = broadcast.NetmanAddress!.ToString();
    service.DId = "VELTEVIK";
    service.DLoc = "WORKSHOP";
    service.Info = "VelteVik result query";
    service.License = args.Length > 1 ? args[1] : string.Empty;
    service.LoginOnActive = true;
    service.Active = true;
    service.DoSimpleQuery(AwnReferenceId.LicensePlate, plate, AwnDateTime.QueryLast, 1);

    if (await Task.WhenAny(received.Task, Task.Delay(TimeSpan.FromSeconds(30))) != received.Task)
    {
        Console.WriteLine("No result came within 30 seconds.");
        return 1;
    }
    Console.WriteLine($"Result: {service.Receive(true)?.Result}");
    return 0;
}
catch (TypeInitializationException refusal)
{
    Console.WriteLine($"Refused: {refusal.TypeName} did not start: {refusal.InnerException?.Message}");
}
catch (LicenseException refusal)
{
    Console.WriteLine($"Refused: {refusal.Message}");
}
return 2;
