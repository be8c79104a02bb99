using System;
using System.Linq;

namespace dnView.Services
{
    /// <summary>
    /// Tells whether the code runs inside a unit test run: a test framework is loaded in the
    /// process.
    /// </summary>
    internal static class UnitTestDetector
    {
        private static readonly string[] _testFrameworkAssemblyPrefixes = { "xunit", "nunit", "Microsoft.VisualStudio.TestPlatform", "Microsoft.VisualStudio.QualityTools.UnitTestFramework" };

        internal static bool IsUnitTestRunning() => AppDomain.CurrentDomain.GetAssemblies()
            .Any(a => _testFrameworkAssemblyPrefixes.Any(p => a.FullName.StartsWith(p, StringComparison.OrdinalIgnoreCase)));
    }
}
