using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnData
    {
        string Data { get; set; }

        int DataLength { get; }

        void LoadFromStream(Stream stream, int numberOfCharacters);

        Task LoadFromStreamAsync(Stream inputStream, int numberOfCharacters);

        Task LoadFromStreamAsync(Stream inputStream, int numberOfCharacters, CancellationToken cancellationToken);

        void SaveToStream(Stream outputStream);

        Task SaveToStreamAsync(Stream outputStream);

        Task SaveToStreamAsync(Stream outputStream, CancellationToken cancellationToken);
    }
}
