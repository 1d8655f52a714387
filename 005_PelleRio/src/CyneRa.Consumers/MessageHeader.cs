using CyneRa.PelleRio;

namespace CyneRa.Consumers;

/// <summary>
/// What a service hands its login object to send: who sends, the action and the ready object.
/// </summary>
internal sealed class MessageHeader
{
	internal bool Debug { get; set; }

	internal string DId { get; set; }

	internal string DLoc { get; set; }

	/// <summary>The network manager's reply that the service found it by.</summary>
	internal string ID { get; set; }

	internal AwnTransactionId TID { get; set; }

	internal AwnReady Ready { get; set; }

	internal MessageTypes Type { get; set; }

	internal MessageValues Message { get; set; }
}

internal enum MessageTypes
{
	Request,
}

/// <summary>
/// The action of a login object, by its action code.
/// </summary>
internal enum MessageValues
{
	Announcement = AwnAction.Announce,
	Login = AwnAction.Login,
	Logoff = AwnAction.Logoff,
}
