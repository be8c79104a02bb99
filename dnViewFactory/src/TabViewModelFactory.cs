/*
 * Resolves a table view model from a table or form name by trying several naming conventions in
 * dnView's Tables namespace, then instantiates and initialises it.
 */
using solvaFen;
using solvaFen.Interfaces;
using log4net;
using System;
using System.Reflection;

namespace dnViewFactory
{
  public static class TabViewModelFactory
  {
    /// <summary>
    /// log4net logger named after this class.
    /// </summary>
    private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    private static Type GetViewModelType(Assembly assembly, string name, bool throwOnError = false)
    {
      return assembly.GetType("dnView.ViewModels.Tables." + name + "ViewModel", throwOnError, true);
    }

    public static ITabViewModel Create(string name, object parameter)
    {
      if (string.IsNullOrWhiteSpace(name))
        throw new ArgumentException("Tabellen- oder Formularname ist leer!");

      // Lower-casing first makes the mapper lookup and the "ko" prefix test independent of the
      // caller's casing.
      name = name.ToLower();
      if (FormNameMapper.FormByName.ContainsKey(name))
      {
        name = FormNameMapper.FormByName[name];
        System.Diagnostics.Debug.WriteLine($"CreateTabVM, map name => {name}");
      }

      string vmName = name;

      Assembly ass = Assembly.Load("dnView");
      // For "KoAbc" the attempts are koabcViewModel, then tababcViewModel, then tabkoabcViewModel.
      // Only the last attempt throws when nothing matches.
      Type type = GetViewModelType(ass, vmName, false);
      if (type == null)
      {
        if (name.StartsWith("ko"))
        {
          vmName = "tab" + name.Substring(2);
          type = GetViewModelType(ass, vmName, false);
        }
      }

      if (type == null)
      {
        vmName = "tab" + name;
        type = GetViewModelType(ass, vmName, true);
      }

      ITabViewModel vm = null;

      if (type != null)
      {
        _log.Debug($"type fullname: {type.FullName}");
        vm = Activator.CreateInstance(type) as ITabViewModel;
      }

      // Null when the found type does not implement ITabViewModel.
      if (vm == null) return null;

      vm.Init(parameter);
      return vm;
    }
  }
}
