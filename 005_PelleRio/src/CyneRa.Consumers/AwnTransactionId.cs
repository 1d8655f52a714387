namespace CyneRa.Consumers;

/// <summary>
/// Transaction id of a packet, in hexadecimal.
/// </summary>
internal sealed class AwnTransactionId
{
	private readonly string m_Id;

	internal AwnTransactionId(string id)
	{
		m_Id = id;
	}

	public override string ToString() => m_Id;
}
