/*
 * Builds an assignment view model by reflection on the dnView assembly. It sets the unit-test flag
 * and then initialises the model with the caller's parameter.
 */
using solvaFen.Interfaces;
using System;
using System.Reflection;

namespace dnViewFactory
{
	public static class AssignmentViewModelFactory
  {
    public static IInformViewModel Create(string name, object parameter, bool isUnitTest = false)
    {
      if (string.IsNullOrWhiteSpace(name))
        throw new ArgumentNullException("Formularname ist leer!");

      IInformViewModel vm = null;

      Assembly ass = Assembly.Load("dnView");
      // The lookup ignores case, and an unknown name throws instead of returning null.
      Type type = ass.GetType("dnView.ViewModels.Assignments." + name + "ViewModel", true, true);

      if (type != null)
      {
        vm = Activator.CreateInstance(type) as IInformViewModel;
      }
      if (vm != null)
      {
        // Set before Init, so initialisation already sees the flag.
        vm.IsUnitTestModus = isUnitTest;
        vm.Init(parameter);
      }

      return vm;
    }
  }
}
