using CyneRa.PelleRio.Interfaces;
using System.IO;

namespace CyneRa.PelleRio
{
    /// <summary>
    /// Send/receive memory object whose content is sent encrypted
    /// </summary>
    public sealed class AwnEncryptedMemory : AwnMemory, IAwnEncryptedMemory
    {
        public AwnEncryptedMemory()
        {
        }

        public AwnEncryptedMemory(MemoryStream stream) : base(stream)
        {
        }

        public AwnEncryptedMemory(IAwnData copySource) : base(copySource)
        {
        }

        public override object Clone() => new AwnEncryptedMemory((IAwnData)this);
    }
}
