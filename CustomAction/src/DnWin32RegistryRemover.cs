using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Security.Principal;
using WindowsInstaller = Microsoft.Deployment.WindowsInstaller;

namespace CustomAction
{
    public static class DnWin32RegistryRemover
    {
        [WindowsInstaller.CustomAction]
        public static WindowsInstaller.ActionResult Delete(WindowsInstaller.Session session)
        {
            var record = new WindowsInstaller.Record()
            {
                FormatString = $"CA START"
            };
            session.Message(WindowsInstaller.InstallMessage.Info, record);

            // only for debug, not for release
#if DEBUG
            Debugger.Launch();
#endif
            if (!new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator))
            {
                ProcessStartInfo processInfo = new ProcessStartInfo
                {
                    Verb = "runas",
                    FileName = "msiexec",
                    Arguments = "/i \"" + session["OriginalDatabase"] + "\""
                };
                try
                {
                    Process.Start(processInfo);
                    // Process.Start does not wait for the elevated msiexec. Returning UserExit
                    // ends this run so that only the elevated instance carries on with the
                    // install.
                    return WindowsInstaller.ActionResult.UserExit;
                }
                catch (Exception ex)
                {
                    // If the elevated start throws, for example when the UAC prompt is declined,
                    // this run logs the error and goes on without elevation. The deletions below
                    // may then fail, and each failure is only logged.
                    session.Log(ex.Message);
                }
            }

            if (session == null) { throw new ArgumentNullException(nameof(session)); }
            // Genral log
            session.Log("Begin delete existing Registry Keys");

            // This stays Success. A deletion below that fails is only logged and does not
            // change it.
            var returnValue = WindowsInstaller.ActionResult.Success;

            var classesRootKey = Registry.ClassesRoot;
            string subkeyShortName = "dnWin32.Client";
            string subkeyName = subkeyShortName;
            try
            {
                RegistryKey dnwin32ClientKey = classesRootKey.CreateSubKey(subkeyName);

                // Hack so that you can delete your key under x64
                // http://stackoverflow.com/questions/1972340/cannot-delete-my-registry-key-under-win7-x64
                dnwin32ClientKey.DeleteSubKeyTree(subkeyName);
            }
            catch (Exception ex)
            {
                session.Log(ex.Message);
            }


            var clsidKeyShortName = "{17562063-2335-459F-91C8-3D22A23C7998}";
            var clsidKeyName = clsidKeyShortName;
            try
            {
                // CreateSubKey opens the key or creates it if absent, so a missing parent does not
                // throw here. DeleteSubKeyTree throws when the named subkey does not exist. That
                // is caught and logged, and returnValue is left unchanged.
                var clsidKey = classesRootKey.CreateSubKey(@"WOW6432Node\CLSID");
                clsidKey.DeleteSubKeyTree(clsidKeyName);
                clsidKey.Close();
            }
            catch (Exception ex)
            {
                session.Log(ex.Message);
            }
            finally
            {
                // Registry.ClassesRoot is not used after this point, while LocalMachine is still
                // needed below.
                classesRootKey.Close();
            }

            var localMachineKey = Registry.LocalMachine;
            try
            {
                var clsidKey = localMachineKey.CreateSubKey(@"SOFTWARE\Classes");
                clsidKey.DeleteSubKeyTree(subkeyName);
            }
            catch (Exception ex)
            {
                session.Log(ex.Message);
            }

            try
            {
                // The CLSID key is removed under both WOW6432Node layouts, this one and the next,
                // so whichever exists on the machine is covered.
                var clsidKey = localMachineKey.CreateSubKey(@"SOFTWARE\Classes\WOW6432Node\CLSID");
                clsidKey.DeleteSubKeyTree(clsidKeyName);
            }
            catch (Exception ex)
            {
                session.Log(ex.Message);
            }


            try
            {
                var clsidKey = localMachineKey.CreateSubKey(@"SOFTWARE\WOW6432Node\Classes\CLSID");
                clsidKey.DeleteSubKeyTree(clsidKeyName);
                clsidKey.Close();
            }
            catch (Exception ex)
            {
                session.Log(ex.Message);
            }
            finally
            {
                localMachineKey.Close();
            }

            return returnValue;
        }
    }
}
