/*
 * Wraps an execute action and an optional predicate as an ICommand. Execute checks CanExecute
 * first, so a command built without a predicate always runs.
 */
namespace solvaFen;
[Serializable]
public class DelegateCommand : ICommand
{
	private readonly Predicate<object>? _canExecute;
	private readonly Action<object> _execute;

	public event EventHandler? CanExecuteChanged;

	public DelegateCommand(Action<object> execute) : this(execute, null)
	{
	}

	public DelegateCommand(Action<object> execute, Predicate<object>? canExecute)
	{
		_execute = execute;
		_canExecute = canExecute;
	}

	public bool CanExecute(object? parameter)
	{
		if (_canExecute is null) return true;

		return _canExecute(parameter!);
	}

	public void Execute(object? parameter)
	{
		if (CanExecute(parameter))
		{
			_execute(parameter!);
		}
	}
	public void RaiseCanExecuteChanged()
	{
		// Listeners query CanExecute again only when this method is called; nothing in this class
		// raises the event on its own.
		CanExecuteChanged?.Invoke(this, EventArgs.Empty);
	}
}
