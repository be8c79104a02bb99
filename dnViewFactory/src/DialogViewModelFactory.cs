/*
 * Resolves dialog view models in dnView by naming convention. Create initialises them with a
 * parameter, while CreateFormDialog returns view models from the Forms sub-namespace without
 * calling Init.
 */
using System;
using System.Reflection;
using solvaFen.Interfaces;

namespace dnViewFactory
{
  public sealed class DialogViewModelFactory
  {
    private static IViewModel CreateVM(string typeName)
    {
      Assembly ass = Assembly.Load("dnView");
      // The lookup ignores case and throws for an unknown type name.
      Type type = ass.GetType(typeName, true, true); 
      // Null when the type does not implement IViewModel; a type without a public parameterless
      // constructor throws here.
      return (Activator.CreateInstance(type) as IViewModel);
    }

    public static IViewModel Create(string name, object parameter = null)
    {
      if (string.IsNullOrWhiteSpace(name))
        throw new ArgumentException("Name (ViewModel) ist leer!");

      IViewModel vm = CreateVM("dnView.ViewModels.Dialogs." + name + "ViewModel");
      if (vm == null) return null;

      vm.Init(parameter);
      return vm;
    }

    public static IViewModel CreateFormDialog(string name)
    {
      return CreateVM("dnView.ViewModels.Dialogs.Forms." + name + "ViewModel");
    }
  }
}
