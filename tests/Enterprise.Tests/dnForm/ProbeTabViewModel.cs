// A view model of the tests: dnView's view models can't be created under Mono (no WPF), so
// RequestHandler's reading of a selection is checked on this one.
using System;
using solvaFen.Interfaces;

namespace Enterprise.Tests.dnForm
{
    /// <summary>
    /// A silent table view model whose selection is the parameter it was initialized with.
    /// </summary>
    public class ProbeTabViewModel : ITabViewModel
    {
        public bool IsDialog { get; set; }
        public bool CallFromFoxPro { get; set; }
        public bool IsUnitTestModus { get; set; }
        public bool IsSilent => true;
        public object SelectedValue { get; private set; }
        public bool? DialogResult => null;
        public string PrimaryKey { get; set; }

        public void Init(object parameter) => SelectedValue = parameter;
        public void LoadTable(bool userSettingsIgnore = false) { }
        public void ShowView() => throw new InvalidOperationException("A silent view model is not shown.");
    }
}
