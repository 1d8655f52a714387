using System.Runtime.CompilerServices;
using CyneRa.Filter;

namespace PelleRio.Net.Watchers
{
    /// <summary>
    /// Prepares the string table before a type that reads it starts.
    /// </summary>
    internal static class FacadeWorker
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeWorker()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TemplateStateFilter).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            InitializeWorker();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareWorker()
        {
            InitializeWorker();
        }
    }
}
