using solvaFen.Interfaces;
using System;
using System.Reflection;

namespace dnViewFactory
{
  public static class VeformViewModelFactory
  {
    /// <summary>
    /// Erstellt eine Instanz eines ViewModel zu den Veform-Formularen
    /// (Entry- und Verwaltungsformen) des Missionsplanungstools.
    /// </summary>
    /// <param name="name">Der Name des Veformulars.</param>
    /// <param name="isUnitTest">Wenn true (default false), wird IsUnitTestModus gesetzt.</param>
    /// <returns>IInformViewModel ViewModel zum einbinden in das UI</returns>
    public static IInformViewModel Create(string name, bool isUnitTest = false)
    {
      // Blank names are rejected with ArgumentNullException before loading the assembly.
      if (string.IsNullOrWhiteSpace(name))
        throw new ArgumentNullException("Formularname ist leer!");

      Assembly ass = Assembly.Load("dnView");

      // Case-insensitive lookup under Veforms; an unknown name throws rather than yielding null.
      Type type = ass.GetType("dnView.ViewModels.Veforms." + name + "ViewModel", true, true);

      IInformViewModel vm = null;
      if (type != null)
      {
        vm = Activator.CreateInstance(type) as IInformViewModel;
      }
      if (vm != null)
      {
        // The flag is set before Init so initialization sees the test mode.
        vm.IsUnitTestModus = isUnitTest;
        // Veforms take no caller parameter; Init always receives null.
        vm.Init(null);
      }

      return vm;
    }
  }
}
