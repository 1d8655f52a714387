using System.Text;

namespace CyneRa.PelleRio
{
	/// <summary>
	/// Plain form of a phone number.
	/// </summary>
	internal static class PhoneNumber
	{
		/// <summary>
		/// The digits of the number, with a leading '+' kept.
		/// </summary>
		internal static string SimplifyNumber(string number)
		{
			var digits = new StringBuilder();
			foreach (var c in number)
			{
				if (char.IsDigit(c) || (c == '+' && digits.Length == 0))
					digits.Append(c);
			}
			return digits.ToString();
		}
	}
}
