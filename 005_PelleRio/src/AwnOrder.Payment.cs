using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CyneRa.PelleRio.Interfaces;

namespace CyneRa.PelleRio
{
	public sealed partial class AwnOrder : AwnData, IAwnOrder
	{
		/// <summary>
		/// Saves an AWN order to a stream, giving up after twenty seconds
		/// </summary>
		/// <param name="outputStream">Output stream</param>
		/// <returns>Task</returns>
		public async Task SaveToStreamAsync(Stream outputStream)
		{
			using var timeoutSource = new CancellationTokenSource(TimeSpan.FromSeconds(20d));
			await SaveToStreamAsync(outputStream, timeoutSource.Token).ConfigureAwait(false);
		}

		/// <summary>
		/// Saves an AWN order to a stream
		/// </summary>
		/// <param name="outputStream">Output stream</param>
		/// <param name="cancellationToken">Cancellation token</param>
		/// <returns>Task</returns>
		public new async Task SaveToStreamAsync(Stream outputStream, CancellationToken cancellationToken)
		{
			double amount = Math.Round(Amount, 2);
			var stringData = GetInternalHeader()
				+ ExternalId + "," + ((int)Operation).ToString(CultureInfo.InvariantCulture) + "," + ((int)PaymentMethod).ToString(CultureInfo.InvariantCulture) +
				"," +
				((int)Currency).ToString(CultureInfo.InvariantCulture) + "," +
				amount.ToString("F2", CultureInfo.InvariantCulture) + "," +
				"," +
				InfoLine1 + "," + InfoLine2 + "," + InfoLine3 +
				"," + ((int)ServiceType).ToString(CultureInfo.InvariantCulture) +
				"," +
				(string.IsNullOrEmpty(Recipient) ? "" : PhoneNumber.SimplifyNumber(Recipient)) +
				"," +
				gPartnerReferenceId;

			var dataBytes = Encoding.UTF8.GetBytes(stringData);
			await outputStream.WriteAsync(dataBytes, 0, dataBytes.Length, cancellationToken).ConfigureAwait(false);
		}

		/// <summary>Amount of the order</summary>
		public double Amount { get; set; }

		/// <summary>Id of the order outside asanetwork</summary>
		public string ExternalId { get; set; }

		/// <summary>Operation code of the order</summary>
		public int Operation { get; set; }

		/// <summary>Payment method code</summary>
		public int PaymentMethod { get; set; }

		/// <summary>Currency code</summary>
		public int Currency { get; set; }

		/// <summary>First line of information</summary>
		public string InfoLine1 { get; set; }

		/// <summary>Second line of information</summary>
		public string InfoLine2 { get; set; }

		/// <summary>Third line of information</summary>
		public string InfoLine3 { get; set; }

		/// <summary>Service type code</summary>
		public int ServiceType { get; set; }

		/// <summary>Phone number of the recipient</summary>
		public string Recipient { get; set; }

		/// <summary>Reference id of the partner</summary>
		public string gPartnerReferenceId { get; set; }

		/// <summary>
		/// Leads a line with the service id of the order
		/// </summary>
		private string GetInternalHeader()
		{
			return OrderDId + ",";
		}
	}
}
