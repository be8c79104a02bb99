namespace solvaFen.Interfaces;
/// <summary>
/// a form view model whose selection goes back to the caller
/// </summary>
public interface ITabViewModel : IInformViewModel
{
    object SelectedValue { get; }
    bool? DialogResult { get; }
    string PrimaryKey { get; set; }
}
