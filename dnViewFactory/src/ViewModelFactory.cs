/*
 * Creates general or analytic view models from dnView by name. Both entry points reject blank
 * names and share CreateView, which loads the type, instantiates it and calls Init with the
 * parameter.
 */
using solvaFen.Interfaces;
using System;
using System.Reflection;

namespace dnViewFactory
{
  /// <summary>
  /// Die ViewModelFactory erstellt ViewModels anhand ihres Namens.
  /// </summary>
  public sealed class ViewModelFactory
  {
    public static IViewModel Create(string name, object parameter = null)
    {
      IViewModel vm;
      if (!string.IsNullOrWhiteSpace(name))
        vm = CreateView("dnView.ViewModels." + name + "Viewmodel", parameter);
      else
        throw new ArgumentNullException("Name (ViewModel) ist leer!");
      return vm;
    }

    public static IViewModel CreateAnalytic(string name, object parameter)
    {
      IViewModel vm;
      if (!string.IsNullOrWhiteSpace(name))
        vm = CreateView("dnView.ViewModels.Analytics." + name + "AnalyticViewModel", parameter);
      else
        throw new ArgumentNullException("Name (ViewModel) ist leer!");
      return vm;
    }

    private static IViewModel CreateView(string path, object parameter = null)
    {
      Assembly ass = Assembly.Load("dnView");
      // Throws for an unknown path rather than returning null.
      Type type = ass.GetType(path, true, true);
      IViewModel ivm = Activator.CreateInstance(type) as IViewModel;
      if (ivm == null) return null;
      ivm.Init(parameter);
      return ivm;
    }
  }
}
