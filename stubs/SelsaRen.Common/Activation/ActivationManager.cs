// Stand-in for the maker's licence library (SelsaRen.Activation) and its licence server: nothing is ever activated.
using System;
using System.Globalization;

namespace SelsaRen.Activation
{
    public enum ActivationState
    {
        NotActivated,
        Trial,
        Activated
    }

    /// <summary>
    /// The licence of one product. This build has no licence server: the state is NotActivated and every
    /// activation attempt is refused. No switch, setting, date or file changes that.
    /// </summary>
    public abstract class ActivationManager
    {
        private readonly ActivationState m_state;

        protected ActivationManager(string productName)
        {
            ProductName = productName;
            m_state = ActivationState.NotActivated;
            Helpers.Logging.Info(string.Format(CultureInfo.InvariantCulture, "Licence of {0}: {1} (no licence server in this build).", productName, m_state));
        }

        public string ProductName { get; private set; }

        public ActivationState State
        {
            get { return m_state; }
        }

        /// <summary>
        /// Asks for activation with the given key. Always refused; message says why.
        /// </summary>
        public bool Activate(string key, out string message)
        {
            if (string.IsNullOrEmpty(key) || key.Trim().Length == 0)
                message = "Please enter an activation key.";
            else
                message = "Activation is refused: this build has no licence server to check the key. " + ProductName + " stays not activated.";
            Helpers.Logging.Warning("Activation attempt refused for " + ProductName + ".");
            return false;
        }
    }

    public sealed class Clean2016ActivationManager : ActivationManager
    {
        public Clean2016ActivationManager()
            : base("ZalbeTro")
        {
        }
    }

    /// <summary>
    /// The one licence manager of type T in this process.
    /// </summary>
    public static class DllActivationManager<T> where T : ActivationManager, new()
    {
        private static T s_instance;
        private static readonly object s_lock = new object();

        public static T Instance
        {
            get
            {
                lock (s_lock)
                {
                    if (s_instance == null)
                        s_instance = new T();
                    return s_instance;
                }
            }
        }
    }
}

namespace SelsaRen.Activation.Helpers
{
    public delegate void LogMessageHandler(string message);

    public delegate void LogExceptionHandler(Exception exception);

    /// <summary>
    /// Log events of the licence library; a program forwards them to its own log.
    /// </summary>
    public static class Logging
    {
        public static event LogMessageHandler ErrorLogged;
        public static event LogMessageHandler FatalLogged;
        public static event LogMessageHandler InfoLogged;
        public static event LogMessageHandler WarningLogged;
        public static event LogExceptionHandler ExceptionLogged;

        internal static void Info(string message)
        {
            LogMessageHandler handler = InfoLogged;
            if (handler != null)
                handler(message);
        }

        internal static void Warning(string message)
        {
            LogMessageHandler handler = WarningLogged;
            if (handler != null)
                handler(message);
        }
    }
}
