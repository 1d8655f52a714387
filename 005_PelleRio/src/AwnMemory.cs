/*
 * Holds a MemoryStream as the send/receive buffer, raises a change notification whenever that
 * stream is replaced, clones through the constructor that takes IAwnData, and closes the stream on
 * disposal before base disposal runs.
 */
using CyneRa.PelleRio.Interfaces;
using System;
using System.IO;

namespace CyneRa.PelleRio
{
    /// <summary>
    /// Send/receive memory object
    /// </summary>
    public partial class AwnMemory : AwnData, IAwnMemory, ICloneable
    {

#pragma warning disable CA2235 // Mark all non-serializable fields as 'NonSerialized'
        /// <summary>
        /// Backing field for MemoryData; it may be null, which Dispose tolerates.
        /// </summary>
        private MemoryStream recordClient;
#pragma warning restore CA2235 // Mark all non-serializable fields as 'NonSerialized'
        /// <summary>
        /// Send-Receive buffer
        /// </summary>
        public MemoryStream MemoryData
        {
            get => recordClient;
            set
            {
                recordClient = value;
                // Raised after assignment, so listeners read the new stream, and raised even when
                // the same instance is set again.
                OnPropertyChanged(nameof(MemoryData));
            }
        }

        /// <summary>
        /// Passes this object, typed as IAwnData, to the constructor that takes IAwnData.
        /// </summary>
        public override object Clone() => new AwnMemory((IAwnData)this);


        protected override void Dispose(bool e)
        {
            try
            {
                if (e)
                {
                    // The stream is closed only when e is true.
                    recordClient?.Close();
                }
            }
            finally
            {
#pragma warning disable CS8631 // The type cannot be used as type parameter in the generic type or method. Nullability of type argument doesn't match constraint type.
                // Runs in finally so base disposal still happens if Close throws.
                base.Dispose(e);
#pragma warning restore CS8631 // The type cannot be used as type parameter in the generic type or method. Nullability of type argument doesn't match constraint type.
            }
        }
    }
}
