using CyneRa.PelleRio.Interfaces;

namespace CyneRa.PelleRio.Exceptions;

/// <summary>
/// Thrown, if the Awn message was
/// not received correctly.
/// </summary>
public class AwnMessageException : AwnException
{
    // MESSAGE FOR REFERENCE //

    private readonly IAwnMessage _CollectionWorker;

    /// <summary>
    /// Init. exception with the message received.
    /// </summary>
    public AwnMessageException(IAwnMessage e) : base(e.Text)
    {
        _CollectionWorker = e;
    }

    /// <summary>
    /// Retrieve the awn message,
    /// if we even receive it.
    /// </summary>
    public IAwnMessage AwnMessage => _CollectionWorker;
}
