/*
 * Exposes an order record as typed properties over a set of fixed byte buffers, one buffer per
 * stored value. Each getter decodes its buffer through a helper that matches the value's type, and
 * each setter hands the new value and that same buffer to the matching encoder, then raises a
 * change notification. Strings, doubles, one boolean, an enum stored as a char, and date-times
 * each use their own pair of helpers; date-times are copied in whole through GetData. ItemNumber
 * and OrderPlannedWorker keep two copies of their value and read back the longer one, with
 * PostError and ChangeError deciding which copies are touched. IsOrderStarted and IsOrderFinished
 * are computed from OrderRealDLoc and OrderState rather than stored.
 */
#nullable disable

namespace CyneRa.PelleRio
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using CyneRa.PelleRio.Interfaces;
    using CyneRa.Common;
    using CyneRa.Filter;

    public sealed partial class AwnOrder : AwnData, IAwnOrder, IAwnData, ICloneable, INotifyPropertyChanged
    {
        /// <summary>
        /// Every field below is a readonly byte buffer that backs one value. Because the field is
        /// readonly, the array reference is fixed once the object is built, so setters can only
        /// change the buffer's contents and never swap in a new array.
        /// </summary>
        private readonly byte[] actualAmountData;
        private readonly byte[] amountUnitData;
        private readonly byte[] customerAddressData;
        private readonly byte[] customerCityData;
        private readonly byte[] customerCompanyData;
        private readonly byte[] customerEmailData;
        private readonly byte[] customerFaxData;
        private readonly byte[] customerFirstNameData;
        private readonly byte[] customerLastNameData;
        private readonly byte[] customerMobilePhoneData;
        private readonly byte[] customerNumberData;
        private readonly byte[] customerSocialAccountData;
        private readonly byte[] customerSocialProviderData;
        private readonly byte[] customerStateData;
        private readonly byte[] customerTelData;
        private readonly byte[] customerTelOfficeData;
        private readonly byte[] customerTitleData;
        private readonly byte[] customerCommentData;
        private readonly byte[] customerVoIPAccountData;
        private readonly byte[] customerVoIPProviderData;
        private readonly byte[] customerZipData;
        private readonly byte[] customerConsentGrantedData;
        private readonly byte[] motorVehicleExpertData;
        private readonly byte[] expertiseNumberData;
        /// <summary>
        /// These two buffers hold the two copies behind ItemNumber; its getter compares the decoded
        /// lengths of both, so both are read as strings.
        /// </summary>
        private readonly byte[] itemNumberFirstData;
        private readonly byte[] itemNumberSecondData;
        private readonly byte[] nextInspectionData;
        private readonly byte[] nominalAmountData;
        private readonly byte[] orderCommentData;
        private readonly byte[] orderDIdData;
        private readonly byte[] orderPlannedDLocData;
        private readonly byte[] orderPlannedEndData;
        private readonly byte[] orderPlannedGroupData;
        private readonly byte[] orderPlannedStartData;
        /// <summary>
        /// These two buffers are the copies behind OrderPlannedWorker, read and written under the
        /// PostError and ChangeError conditions in that property.
        /// </summary>
        private readonly byte[] orderPlannedWorkerFirstData;
        private readonly byte[] orderPlannedWorkerSecondData;
        private readonly byte[] orderPlannedWorkerCodeData;
        private readonly byte[] orderRealDLocData;
        private readonly byte[] orderRealEndData;
        private readonly byte[] orderRealGroupData;
        private readonly byte[] orderRealStartData;
        private readonly byte[] orderRealWorkerFirstData;
        private readonly byte[] orderTextData;
        private readonly byte[] vehicleCustomerNumberData;
        private readonly byte[] vehicleDBNumberData;
        private readonly byte[] vehicleLicensePlateData;
        private readonly byte[] vehicleIdentificationNumberData;
        private readonly byte[] vehicleKbaNumberData;
        private readonly byte[] vehicleManufacturerData;
        private readonly byte[] vehicleModelData;
        private readonly byte[] generalUserIdData;
        private readonly byte[] vehicleMileageData;
        private readonly byte[] vehicleLastVisitData;
        private readonly byte[] permissionData;
        private readonly byte[] vehicleCategoryData;
        private readonly byte[] vehicleKbaNumber1FirstData;
        private readonly byte[] vehicleTypeKeyData;
        private readonly byte[] vehicleTecDocKeyData;
        private readonly byte[] vehicleCountryIdData;
        private readonly byte[] vehicleGovernmentIdData;
        private readonly byte[] vehicleLocationData;
        private readonly byte[] orderRealWorkerCodeData;
        private readonly byte[] orderRealWorkerSecondData;
        private readonly byte[] orderSecurityTokenData;
        private readonly byte[] vehicleKbaNumber1SecondData;
        private readonly byte[] reservedData;
        private readonly byte[] orderStateData;
        private readonly byte[] resultCodeData;

        /// <summary>
        /// ActualAmount is decoded from actualAmountData by PopClient on every read and nothing is
        /// cached, so a write through the setter shows on the next read.
        /// </summary>
        public double ActualAmount
        {
            // NoInlining keeps each accessor a separate method for the JIT, so the call stays
            // visible in stack traces and profiles; every accessor in this file carries the same
            // attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => actualAmountData.PopClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The buffer is written before the notification below, so handlers that read
                // ActualAmount in response get the new value; swapping the two lines would let
                // them see the old one.
                value.SortClient(actualAmountData);
                // The argument to OnPropertyChanged comes from
                // TemplateStateFilter.InstantiateWorker with a fixed key. Each setter in this file
                // uses a different key, so changing a key changes what listeners receive for that
                // property.
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(4648));
            }
        }
        public AwnAmountUnit AmountUnit
        {
            // The getter decodes the unit with CalculateClient, which also takes a looked-up
            // argument, and casts the result to AwnAmountUnit. A C# enum cast does no range check,
            // so a stored value outside the enum still comes back as that numeric enum value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (AwnAmountUnit)amountUnitData.CalculateClient(TemplateStateFilter.InstantiateWorker(4676));
            // The setter narrows the enum to char before storing it. Only underlying values that
            // fit in a char survive a round trip; in an unchecked context a larger value would be
            // truncated by the cast.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((char)value).RunClient(amountUnitData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(4688));
            }
        }

        /// <summary>
        /// CustomerAddress follows the string pattern that most properties here share:
        /// DestroyClient decodes the buffer into a string on each read, and CreateClient stores the
        /// new string into the same buffer.
        /// </summary>
        public string CustomerAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerAddressData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Nullable checks are disabled, so a null value reaches CreateClient without a
                // compiler warning; this setter adds no guard of its own.
                value.CreateClient(customerAddressData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(4712));
            }
        }

        public string CustomerCity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerCityData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerCityData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(4746));
            }
        }

        /// <summary>
        /// CustomerComment has its own buffer, separate from orderCommentData, so setting it leaves
        /// OrderComment unchanged.
        /// </summary>
        public string CustomerComment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerCommentData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerCommentData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(4774));
            }
        }

        public string CustomerCompany
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerCompanyData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerCompanyData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(4808));
            }
        }

        /// <summary>
        /// CustomerConsentGranted is the only stored boolean here. RemoveClient decodes it and
        /// PrepareClient encodes it in customerConsentGrantedData.
        /// </summary>
        public bool CustomerConsentGranted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerConsentGrantedData.RemoveClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.PrepareClient(customerConsentGrantedData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(4842));
            }
        }

        public string CustomerEmail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerEmailData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerEmailData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(4890));
            }
        }

        public string CustomerFax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerFaxData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerFaxData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(4920));
            }
        }


        public string CustomerFirstName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerFirstNameData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerFirstNameData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(4946));
            }
        }

        public string CustomerLastName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerLastNameData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerLastNameData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(4984));
            }
        }

        public string CustomerMobilePhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerMobilePhoneData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerMobilePhoneData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5020));
            }
        }

        public string CustomerNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerNumberData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerNumberData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5062));
            }
        }

        public string CustomerSocialAccount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerSocialAccountData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerSocialAccountData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5094));
            }
        }

        /// <summary>
        /// CustomerSocialProvider and CustomerSocialAccount use separate buffers and separate
        /// notifications, so setting one does not notify listeners of the other.
        /// </summary>
        public string CustomerSocialProvider
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerSocialProviderData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerSocialProviderData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5140));
            }
        }

        public string CustomerState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerStateData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerStateData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5188));
            }
        }

        public string CustomerTel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerTelData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerTelData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5218));
            }
        }

        public string CustomerTelOffice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerTelOfficeData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerTelOfficeData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5244));
            }
        }

        public string CustomerTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerTitleData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerTitleData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5282));
            }
        }

        public string CustomerVoIPAccount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerVoIPAccountData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerVoIPAccountData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5312));
            }
        }

        public string CustomerVoIPProvider
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerVoIPProviderData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerVoIPProviderData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5354));
            }
        }

        public string CustomerZip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => customerZipData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(customerZipData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5398));
            }
        }

        /// <summary>
        /// DataLength overrides the base member with the constant MaxDataSize2, so every AwnOrder
        /// reports the same length whatever values its properties hold.
        /// </summary>
        public override int DataLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => MaxDataSize2;
        }

        public string ExpertiseNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => expertiseNumberData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(expertiseNumberData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5424));
            }
        }

        /// <summary>
        /// GeneralUserId uses the plain single-buffer string pattern, unlike ItemNumber just below,
        /// so a set always takes effect in full.
        /// </summary>
        public string GeneralUserId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => generalUserIdData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(generalUserIdData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5458));
            }
        }

        /// <summary>
        /// IsOrderFinished is computed on each read and has no setter or notification of its own.
        /// It is true only when OrderRealDLoc decodes to a non-empty string and OrderState equals
        /// Finished; an order in state Finished with an empty real location reports false.
        /// </summary>
        public bool IsOrderFinished
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Both conditions are required. Checking OrderState alone would report an order as
                // finished even when no real location was recorded.
                if ((OrderRealDLoc.Length > 0) && (OrderState == AwnOrderState.Finished))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// IsOrderStarted applies the same test as IsOrderFinished but against
        /// AwnOrderState.Active, and it also needs a non-empty OrderRealDLoc.
        /// </summary>
        public bool IsOrderStarted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if ((OrderRealDLoc.Length > 0) && (OrderState == AwnOrderState.Active))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// ItemNumber returns the longer of its two stored copies and takes the second copy on a
        /// tie. For example, first "A123" and second "A12" gives "A123", while first "A12" and
        /// second "A12X" gives "A12X".
        /// </summary>
        public string ItemNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string firstValue = null;
                // PostError is called here only for its effect and its result is dropped; it runs
                // before ChangeError, and this order is kept.
                PostError();
                // The first copy is decoded only when ChangeError returns true; otherwise
                // firstValue keeps its initial value.
                if (ChangeError())
                {
                    firstValue = itemNumberFirstData.DestroyClient();
                }
                string secondValue = itemNumberSecondData.DestroyClient();
                // The comparison uses lengths, not contents, so two different strings of equal
                // length resolve to the second copy.
                if (secondValue.Length >= firstValue.Length)
                {
                    return secondValue;
                }
                return firstValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The first copy is written only when PostError returns false, but the second copy
                // is always written. After a set where PostError was true the copies can differ,
                // and the getter's length rule decides which one is returned.
                if (!PostError())
                {
                    value.CreateClient(itemNumberFirstData);
                }
                value.CreateClient(itemNumberSecondData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5488));
            }
        }

        public string MotorVehicleExpert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => motorVehicleExpertData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(motorVehicleExpertData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5512));
            }
        }

        /// <summary>
        /// The getter wraps nextInspectionData in a new AwnDateTime on each read instead of keeping
        /// a decoded instance.
        /// </summary>
        public AwnDateTime NextInspection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new AwnDateTime(nextInspectionData);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Array.CopyTo writes from index 0. A GetData result shorter than the buffer
                // leaves the remaining old bytes in place. A longer one throws ArgumentException
                // before anything is copied, so the notification below is skipped.
                value.GetData().CopyTo(nextInspectionData, 0);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5552));
            }
        }

        /// <summary>
        /// NominalAmount uses the same double helpers as ActualAmount but its own buffer, so the
        /// two amounts are independent.
        /// </summary>
        public double NominalAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => nominalAmountData.PopClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.SortClient(nominalAmountData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5584));
            }
        }

        public string OrderComment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => orderCommentData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(orderCommentData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5614));
            }
        }

        public string OrderDId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => orderDIdData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(orderDIdData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5642));
            }
        }

        /// <summary>
        /// Only OrderRealDLoc, not this planned value, feeds IsOrderStarted and IsOrderFinished.
        /// </summary>
        public string OrderPlannedDLoc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => orderPlannedDLocData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(orderPlannedDLocData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5662));
            }
        }

        /// <summary>
        /// OrderPlannedEnd is not checked against OrderPlannedStart here, so any pair of dates can
        /// be stored.
        /// </summary>
        public AwnDateTime OrderPlannedEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new AwnDateTime(orderPlannedEndData);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.GetData().CopyTo(orderPlannedEndData, 0);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5698));
            }
        }

        public string OrderPlannedGroup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => orderPlannedGroupData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(orderPlannedGroupData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5732));
            }
        }

        public AwnDateTime OrderPlannedStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new AwnDateTime(orderPlannedStartData);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.GetData().CopyTo(orderPlannedStartData, 0);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5770));
            }
        }

        /// <summary>
        /// OrderPlannedWorker keeps two copies like ItemNumber and applies the same length rule on
        /// read. Here, though, the first copy is read when PostError returns false rather than when
        /// ChangeError returns true.
        /// </summary>
        public string OrderPlannedWorker
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string firstValue = null;
                if (!PostError())
                {
                    firstValue = orderPlannedWorkerFirstData.DestroyClient();
                }
                string secondValue = orderPlannedWorkerSecondData.DestroyClient();
                // Example: first "AB" and second "ABCD" gives "ABCD"; first "ABCD" and second "AB"
                // gives "ABCD"; equal lengths give the second copy.
                if (secondValue.Length >= firstValue.Length)
                {
                    return secondValue;
                }
                return firstValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The first copy is always written. ChangeError then runs before PostError, and
                // the second copy is written only when PostError returns false, which reverses the
                // ItemNumber setter, where the second copy is the unconditional one.
                value.CreateClient(orderPlannedWorkerFirstData);
                ChangeError();
                if (!PostError())
                {
                    value.CreateClient(orderPlannedWorkerSecondData);
                }
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5808));
            }
        }

        public string OrderPlannedWorkerCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => orderPlannedWorkerCodeData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(orderPlannedWorkerCodeData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5848));
            }
        }

        /// <summary>
        /// OrderRealDLoc feeds both state flags through its length, so a value that reads back
        /// empty makes IsOrderStarted and IsOrderFinished false. Neither flag raises its own
        /// notification when this property changes.
        /// </summary>
        public string OrderRealDLoc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => orderRealDLocData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(orderRealDLocData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5896));
            }
        }

        /// <summary>
        /// OrderRealEnd is copied in under the same CopyTo rule as NextInspection: shorter data
        /// leaves old trailing bytes, and longer data throws.
        /// </summary>
        public AwnDateTime OrderRealEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new AwnDateTime(orderRealEndData);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.GetData().CopyTo(orderRealEndData, 0);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5926));
            }
        }

        public string OrderRealGroup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => orderRealGroupData.DestroyClient();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(orderRealGroupData);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5954));
            }
        }

        /// <summary>
        /// As with the other date properties, the notification fires only after the copy succeeds,
        /// because an exception from CopyTo skips OnPropertyChanged.
        /// </summary>
        public AwnDateTime OrderRealStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new AwnDateTime(orderRealStartData);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.GetData().CopyTo(orderRealStartData, 0);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(5986));
            }
        }
    }
}
