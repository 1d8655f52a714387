// Stand-in for MvvmGen (not served), written from its callers in 002: the base of the view models.
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MvvmGen.ViewModels;

public class ViewModelBase : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
