using CyneRa.PelleRio;
using CyneRa.PelleRio.Interfaces;

namespace PelleRio.Net.Classes
{
    /// <summary>
    /// A service as its passive client (<see cref="PassiveClient"/>) sees it: where received
    /// objects and messages go.
    /// </summary>
    internal interface IAwnReceivingService : IAwnServiceProperties
    {
        /// <summary>Stores a received object and signals waiting data.</summary>
        void OnReceived(IAwnSend send);

        /// <summary>Signals that the connection to the network manager was lost.</summary>
        void OnConnectionLost();

        /// <summary>A copy of the service's ready object.</summary>
        AwnReady CopyReady();

        /// <summary>Handles an incoming message.</summary>
        void OnMessage(IAwnMessage act);
    }
}
