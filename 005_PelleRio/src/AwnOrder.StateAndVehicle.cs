/*
 * Exposes an order's worker, token, state, text, permission, result code and vehicle details as
 * properties over per-field storage members. Each property reads its field through one Getter call
 * and writes through another, then raises OnPropertyChanged with a name from
 * TemplateStateFilter.InstantiateWorker. OrderState links the stored state to the OrderRealStart
 * and OrderRealEnd ticks: the getter checks the stored value against those times, and the setter
 * rejects states that contradict them. Because of this, the start and end times must be set before
 * the state. OrderRealWorker and VehicleKbaNumber1 each write their value to two fields and read
 * back the longer copy.
 */
using CyneRa.PelleRio.Exceptions;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;
using CyneRa.Filter;
using System;

namespace CyneRa.PelleRio
{
    public sealed partial class AwnOrder : AwnData, IAwnOrder
    {
        #region Properties

        public string OrderRealWorker
        {
            get
            {
                // Reads both copies and returns the second when its length is greater than or
                // equal to the first, so a tie goes to the second; for example, first "AB" and
                // second "ABC" yields "ABC".
                return Getter.DestroyClient(orderRealWorkerSecondData).Length >= Getter.DestroyClient(orderRealWorkerFirstData).Length ? Getter.DestroyClient(orderRealWorkerSecondData) : Getter.DestroyClient(orderRealWorkerFirstData);
            }

            set
            {
                // The same value goes into both fields, so right after a set the two copies match
                // and the getter returns it.
                Getter.CreateClient(value, orderRealWorkerFirstData);
                Getter.CreateClient(value, orderRealWorkerSecondData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6018));
            }
        }

