using System;
using System.Threading;

namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnService : IAwnServiceProperties
    {
        event EventHandler ConnectEvent;

        event EventHandler DisconnectEvent;

        event EventHandler DataWaitingEvent;

        event EventHandler MessageWaitingEvent;

        SynchronizationContext SynchronizationContext { get; set; }

        bool Active { get; set; }

        bool LoginOnActive { get; set; }

        bool DisableOnLogout { get; set; }

        AwnServiceState ServiceState { get; }

        IAwnMessage Message { get; }

        void Announce();

        void Login();

        void Logout();

        IAwnSend Receive(bool remove);

        void Send(IAwnSend act);

        void Send(IAwnSend act, bool onlyData);

        void Send(IAwnSend act, string destinationGroup);

        void DelayedSend(IAwnSend act);

        int ObjectsInBuffer(bool onlyMessage);

        void DoSimpleQuery(AwnReferenceId referenceId, string parameter, AwnDateTime since, int take);

        void SayReady(AwnRepeat repeatMode, AwnDateTime repeatSince, bool forcePropagation);
    }
}
