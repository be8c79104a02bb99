// Stands in for the host program: reads a settings file, hands it to RequestHandler.Init and calls
// the RequestHandler method named on the command line, printing what comes back or the error.
using System;
using System.IO;
using dnForm;

namespace HostExample
{
    public static class Program
    {
        private const string Usage =
            "HostExample SETTINGSFILE qrcode TEXT\n" +
            "HostExample SETTINGSFILE form NAME DIALOG [PARAMS]\n" +
            "HostExample SETTINGSFILE analytic NAME [PARAMS]\n" +
            "HostExample SETTINGSFILE assemblies";

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            try
            {
                string settings = File.ReadAllText(args[0]);
                // The host keeps the assemblies beside itself; GetMentionAssembliesInfo loads
                // dnView.dll from the current directory.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

                RequestHandler.Init(settings);
                RequestHandler handler = new RequestHandler();

                switch (args[1].ToLowerInvariant())
                {
                    case "qrcode" when args.Length >= 3:
                        Console.WriteLine(handler.GetQRCode(args[2]));
                        break;
                    case "form" when args.Length >= 4:
                        Console.WriteLine(handler.GetSelectedValue(args[2], bool.Parse(args[3]), args.Length >= 5 ? args[4] : null));
                        break;
                    case "analytic" when args.Length >= 3:
                        handler.ShowAnalyticForm(args[2], args.Length >= 4 ? args[3] : null);
                        break;
                    case "assemblies":
                        Console.WriteLine(handler.GetMentionAssembliesInfo());
                        break;
                    default:
                        Console.Error.WriteLine(Usage);
                        return 2;
                }

                return 0;
            }
            catch (Exception exception)
            {
                // Reflection wraps what the called method throws; the inner exception is the error.
                Exception error = exception is System.Reflection.TargetInvocationException && exception.InnerException != null ? exception.InnerException : exception;
                Console.Error.WriteLine($"{error.GetType().FullName}: {error.Message}");
                return 1;
            }
        }
    }
}
