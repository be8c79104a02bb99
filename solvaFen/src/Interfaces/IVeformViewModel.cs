namespace solvaFen.Interfaces;
/// <summary>
/// a view model of the preset forms (Veforms)
/// </summary>
public interface IVeformViewModel : IInformViewModel
{
}
