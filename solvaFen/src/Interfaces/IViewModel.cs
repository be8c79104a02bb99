namespace solvaFen.Interfaces;
/// <summary>
/// a view model the factories create by name: initialized with the caller's parameter, then shown
/// </summary>
public interface IViewModel
{
    void Init(object parameter);
    void ShowView();
}
