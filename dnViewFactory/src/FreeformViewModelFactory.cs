using solvaFen.Interfaces;
using System;
using System.Reflection;

namespace dnViewFactory
{
  public static class FreeformViewModelFactory
  {
    /// <summary>
    /// Erstellt eine Instanz eines ViewModel Funktion zu den
    /// Formularen mit freier Datenauswahl.
    /// </summary>
    /// <param name="name">Der Name des Formulars.</param>
    /// <param name="parameter">Parameter, übergeben bein Initialisiserung in ViewModel.Init</param>
    /// <param name="isUnitTest">If true (default false), dann wird IsUnitTestModus bei ViewModel.Init gesetzt.</param>
    /// <returns>ITabViewModel ViewModel zum einbinden in das UI</returns>
    public static ITabViewModel Create(string name, object parameter, bool isUnitTest = false)
    {
      // Blank or whitespace-only names are rejected before any assembly lookup.
      if (string.IsNullOrWhiteSpace(name))
        throw new ArgumentNullException("Formularname ist leer!");

      ITabViewModel vm = null;

      Assembly ass = Assembly.Load("dnView");
      // GetType with throwOnError true throws for an unknown name, so the null check below only
      // guards a type that is not an ITabViewModel.
      Type type = ass.GetType("dnView.ViewModels.Freeforms." + name + "ViewModel", true, true);

      if (type != null)
      {
        // A type that exists but does not implement ITabViewModel yields null, and null is
        // returned without Init.
        vm = Activator.CreateInstance(type) as ITabViewModel;
      }
      if (vm != null)
      {
        // The test flag must precede Init so initialization can depend on it.
        vm.IsUnitTestModus = isUnitTest;
        vm.Init(parameter);
      }

      return vm;
    }
  }
}
