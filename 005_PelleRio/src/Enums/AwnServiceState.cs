namespace CyneRa.PelleRio
{
    /// <summary>
    /// State of an asanetwork service.
    /// </summary>
    public enum AwnServiceState
    {
        Broadcast,
        NotConnected,
        Connected,
        ConnectionLost,
        DataWaiting,
        LoggedIn,
    }
}
