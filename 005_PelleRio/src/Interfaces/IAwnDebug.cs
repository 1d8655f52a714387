namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnDebug
    {
        bool Enabled { get; set; }

        void WriteLine(string message);

        void WriteLine(string message, bool alwaysOn);
    }
}
