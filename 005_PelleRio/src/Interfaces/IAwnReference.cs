namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnReference
    {
        AwnReferenceId Id { get; }

        /// <summary>
        /// The reference if it is a licence plate, else empty.
        /// </summary>
        string LicensePlate { get; }

        void SetIdAndReference(AwnReferenceId id, string reference);
    }
}
