/*
 * Defines an abstract base for objects that carry a header, can be cloned, and that subclasses
 * save to or load from streams, both synchronously and asynchronously. The header is created in
 * the constructor and replaced only through the Header setter, which raises PropertyChanged, and
 * ToString returns the header's text.
 */
using CyneRa.PelleRio.Interfaces;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.IO;
using static CyneRa.Filter.TemplateStateFilter;
using System.Threading.Tasks;
using System.Threading;

namespace CyneRa.PelleRio
{
    public abstract class AwnObject
        : ICloneable,
            IAwnObject,
            INotifyPropertyChanged
    {
        private IAwnHeader m_Header;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AwnObject()
        {
            // Starting with a header means ToString and Header work before anything is assigned.
            m_Header = new AwnHeader();
        }

        public IAwnHeader Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => m_Header;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null value, or any IAwnHeader that is not an AwnHeader, is replaced by a new
                // AwnHeader, so the field never becomes null.
                m_Header = value as AwnHeader ?? new AwnHeader();
                OnPropertyChanged(InstantiateWorker(4632));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() =>
            m_Header.ToString();

        public abstract void SaveToStream(Stream s, bool force);
        public abstract Task SaveToStreamAsync(Stream s, bool force);
        public abstract Task SaveToStreamAsync(Stream s, bool force, CancellationToken cancellationToken);
        /// <summary>
        /// Subclasses return whether the load succeeded.
        /// </summary>
        public abstract bool LoadFromStream(Stream s, bool force);
        public abstract Task<bool> LoadFromStreamAsync(Stream s, bool force);
        public abstract Task<bool> LoadFromStreamAsync(Stream s, bool force, CancellationToken cancellationToken);

        public abstract object Clone();

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged(string e)
        {
            // With no subscribers, the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
