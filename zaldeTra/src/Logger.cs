using log4net;

namespace zaldeTra
{
    /// <summary>
    /// Writes errors and warnings to the log4net logger of the calling class, as pelveRel and dnView
    /// call it: Logger&lt;TheClass&gt;.Error(exceptionOrText).
    /// </summary>
    public static class Logger<T>
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(T));

        public static void Error(object message) => Log.Error(message);

        public static void Warn(object message) => Log.Warn(message);
    }
}
