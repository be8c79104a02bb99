using solvaFen.Interfaces;
using System;
using System.Reflection;

namespace dnViewFactory
{
  public static class LiformViewModelFactory
  {
    /// <summary>
    /// Erstellt eine Instanz eines ViewModel zu den Formularen ohne Datenauswahl.
    /// </summary>
    /// <param name="name">Der Name des Formulars.</param>
    /// <param name="parameter">Parameter, übergeben bei Initialisiserung in ViewModel.Init</param>
    /// <returns>ITabViewModel ViewModel zum einbinden ins UI</returns>
    public static ITabViewModel Create(string name, object parameter)
    {
      // Unlike the Assignment and Freeform factories, this throws ArgumentException, not
      // ArgumentNullException.
      if (string.IsNullOrWhiteSpace(name))
        throw new ArgumentException("Formularname ist leer!");

      ITabViewModel vm = null;

      Assembly ass = Assembly.Load("dnView");
      // Case-insensitive lookup in the Liforms namespace; a missing type throws instead of
      // returning null.
      Type type = ass.GetType("dnView.ViewModels.Liforms." + name + "ViewModel", true, true);
      if (type != null)
      {
        vm = Activator.CreateInstance(type) as ITabViewModel;
      }

      // Null here means the type exists but is not an ITabViewModel; Init is then skipped.
      if (vm == null)  return null;

      vm.Init(parameter);

      return vm;
    }
  }
}
