// Stand-in for MvvmGen (not served), written from its callers in 002 and 003: the command that
// the generator creates for each [Command] method.
using System.Windows.Input;

namespace MvvmGen.Commands;

public class DelegateCommand(Action execute, Func<bool>? canExecute = null) : ICommand
{
    public event EventHandler? CanExecuteChanged;

    public bool CanExecute(object? parameter) => canExecute?.Invoke() ?? true;

    public void Execute(object? parameter) => execute();

    public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
}
