namespace solvaFen.Interfaces;
/// <summary>
/// a form view model that loads its table before it is shown, as the host opens it
/// </summary>
public interface IInformViewModel : IViewModel
{
    bool IsDialog { get; set; }
    bool CallFromFoxPro { get; set; }
    bool IsUnitTestModus { get; set; }
    bool IsSilent { get; }
    void LoadTable(bool userSettingsIgnore = false);
}
