namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnMessage : IAwnObject
    {
        int Number { get; set; }

        string Text { get; set; }

        AwnMessageSeverity Severity { get; set; }
    }
}
