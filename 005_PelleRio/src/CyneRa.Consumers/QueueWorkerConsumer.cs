using PelleRio.Net.Serialization;

namespace CyneRa.Consumers;

/// <summary>
/// Handler of the event raised when a network manager answered the discovery broadcast.
/// </summary>
internal delegate void QueueWorkerConsumer(object sender, PrototypeSetterDeSerializer e);
