namespace CyneRa.PelleRio
{
    /// <summary>
    /// Reference id of a send object (stored as a character).
    /// </summary>
    public enum AwnReferenceId
    {
        VehicleType = '1',
        Customer = '2',
        LicensePlate = '3',
        VehicleIdentificationNumber = '4',
        Order = '5',
        Config = 'C',
        Config1 = 'a',
        Config2 = 'b',
        Config3 = 'c',
        Config4 = 'd',
        Echo = 'E',
        Extension = 'X',
        IAP = 'P',
        Install = 'I',
        KeyTransmission = 'K',
        M2M = 'M',
        Release = 'R',
        Remote = 'O',
        Status = 'S',
        Storage = 'G',
        TimeSync = 'T',
    }
}
