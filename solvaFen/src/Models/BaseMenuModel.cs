namespace solvaFen.Models;
/// <summary>
/// base class for menu items
/// </summary>
public abstract class BaseMenuModel : BaseDataColumnModel, IBaseMenuModel
{
    #region private fields
    /// <summary>
    /// Held as object so either a ContextMenu or a MenuItem can be stored without a common base
    /// type.
    /// </summary>
    private object? _control;
    /// <summary>
    /// Null means the item has no children; replacing the list raises a change, but adding to it
    /// does not.
    /// </summary>
    private IList<IBaseMenuModel>? _submenues;
    /// <summary>
    /// Null leaves the item without an action; the setter notifies so a bound MenuItem picks up a
    /// command assigned later.
    /// </summary>
    private ICommand? _command;
    private bool _isSelected;
    #endregion private fields
    /// <summary>
    /// visual ui element e.g. ContextMenu (submenu) or MenuItem (parent menu)
    /// </summary>
    public object? Control
    {
        get => _control;
        set
        {
            _control = value;
            OnPropertyChanged();
        }
    }
    /// <summary>
    /// child submenu items
    /// </summary>
    public IList<IBaseMenuModel>? SubMenues
    {
        get => _submenues;
        set
        {
            _submenues = value;
            OnPropertyChanged();
        }
    }
    /// <summary>
    /// a command to be executed when user clicks on menu item
    /// </summary>
    public ICommand? Command
    {
        get => _command;
        set
        {
            _command = value;
            OnPropertyChanged();
        }
    }
    /// <summary>
    /// menu item is selected
    /// </summary>
    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            _isSelected = value;
            OnPropertyChanged();
        }
    }
}
