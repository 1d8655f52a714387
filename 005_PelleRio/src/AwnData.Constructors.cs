using System;
using System.IO;
using CyneRa.PelleRio.Interfaces;

namespace CyneRa.PelleRio
{
    public partial class AwnData
    {
        public AwnData()
        {
            m_Val = Array.Empty<byte>();
        }

        public AwnData(string data) : this()
        {
            Data = data;
        }

        public AwnData(IAwnData copySource) : this()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                copySource.SaveToStream(stream);
                stream.Position = 0;
                LoadFromStream(stream, copySource.DataLength);
            }
        }
    }
}
