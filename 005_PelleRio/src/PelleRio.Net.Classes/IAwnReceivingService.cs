using CyneRa.PelleRio;
using CyneRa.PelleRio.Interfaces;

namespace PelleRio.Net.Classes
{
    /// <summary>
    /// A service as its passive client (<see cref="IdentifierPageClass"/>) sees it: where received
    /// objects and messages go.
    /// </summary>
    internal interface IAwnReceivingService : IAwnServiceProperties
    {
        /// <summary>Stores a received object and signals waiting data.</summary>
        void WriteState(IAwnSend e);

        /// <summary>Signals that the connection to the network manager was lost.</summary>
        void ConnectState();

        /// <summary>A copy of the service's ready object.</summary>
        AwnReady DisableState();

        /// <summary>Handles an incoming message.</summary>
        void DefineState(IAwnMessage act);
    }
}
