/*
 * Holds an order as a fixed-layout record of 68 byte-array fields, two bytes per character, 3694
 * bytes (1847 characters) in all. The constructor sizes every field, and GetSegments lists the
 * same buffers in the order used on the stream. SaveToStream writes that sequence, and
 * LoadFromStream reads it back into the existing buffers, then checks the byte total against the
 * length it was given. The copy constructor joins the two: it saves another order into memory and
 * loads it into a freshly sized record.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;
using CyneRa.Filter;
using PelleRio.Net.Watchers;

namespace CyneRa.PelleRio
{
    public sealed partial class AwnOrder : AwnData, INotifyPropertyChanged, ICloneable, IAwnOrder
    {
        /// <summary>
        /// A blank order. Field widths in bytes (two per character); the record holds 1847 characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AwnOrder()
        {
            actualAmountData = new byte[16];
            amountUnitData = new byte[2];
            customerAddressData = new byte[80];
            customerCityData = new byte[60];
            customerCompanyData = new byte[80];
            customerEmailData = new byte[80];
            customerFaxData = new byte[40];
            customerFirstNameData = new byte[60];
            customerLastNameData = new byte[60];
            customerMobilePhoneData = new byte[40];
            customerNumberData = new byte[40];
            customerSocialAccountData = new byte[80];
            customerSocialProviderData = new byte[40];
            customerStateData = new byte[40];
            customerTelData = new byte[40];
            customerTelOfficeData = new byte[40];
            customerTitleData = new byte[40];
            customerCommentData = new byte[200];
            customerVoIPAccountData = new byte[80];
            customerVoIPProviderData = new byte[40];
            customerZipData = new byte[20];
            customerConsentGrantedData = new byte[2];
            motorVehicleExpertData = new byte[60];
            expertiseNumberData = new byte[40];
            itemNumberFirstData = new byte[20];
            itemNumberSecondData = new byte[80];
            nextInspectionData = new byte[28];
            nominalAmountData = new byte[16];
            orderCommentData = new byte[200];
            orderDIdData = new byte[20];
            orderPlannedDLocData = new byte[20];
            orderPlannedEndData = new byte[28];
            orderPlannedGroupData = new byte[20];
            orderPlannedStartData = new byte[28];
            orderPlannedWorkerFirstData = new byte[20];
            orderPlannedWorkerSecondData = new byte[160];
            orderPlannedWorkerCodeData = new byte[20];
            orderRealDLocData = new byte[20];
            orderRealEndData = new byte[28];
            orderRealGroupData = new byte[20];
            orderRealStartData = new byte[28];
            orderRealWorkerFirstData = new byte[20];
            orderTextData = new byte[200];
            vehicleCustomerNumberData = new byte[40];
            vehicleDBNumberData = new byte[40];
            vehicleLicensePlateData = new byte[20];
            vehicleIdentificationNumberData = new byte[36];
            vehicleKbaNumberData = new byte[20];
            vehicleManufacturerData = new byte[60];
            vehicleModelData = new byte[60];
            generalUserIdData = new byte[40];
            vehicleMileageData = new byte[12];
            vehicleLastVisitData = new byte[28];
            permissionData = new byte[2];
            vehicleCategoryData = new byte[12];
            vehicleKbaNumber1FirstData = new byte[20];
            vehicleTypeKeyData = new byte[20];
            vehicleTecDocKeyData = new byte[20];
            vehicleCountryIdData = new byte[12];
            vehicleGovernmentIdData = new byte[18];
            vehicleLocationData = new byte[60];
            orderRealWorkerCodeData = new byte[20];
            orderRealWorkerSecondData = new byte[160];
            orderSecurityTokenData = new byte[80];
            vehicleKbaNumber1SecondData = new byte[40];
            reservedData = new byte[614];
            orderStateData = new byte[2];
            resultCodeData = new byte[2];

            // This loop must follow the allocations because GetSegments reads the fields and would
            // otherwise yield null entries; each buffer is passed to Getter.InstantiateClient in
            // the record order, not the allocation order above.
            foreach (byte[] segment in GetSegments())
            {
                Getter.InstantiateClient(segment);
            }
        }

        /// <summary>
        /// A copy of another order, taken through its record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AwnOrder(IAwnOrder copySource) : this()
        {
            // this() has already sized every buffer, so the load below fills existing arrays
            // rather than creating new ones.
            using (var stream = new MemoryStream())
            {
                copySource.SaveToStream(stream);
                // The stream position is at the end after writing; without rewinding, the load
                // would read nothing and fail the length check.
                stream.Position = 0;
                // The source's DataLength is taken as the expected character count, so a source
                // whose record is not 1847 characters (3694 bytes) makes LoadFromStream throw
                // here.
                LoadFromStream(stream, copySource.DataLength);
            }
        }

        /// <summary>
        /// The segments are written back to back with no separators or length prefixes, so the
        /// layout depends only on the GetSegments order and the field sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SaveToStream(Stream outputStream)
        {
            foreach (byte[] segment in GetSegments())
            {
                outputStream.Write(segment, 0, segment.Length);
            }
        }

        /// <summary>
        /// The length parameter counts characters, so it is doubled to get bytes: a full record
        /// gives 3694 bytes read against 1847 × 2 = 3694.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadFromStream(Stream stream, int length)
        {
            int bytesRead = 0;
            foreach (byte[] segment in GetSegments())
            {
                // Passing false lets ReadAtLeast return a short count at end of stream instead of
                // throwing; because the minimum equals the buffer size, each call fills its
                // segment completely unless the data runs out.
                bytesRead += stream.ReadAtLeast(segment, segment.Length, false);
            }

            // On a short stream the earlier segments are already overwritten before this throws,
            // so the order is left partly loaded. Bytes beyond the record are not read and do not
            // trigger the check.
            if (bytesRead != length * 2)
            {
                // The message embeds both the expected byte count and the number actually read.
                throw new IOException(TemplateStateFilter.InstantiateWorker(15106) + length * 2
                                      + TemplateStateFilter.InstantiateWorker(3634) + bytesRead
                                      + TemplateStateFilter.InstantiateWorker(2974));
            }
        }

        /// <summary>
        /// The array is new on each call, but its entries are the field buffers themselves, so
        /// writes into a segment change the order's data. The sequence is the wire layout:
        /// reordering, adding or resizing an entry changes where every later field falls in saved
        /// records, and each of the 68 allocated fields appears exactly once.
        /// </summary>
        private byte[][] GetSegments()
        {
            return new byte[][]
            {
                actualAmountData,
                amountUnitData,
                customerAddressData,
                customerCityData,
                customerCompanyData,
                customerEmailData,
                customerFaxData,
                customerFirstNameData,
                customerLastNameData,
                customerMobilePhoneData,
                customerNumberData,
                customerSocialAccountData,
                customerSocialProviderData,
                customerStateData,
                customerTelData,
                customerTelOfficeData,
                customerTitleData,
                orderRealWorkerFirstData,
                orderTextData,
                orderStateData,
                vehicleCustomerNumberData,
                vehicleDBNumberData,
                vehicleLicensePlateData,
                vehicleIdentificationNumberData,
                vehicleKbaNumberData,
                vehicleManufacturerData,
                vehicleModelData,
                vehicleMileageData,
                vehicleLastVisitData,
                resultCodeData,
                permissionData,
                customerCommentData,
                customerVoIPAccountData,
                customerVoIPProviderData,
                customerZipData,
                customerConsentGrantedData,
                motorVehicleExpertData,
                expertiseNumberData,
                itemNumberFirstData,
                vehicleCategoryData,
                vehicleKbaNumber1FirstData,
                vehicleTypeKeyData,
                vehicleTecDocKeyData,
                vehicleCountryIdData,
                itemNumberSecondData,
                nextInspectionData,
                nominalAmountData,
                orderCommentData,
                orderDIdData,
                vehicleGovernmentIdData,
                vehicleLocationData,
                orderPlannedDLocData,
                orderRealWorkerCodeData,
                orderPlannedEndData,
                orderRealWorkerSecondData,
                orderPlannedGroupData,
                orderPlannedStartData,
                orderPlannedWorkerFirstData,
                orderSecurityTokenData,
                orderPlannedWorkerSecondData,
                orderPlannedWorkerCodeData,
                orderRealDLocData,
                orderRealEndData,
                orderRealGroupData,
                orderRealStartData,
                generalUserIdData,
                vehicleKbaNumber1SecondData,
                reservedData,
            };
        }

        /// <summary>
        /// Returns a constant false and reads no state.
        /// </summary>
        internal static bool PostError()
        {
            return false;
        }

        /// <summary>
        /// Returns a constant true and reads no state.
        /// </summary>
        internal static bool ChangeError()
        {
            return true;
        }
    }
}
