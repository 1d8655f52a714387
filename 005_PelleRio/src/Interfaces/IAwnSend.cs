namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnSend : IAwnObject
    {
        IAwnData Data { get; set; }

        AwnOperation Operation { get; set; }

        IAwnReference Reference { get; set; }

        int Pos { get; set; }

        /// <summary>
        /// The text of the data sent; for a file, its name.
        /// </summary>
        string Result { get; }
    }
}
