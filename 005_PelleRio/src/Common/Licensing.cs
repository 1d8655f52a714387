namespace CyneRa.PelleRio
{
    /// <summary>
    /// Property names raised by <see cref="AwnFile"/>.
    /// </summary>
    internal static class Licensing
    {
        internal static readonly string z = nameof(AwnFile.DeleteFileOnDispose);
        internal static readonly string A = nameof(AwnFile.FileName);
    }
}
