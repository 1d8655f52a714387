using System;
using System.ComponentModel;

namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnOrder : IAwnData,
        ICloneable, INotifyPropertyChanged
    {
        double ActualAmount { get; set; }

        AwnAmountUnit AmountUnit { get; set; }

        string CustomerAddress { get; set; }

        string CustomerCity { get; set; }

        string CustomerComment { get; set; }

        string CustomerCompany { get; set; }

        bool CustomerConsentGranted { get; set; }

        string CustomerEmail { get; set; }

        string CustomerFax { get; set; }

        string CustomerFirstName { get; set; }

        string CustomerLastName { get; set; }

        string CustomerMobilePhone { get; set; }

        string CustomerNumber { get; set; }

        string CustomerSocialAccount { get; set; }

        string CustomerSocialProvider { get; set; }

        string CustomerState { get; set; }

        string CustomerTel { get; set; }

        string CustomerTelOffice { get; set; }

        string CustomerTitle { get; set; }

        string CustomerVoIPAccount { get; set; }

        string CustomerVoIPProvider { get; set; }

        string CustomerZip { get; set; }

        string ExpertiseNumber { get; set; }

        string GeneralUserId { get; set; }

        bool IsOrderFinished { get; }

        bool IsOrderStarted { get; }

        string ItemNumber { get; set; }

        string MotorVehicleExpert { get; set; }

        AwnDateTime NextInspection { get; set; }

        double NominalAmount { get; set; }

        string OrderComment { get; set; }

        string OrderDId { get; set; }

        string OrderPlannedDLoc { get; set; }

        AwnDateTime OrderPlannedEnd { get; set; }

        string OrderPlannedGroup { get; set; }

        AwnDateTime OrderPlannedStart { get; set; }

        string OrderPlannedWorker { get; set; }

        string OrderPlannedWorkerCode { get; set; }

        string OrderRealDLoc { get; set; }

        AwnDateTime OrderRealEnd { get; set; }

        string OrderRealGroup { get; set; }

        AwnDateTime OrderRealStart { get; set; }

        string OrderRealWorker { get; set; }

        string OrderRealWorkerCode { get; set; }

        string OrderSecurityToken { get; set; }

        AwnOrderState OrderState { get; set; }

        string OrderText { get; set; }

        bool Permission { get; set; }

        AwnResult ResultCode { get; set; }

        string VehicleCategory { get; set; }

        string VehicleCountryId { get; set; }

        string VehicleCustomerNumber { get; set; }

        string VehicleDBNumber { get; set; }

        string VehicleGovernmentId { get; set; }

        string VehicleIdentificationNumber { get; set; }

        string VehicleKbaNumber { get; set; }

        string VehicleKbaNumber1 { get; set; }

        AwnDateTime VehicleLastVisit { get; set; }

        string VehicleLicensePlate { get; set; }

        string VehicleLocation { get; set; }

        string VehicleManufacturer { get; set; }

        string VehicleMileage { get; set; }

        string VehicleModel { get; set; }

        string VehicleTecDocKey { get; set; }

        string VehicleTypeKey { get; set; }
    }
}
