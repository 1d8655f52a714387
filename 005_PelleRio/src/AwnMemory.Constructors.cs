using CyneRa.PelleRio.Interfaces;
using System.IO;

namespace CyneRa.PelleRio
{
    public partial class AwnMemory
    {
        public AwnMemory() : this(new MemoryStream())
        {
        }

        public AwnMemory(MemoryStream stream)
        {
            recordClient = stream;
        }

        /// <summary>
        /// A copy of other data; the memory is copied when the source has some, else it starts empty.
        /// </summary>
        public AwnMemory(IAwnData copySource) : base(copySource)
        {
            recordClient = new MemoryStream();
            (copySource as IAwnMemory)?.MemoryData?.WriteTo(recordClient);
        }
    }
}
