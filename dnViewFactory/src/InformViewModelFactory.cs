using solvaFen.Interfaces;
using System;
using System.Reflection;

namespace dnViewFactory
{
  /// <summary>
  /// Erstellt ein ViewModel zur Infomationsform der Minis.
  /// </summary>
  public static class InformViewModelFactory
  {
    /// <summary>
    /// Erstellt eine Instanz eines ViewModel zur Infomationsform des Minis.
    /// </summary>
    /// <param name="name">Der Name des Formulars.</param>
    /// <param name="parameter">Parameter, übergeben bei Initialisiserung in ViewModel.Init</param>
    /// <returns>IInformViewModel ViewModel zum einbinden ins UI</returns>
    public static IInformViewModel Create(string name, object parameter)
    {
      // A null, empty or whitespace name is rejected with ArgumentException.
      if (string.IsNullOrWhiteSpace(name)) throw new ArgumentException("Formularname ist leer!");

      IInformViewModel vm = null;

      Assembly ass = Assembly.Load("dnView");
      // Name "Foo" resolves to dnView.ViewModels.Informs.FooViewModel, ignoring case; unknown
      // names throw.
      Type type = ass.GetType("dnView.ViewModels.Informs." + name + "ViewModel", true, true);
      if (type != null)
      {
        vm = Activator.CreateInstance(type) as IInformViewModel;
      }
      // Returns null when the resolved type does not implement IInformViewModel, so Init is never
      // called on it.
      if (vm == null) return null;

      vm.Init(parameter);
      return vm;
    }
  }
}