        /// <summary>
        /// Single-field pattern: the getter returns Getter.DestroyClient of the field, and the
        /// setter stores with Getter.CreateClient before raising the change notification, so
        /// listeners read the new value.
        /// </summary>
        public string OrderRealWorkerCode
        {
            get
            {
                return Getter.DestroyClient(orderRealWorkerCodeData);
            }

            set
            {
                Getter.CreateClient(value, orderRealWorkerCodeData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6052));
            }
        }

        public string OrderSecurityToken
        {
            get
            {
                return Getter.DestroyClient(orderSecurityTokenData);
            }

            set
            {
                Getter.CreateClient(value, orderSecurityTokenData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6094));
            }
        }

        /// <summary>
        /// Resolved from the stored value and both time ticks, rather than returned as stored, so a
        /// stored state that disagrees with the times reads as Undefined.
        /// </summary>
        public AwnOrderState OrderState
        {
            get
            {
                long start = OrderRealStart.Ticks;
                long end = OrderRealEnd.Ticks;
                // The stored value comes back from Getter.SetClient as a number and is cast to the
                // enum; the setter stores it as a char.
                AwnOrderState state = (AwnOrderState) Getter.SetClient(orderStateData);

                switch (state)
                {
                    // Unfinished is returned whatever the times are, which matches the setter
                    // accepting it without checks.
                    case AwnOrderState.Unfinished:
                        return AwnOrderState.Unfinished;

                    case AwnOrderState.Active:
                        // Stored Active with start 100 and end 50 fails the end == 0 test and
                        // yields Undefined.
                        return start > 0 && end == 0 ? AwnOrderState.Active : AwnOrderState.Undefined;

                    case AwnOrderState.Finished:
                    case AwnOrderState.Interrupted:
                    case AwnOrderState.Terminated:
                        // The three closed states need both times set and end not before start;
                        // stored Finished with start 100 and end 0 yields Undefined.
                        return start > 0 && end > 0 && end >= start ? state : AwnOrderState.Undefined;
                }

                // Any stored value without a case above lands here, including New, and is derived
                // from the times alone; no start gives New even if an end is set, e.g. start 0 and
                // end 500.
                if (start <= 0)
                {
                    return AwnOrderState.New;
                }

                // Start time present: derive the state from the end time
                return end > 0 ? AwnOrderState.Finished : AwnOrderState.Active;
            }

            // Checks the requested state against the current OrderRealStart and OrderRealEnd, so
            // those must be assigned first; a failing check throws before anything is stored or
            // any notification is raised.
            set
            {
                switch (value)
                {
                    case AwnOrderState.New:
                        // New is allowed only while both times are still zero.
                        if (OrderRealStart.Ticks > 0 || OrderRealEnd.Ticks > 0)
                        {
                            throw new AwnIllegalOrderStateException(TemplateStateFilter.InstantiateWorker(6412));
                        }

                        break;

                    case AwnOrderState.Active:
                        // Active needs a start time and no end time.
                        if (OrderRealStart.Ticks == 0 || OrderRealEnd.Ticks > 0)
                        {
                            throw new AwnIllegalOrderStateException(TemplateStateFilter.InstantiateWorker(6134));
                        }

                        break;

                    // Unfinished is stored with no time checks.
                    case AwnOrderState.Unfinished:
                        break;

                    case AwnOrderState.Finished:
                        // Finished, Terminated and Interrupted share one rule and one message:
                        // both times present and end not before start, so start 100 and end 100
                        // passes.
                        if (OrderRealStart.Ticks == 0 || OrderRealEnd.Ticks == 0 || OrderRealEnd.Ticks < OrderRealStart.Ticks)
                        {
                            throw new AwnIllegalOrderStateException(TemplateStateFilter.InstantiateWorker(6240));
                        }

                        break;

                    case AwnOrderState.Terminated:
                        if (OrderRealStart.Ticks == 0 || OrderRealEnd.Ticks == 0 || OrderRealEnd.Ticks < OrderRealStart.Ticks)
                        {
                            throw new AwnIllegalOrderStateException(TemplateStateFilter.InstantiateWorker(6240));
                        }

                        break;

                    case AwnOrderState.Interrupted:
                        if (OrderRealStart.Ticks == 0 || OrderRealEnd.Ticks == 0 || OrderRealEnd.Ticks < OrderRealStart.Ticks)
                        {
                            throw new AwnIllegalOrderStateException(TemplateStateFilter.InstantiateWorker(6240));
                        }

                        break;

                    default:
                        // Any value without its own case throws, including Undefined, so Undefined
                        // can come from the getter but never be assigned; the value's name is
                        // appended to the message.
                        throw new AwnIllegalOrderStateException(TemplateStateFilter.InstantiateWorker(6520) + value.ToString());
                }

                // Reached only after validation passes; the enum is narrowed to char for storage.
                Getter.RunClient((char) value, orderStateData);

                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6552));
            }
        }

        public string OrderText
        {
            get
            {
                return Getter.DestroyClient(orderTextData);
            }

            set
            {
                Getter.CreateClient(value, orderTextData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6576));
            }
        }

        public bool Permission
        {
            get
            {
                // Stored as a boolean through its own Getter pair, RemoveClient to read and
                // PrepareClient to write.
                return Getter.RemoveClient(permissionData);
            }

            set
            {
                Getter.PrepareClient(value, permissionData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6598));
            }
        }

        public AwnResult ResultCode
        {
            get
            {
                // Read through CalculateClient with an extra string argument from
                // InstantiateWorker; written like OrderState, as a char through RunClient.
                return (AwnResult) Getter.CalculateClient(resultCodeData, TemplateStateFilter.InstantiateWorker(6622));
            }

            set
            {
                Getter.RunClient((char) value, resultCodeData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6642));
            }
        }

        /// <summary>
        /// The vehicle string properties below repeat the single-field read and write pattern, each
        /// raising its own notification name.
        /// </summary>
        public string VehicleCategory
        {
            get
            {
                return Getter.DestroyClient(vehicleCategoryData);
            }

            set
            {
                Getter.CreateClient(value, vehicleCategoryData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6666));
            }
        }

        public string VehicleCountryId
        {
            get
            {
                return Getter.DestroyClient(vehicleCountryIdData);
            }

            set
            {
                Getter.CreateClient(value, vehicleCountryIdData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6700));
            }
        }

        public string VehicleCustomerNumber
        {
            get
            {
                return Getter.DestroyClient(vehicleCustomerNumberData);
            }

            set
            {
                Getter.CreateClient(value, vehicleCustomerNumberData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6736));
            }
        }

        public string VehicleDBNumber
        {
            get
            {
                return Getter.DestroyClient(vehicleDBNumberData);
            }

            set
            {
                Getter.CreateClient(value, vehicleDBNumberData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6782));
            }
        }

        public string VehicleIdentificationNumber
        {
            get
            {
                return Getter.DestroyClient(vehicleIdentificationNumberData);
            }

            set
            {
                Getter.CreateClient(value, vehicleIdentificationNumberData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6816));
            }
        }

        public string VehicleKbaNumber
        {
            get
            {
                return Getter.DestroyClient(vehicleKbaNumberData);
            }

            set
            {
                Getter.CreateClient(value, vehicleKbaNumberData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6874));
            }
        }

        public string VehicleKbaNumber1
        {
            get
            {
                // Here the first copy wins only when it is strictly longer, so equal lengths
                // return the second; for example, "12" and "12" gives the second copy.
                return Getter.DestroyClient(vehicleKbaNumber1FirstData).Length > Getter.DestroyClient(vehicleKbaNumber1SecondData).Length ? Getter.DestroyClient(vehicleKbaNumber1FirstData) : Getter.DestroyClient(vehicleKbaNumber1SecondData);
            }

            set
            {
                Getter.CreateClient(value, vehicleKbaNumber1FirstData);

                Getter.CreateClient(value, vehicleKbaNumber1SecondData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6910));
            }
        }

        public AwnDateTime VehicleLastVisit
        {
            get
            {
                // Each read builds a new AwnDateTime from vehicleLastVisitData.
                return new AwnDateTime(vehicleLastVisitData);
            }

            set
            {
                // Copies the value's data into the existing array from index 0, so the array keeps
                // its length; Array.CopyTo throws if the source is longer, and a null value throws
                // on GetData.
                value.GetData().CopyTo(vehicleLastVisitData, 0);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6948));
            }
        }

        public string VehicleLicensePlate
        {
            get
            {
                return Getter.DestroyClient(vehicleLicensePlateData);
            }

            set
            {
                Getter.CreateClient(value, vehicleLicensePlateData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6984));
            }
        }

        public string VehicleLocation
        {
            get
            {
                return Getter.DestroyClient(vehicleLocationData);
            }

            set
            {
                Getter.CreateClient(value, vehicleLocationData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(7026));
            }
        }

        public string VehicleManufacturer
        {
            get
            {
                return Getter.DestroyClient(vehicleManufacturerData);
            }

            set
            {
                Getter.CreateClient(value, vehicleManufacturerData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(7060));
            }
        }

        public string VehicleMileage
        {
            get
            {
                return Getter.DestroyClient(vehicleMileageData);
            }

            set
            {
                Getter.CreateClient(value, vehicleMileageData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(7102));
            }
        }

        public string VehicleModel
        {
            get
            {
                return Getter.DestroyClient(vehicleModelData);
            }

            set
            {
                Getter.CreateClient(value, vehicleModelData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(7134));
            }
        }

        public string VehicleGovernmentId
        {
            get
            {
                return Getter.DestroyClient(vehicleGovernmentIdData);
            }

            set
            {
                Getter.CreateClient(value, vehicleGovernmentIdData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(7162));
            }
        }

        public string VehicleTecDocKey
        {
            get
            {
                return Getter.DestroyClient(vehicleTecDocKeyData);
            }

            set
            {
                Getter.CreateClient(value, vehicleTecDocKeyData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(7204));
            }
        }

        public string VehicleTypeKey
        {
            get
            {
                return Getter.DestroyClient(vehicleTypeKeyData);
            }

            set
            {
                Getter.CreateClient(value, vehicleTypeKeyData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(7240));
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Builds the copy through the AwnOrder constructor that takes an existing order, so what
        /// gets duplicated is decided there.
        /// </summary>
        public override object Clone()
        {
            return new AwnOrder(this);
        }

        #endregion
    }
}
