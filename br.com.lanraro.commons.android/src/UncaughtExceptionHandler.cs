using System;

namespace br.com.lanraro.commons.android
{
    /// <summary>
    /// The app-start state that every MLActivity2 reads on resume: whether start-up has finished
    /// and, if an activity comes back before it has (a process restarted after a crash), whether
    /// that activity gives up (RestartMainActivityOnCrash) or waits for Initialized.
    /// </summary>
    public class UncaughtExceptionHandler
    {
        private static readonly Lazy<UncaughtExceptionHandler> _current =
            new Lazy<UncaughtExceptionHandler>(() => new UncaughtExceptionHandler());

        private readonly object _lock = new object();
        private EventHandler<EventArgs> _initialized;
        private volatile bool _isInitialized;

        private UncaughtExceptionHandler()
        {
        }

        public static UncaughtExceptionHandler Current
        {
            get { return _current.Value; }
        }

        public bool IsInitialized
        {
            get { return _isInitialized; }
        }

        /// <summary>
        /// False: an activity resumed before start-up has finished waits behind "Loading" until
        /// Initialized fires.
        /// </summary>
        public bool RestartMainActivityOnCrash
        {
            get { return false; }
        }

        /// <summary>
        /// Raised once, on the thread that marks the app initialized. A handler added after that
        /// runs at once, so a waiting activity is never left behind.
        /// </summary>
        public event EventHandler<EventArgs> Initialized
        {
            add
            {
                bool jaIniciado;
                lock (_lock)
                {
                    jaIniciado = _isInitialized;
                    if (!jaIniciado) _initialized += value;
                }
                if (jaIniciado) value(this, EventArgs.Empty);
            }
            remove
            {
                lock (_lock) _initialized -= value;
            }
        }

        /// <summary>
        /// Called once the app has started (the app's start calls it once its services are initialized).
        /// </summary>
        public void MarcarInicializado()
        {
            EventHandler<EventArgs> handlers;
            lock (_lock)
            {
                if (_isInitialized) return;
                _isInitialized = true;
                handlers = _initialized;
                _initialized = null;
            }
            if (handlers != null) handlers(this, EventArgs.Empty);
        }
    }
}
