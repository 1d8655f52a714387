/*
 * Describes a vehicle record as a flat set of read-write properties for identity, registration,
 * engine, brakes, weights and manufacturer keys. It extends IAwnData and adds ICloneable, so
 * callers can copy a record, and INotifyPropertyChanged, so bound views can react when a setter
 * changes a value. Dates use AwnDateTime and coded fields use Awn enums, while many
 * numeric-looking quantities, such as weights, mileage and engine volume, are typed as strings.
 */
using System;
using System.ComponentModel;

namespace CyneRa.PelleRio.Interfaces
{
    /// <summary>
    /// Clone from ICloneable returns object, so callers must cast the copy back to IAwnVehicle, and
    /// the implementer decides whether the copy is deep or shallow.
    /// </summary>
    public interface IAwnVehicle : IAwnData,
        ICloneable, INotifyPropertyChanged
    {
        string BrakingSystem { get; set; }

        string Category { get; set; }

        string Color { get; set; }

        string CountryId { get; set; }

        AwnDateTime DeRegistration { get; set; }

        int EnginePower { get; set; }

        string EngineVolume { get; set; }

        int ExhaustTracts { get; set; }

        string FleetNumber { get; set; }

        AwnFuel Fuel { get; set; }

        string GearCode { get; set; }

        string GovernmentId { get; set; }

        bool HasEmissionCode { get; set; }

        string IdentificationNumber { get; set; }

        string IgnitionSystem { get; set; }

        bool Is4x4 { get; set; }

        bool IsCatalytic { get; set; }

        bool IsDieselEDC { get; set; }

        bool IsRegistered { get; set; }

        bool IsTurbo { get; set; }

        string KbaNumber { get; set; }

        string KbaNumber1 { get; set; }

        AwnDateTime LastRegistration { get; set; }

        AwnDateTime LastVisit { get; set; }

        string LicensePlate { get; set; }

        string Location { get; set; }

        string Manufacturer { get; set; }

        string MaximumTrailingLoad { get; set; }

        string MaxRpm { get; set; }

        string Mileage { get; set; }

        string Model { get; set; }

        string MotorCode { get; set; }

        string MotorIdentificationNumber { get; set; }

        int Noise { get; set; }

        int NoiseTestRpm { get; set; }

        int NominalEngineSpeed { get; set; }

        int NumberOfAxles { get; set; }

        /// <summary>
        /// The OEM keys and providers come in three numbered slots, and only the shared number
        /// links a key to a provider; the interface does not enforce that link.
        /// </summary>
        string OemKey1 { get; set; }

        string OemKey2 { get; set; }

        string OemKey3 { get; set; }

        string OemProvider1 { get; set; }

        string OemProvider2 { get; set; }

        string OemProvider3 { get; set; }

        AwnBrakeType ParkingBrake { get; set; }

        AwnAxle ParkingBrakeAxle { get; set; }

        AwnBrakeControl ParkingBrakeControl { get; set; }

        string PermissibleMaximumWeight { get; set; }

        int Production { get; set; }

        int ProductionSince { get; set; }

        int ProductionUntil { get; set; }

        AwnDateTime Registration { get; set; }

        AwnBrakeType SecondaryBrake { get; set; }

        AwnBrakeType ServiceBrake { get; set; }

        string Symptom { get; set; }

        string TecDocKey { get; set; }

        string TechnicalMaximumWeight { get; set; }

        AwnTransmission Transmission { get; set; }

        string TypeKey { get; set; }

        string Tyres { get; set; }

        AwnVehicleUse Use { get; set; }

        string VerballyTypeDescription { get; set; }

        /// <summary>
        /// Weight is a string, so its numeric meaning depends on the WeightUnit property next to
        /// it, and the interface does no unit conversion.
        /// </summary>
        string Weight { get; set; }

        AwnWeightUnit WeightUnit { get; set; }
    }
}
