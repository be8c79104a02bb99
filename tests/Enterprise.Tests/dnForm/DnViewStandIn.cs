// Test stand-in for the assembly "dnView", used only while no dnView.dll lies beside the tests:
// the factories load "dnView" by name, so that load is answered with a dynamic assembly holding
// just the probe view model below; every other form name finds no view model in it.
using System;
using System.Reflection;
using System.Reflection.Emit;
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

    internal static class DnViewStandIn
    {
        /// <summary>
        /// The probe stands in the namespace the table factory searches.
        /// </summary>
        internal const string ProbeTypeName = "dnView.ViewModels.Tables.TabzzprobeViewModel";

        static DnViewStandIn()
        {
            AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("dnView"), AssemblyBuilderAccess.Run);
            TypeBuilder probe = assembly.DefineDynamicModule("dnView").DefineType(ProbeTypeName, TypeAttributes.Public | TypeAttributes.Class, typeof(ProbeTabViewModel));
            probe.DefineDefaultConstructor(MethodAttributes.Public);
            probe.CreateType();
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) => new AssemblyName(e.Name).Name == "dnView" ? assembly : null;
        }

        /// <summary>
        /// Registers the stand-in once per test run.
        /// </summary>
        internal static void Install() { }
    }
}
