/*
 * Keeps a file path in the inherited Data value and can delete that file when disposed; setting
 * FileName clears the delete flag, so a flag set for one path never deletes a later one.
 */
using System.Runtime.CompilerServices;
using CyneRa.PelleRio.Interfaces;

namespace CyneRa.PelleRio;

public partial class AwnFile : AwnData, IAwnFile
{
    private bool m_Mapping;

    /// <summary>
    /// Gets or sets the value indicating whether to delete the file on dispose.
    /// </summary>
    public bool DeleteFileOnDispose
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => m_Mapping;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            m_Mapping = value;
            OnPropertyChanged(nameof(DeleteFileOnDispose));
        }
    }

    public string? FileName
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Data;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Data = value;
            m_Mapping = false;

            OnPropertyChanged(nameof(FileName));
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object Clone()
    {
        return new AwnFile((IAwnData)this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
        lock (this)
        {
            try
            {
                // The file is deleted only when disposing is true and DeleteFileOnDispose is set;
                // with false the file stays.
                if (disposing)
                {
                    if (m_Mapping)
                    {
                        File.Delete(Data!);
                    }
                }
            }
            finally
            {
                // Runs even if File.Delete throws, so base cleanup is never skipped.
                base.Dispose(disposing);
            }
        }
    }
}
