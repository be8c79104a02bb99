/*
 * Reads the Windows build number from the local machine registry, giving 0 when the value is not
 * there.
 */
using System;
using Microsoft.Win32;

namespace zaldeTra.Services
{
    public static class RegistryService
    {
        public static int GetWindowsVersionOSBuild()
        {
            int buildNumber = Convert.ToInt32(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentBuildNumber", 0));
            return buildNumber;
        }
    }
}
