using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace ExeStart
{
    /// <summary>
    /// Time measurement of the forms: Start and Stop with the same form and label measure one
    /// step; ToString lists every measured step in the order it ended.
    /// </summary>
    public static class AppZeitmessung
    {
        private static readonly object _lock = new object();
        private static readonly Dictionary<string, Stopwatch> _running = new Dictionary<string, Stopwatch>();
        private static readonly List<string> _measured = new List<string>();

        public static void Start(string form, string label)
        {
            lock (_lock)
            {
                _running[form + "|" + label] = Stopwatch.StartNew();
            }
        }

        /// <summary>
        /// A Stop without its Start records nothing.
        /// </summary>
        public static void Stop(string form, string label)
        {
            lock (_lock)
            {
                if (_running.TryGetValue(form + "|" + label, out Stopwatch stopwatch))
                {
                    _running.Remove(form + "|" + label);
                    _measured.Add(string.Format("{0} {1}: {2} ms", form, label, stopwatch.ElapsedMilliseconds));
                }
            }
        }

        public static new string ToString()
        {
            lock (_lock)
            {
                var builder = new StringBuilder();
                _measured.ForEach(line => builder.AppendLine(line));
                return builder.ToString();
            }
        }
    }
}
