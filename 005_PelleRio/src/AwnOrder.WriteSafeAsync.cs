/*
 * Serializes an order by writing a long, fixed sequence of byte-array fields to a stream the
 * caller supplies, one awaited write per field. Nothing is written between the fields: no length
 * prefixes, tags or separators. The stream therefore ends up holding only the arrays joined end to
 * end. Each field's place in the output comes from the order of the statements plus the lengths of
 * every array written before it, so anything that reads this data back must get those lengths from
 * somewhere other than this output.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using CyneRa.PelleRio.Interfaces;

namespace CyneRa.PelleRio
{
    public sealed partial class AwnOrder : AwnData, IAwnOrder
    {
        /// <summary>
        /// Each write is awaited before the next one starts, so the buffers reach the stream
        /// strictly in sequence and never interleave. ConfigureAwait(false) lets each continuation
        /// resume without the captured context. The token goes to every write, so cancellation can
        /// stop the sequence partway. When a write is cancelled or fails, the earlier fields are
        /// already in the stream, the later ones are not written, and the exception reaches the
        /// caller.
        /// </summary>
        private async Task WriteSafeAsync(Stream outputStream, CancellationToken cancellationToken)
        {
            // Offset 0 with the array's own Length writes the whole array. An empty array writes
            // zero bytes and takes no space. A null field throws when its Length is read, before
            // any of that field's bytes are written, and the fields after it are never written.
            await outputStream.WriteAsync(actualAmountData, 0, actualAmountData.Length, cancellationToken).ConfigureAwait(false);
            // Worked offsets: if actualAmountData holds 8 bytes and amountUnitData holds 3, the
            // first customer field below starts 11 bytes into what this method writes. Every later
            // offset is found the same way, by summing all earlier lengths.
            await outputStream.WriteAsync(amountUnitData, 0, amountUnitData.Length, cancellationToken).ConfigureAwait(false);
            // The customer fields from here on are contiguous, but other customer fields come
            // again further down. The statement order is the layout itself, not a grouping by
            // name. Moving any line changes the offset of every field after it.
            await outputStream.WriteAsync(customerAddressData, 0, customerAddressData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerCityData, 0, customerCityData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerCompanyData, 0, customerCompanyData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerEmailData, 0, customerEmailData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerFaxData, 0, customerFaxData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerFirstNameData, 0, customerFirstNameData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerLastNameData, 0, customerLastNameData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerMobilePhoneData, 0, customerMobilePhoneData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerNumberData, 0, customerNumberData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerSocialAccountData, 0, customerSocialAccountData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerSocialProviderData, 0, customerSocialProviderData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerStateData, 0, customerStateData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerTelData, 0, customerTelData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerTelOfficeData, 0, customerTelOfficeData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerTitleData, 0, customerTitleData.Length, cancellationToken).ConfigureAwait(false);
            // Order and vehicle fields are interleaved with customer fields from here on. Keep the
            // sequence exactly as it is, even where related fields look like they belong together.
            await outputStream.WriteAsync(orderRealWorkerFirstData, 0, orderRealWorkerFirstData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderTextData, 0, orderTextData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderStateData, 0, orderStateData.Length, cancellationToken).ConfigureAwait(false);
            // Each vehicle field is written as the raw bytes already held in its array. This
            // method applies no encoding, padding or trimming, so any fixed width must already be
            // present in the array.
            await outputStream.WriteAsync(vehicleCustomerNumberData, 0, vehicleCustomerNumberData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleDBNumberData, 0, vehicleDBNumberData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleLicensePlateData, 0, vehicleLicensePlateData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleIdentificationNumberData, 0, vehicleIdentificationNumberData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleKbaNumberData, 0, vehicleKbaNumberData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleManufacturerData, 0, vehicleManufacturerData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleModelData, 0, vehicleModelData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleMileageData, 0, vehicleMileageData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleLastVisitData, 0, vehicleLastVisitData.Length, cancellationToken).ConfigureAwait(false);
            // These fields continue the same flat sequence. No marker separates one group of names
            // from the next.
            await outputStream.WriteAsync(resultCodeData, 0, resultCodeData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(permissionData, 0, permissionData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerCommentData, 0, customerCommentData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerVoIPAccountData, 0, customerVoIPAccountData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerVoIPProviderData, 0, customerVoIPProviderData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerZipData, 0, customerZipData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(customerConsentGrantedData, 0, customerConsentGrantedData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(motorVehicleExpertData, 0, motorVehicleExpertData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(expertiseNumberData, 0, expertiseNumberData.Length, cancellationToken).ConfigureAwait(false);
            // The First and Second pairs, such as itemNumberFirstData here and
            // itemNumberSecondData below, are not adjacent in the output. Each pair member sits at
            // its own offset, determined by everything written before it.
            await outputStream.WriteAsync(itemNumberFirstData, 0, itemNumberFirstData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleCategoryData, 0, vehicleCategoryData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleKbaNumber1FirstData, 0, vehicleKbaNumber1FirstData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleTypeKeyData, 0, vehicleTypeKeyData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleTecDocKeyData, 0, vehicleTecDocKeyData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleCountryIdData, 0, vehicleCountryIdData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(itemNumberSecondData, 0, itemNumberSecondData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(nextInspectionData, 0, nextInspectionData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(nominalAmountData, 0, nominalAmountData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderCommentData, 0, orderCommentData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderDIdData, 0, orderDIdData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleGovernmentIdData, 0, vehicleGovernmentIdData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleLocationData, 0, vehicleLocationData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderPlannedDLocData, 0, orderPlannedDLocData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderRealWorkerCodeData, 0, orderRealWorkerCodeData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderPlannedEndData, 0, orderPlannedEndData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderRealWorkerSecondData, 0, orderRealWorkerSecondData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderPlannedGroupData, 0, orderPlannedGroupData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderPlannedStartData, 0, orderPlannedStartData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderPlannedWorkerFirstData, 0, orderPlannedWorkerFirstData.Length, cancellationToken).ConfigureAwait(false);
            // Like every other field, the token's array goes out unchanged. This method neither
            // reads nor transforms its contents.
            await outputStream.WriteAsync(orderSecurityTokenData, 0, orderSecurityTokenData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderPlannedWorkerSecondData, 0, orderPlannedWorkerSecondData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderPlannedWorkerCodeData, 0, orderPlannedWorkerCodeData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderRealDLocData, 0, orderRealDLocData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderRealEndData, 0, orderRealEndData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderRealGroupData, 0, orderRealGroupData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(orderRealStartData, 0, orderRealStartData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(generalUserIdData, 0, generalUserIdData.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(vehicleKbaNumber1SecondData, 0, vehicleKbaNumber1SecondData.Length, cancellationToken).ConfigureAwait(false);
            // reservedData is the final write, so adding a field after it changes only the total
            // length and leaves every existing offset as it was. The method ends without flushing
            // or closing the stream, so flushing and disposal remain the caller's job.
            await outputStream.WriteAsync(reservedData, 0, reservedData.Length, cancellationToken).ConfigureAwait(false);
        }
    }
}
