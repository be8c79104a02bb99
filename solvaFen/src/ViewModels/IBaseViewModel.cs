namespace solvaFen.ViewModels;
/// <summary>
/// a view model that owns a dialog
/// </summary>
public interface IBaseViewModel
{
}
