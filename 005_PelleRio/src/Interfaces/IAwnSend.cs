namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnSend : IAwnObject
    {
        IAwnData Data { get; set; }

        AwnOperation Operation { get; set; }

        IAwnReference Reference { get; set; }

        int Pos { get; set; }

        /// <summary>
        /// The data sent: the text of direct data, else the name of the file that holds it.
        /// </summary>
        string Result { get; }
    }
}
