using solvaFen.Interfaces;
using System;
using System.Reflection;

namespace dnViewFactory
{
  public static class SuformViewModelFactory
  {
    /// <summary>
    /// Erstellt eine Instanz eines ViewModel zu den Formularen des Missions-
    /// planungstools.
    /// </summary>
    /// <param name="suFormName">Der Name des Formulars.</param>
    /// <param name="parameters">Die Parameter, die an das Formular übergeben werden (optional).</param>
    /// <returns>ITabViewModel ViewModel zum einbinden in das UI.</returns>
    public static ITabViewModel Create(string suFormName, object parameters = null)
    {
      if (string.IsNullOrWhiteSpace(suFormName))
        throw new ArgumentException("Formularname ist leer!");

      ITabViewModel vm = null;
      Assembly ass = Assembly.Load("dnView");
      // Case-insensitive lookup under Suforms; an unknown form name throws TypeLoadException.
      Type type = ass.GetType("dnView.ViewModels.Suforms." + suFormName + "ViewModel", true, true);
      if (type != null)
      {
        vm = Activator.CreateInstance(type) as ITabViewModel;
      }
      // Init runs only on a type that implements ITabViewModel; parameters may be null.
      if (vm == null) return null;

      vm.Init(parameters);
      return vm;
    }
  }
}
