/*
 * Records which thread opened the native Soldemex API and makes later calls prove they run on that
 * thread. A single static owner field holds that thread, and a non-null value means the API is
 * open. The internal IsSoldemexOpened setter sets or clears the owner, and CheckThreadAccess
 * compares the caller with it. If the API is still open when the process exits, a ProcessExit
 * handler runs the registered close delegate and then throws.
 */
namespace Soldemex.Api
{
    #region SOLDEMEX API Utilities
    public static class SellaNexUtils
    {
        /// <summary>
        /// The exit handler passes an empty option string and ignores the error code returned
        /// through iErr.
        /// </summary>
        internal delegate void CloseSoldemexDelegate(string szOpt, out int iErr);

        private static readonly object g_threadLock = new object();
        /// <summary>
        /// Null means closed. Every access goes through Interlocked or happens while g_threadLock
        /// is held.
        /// </summary>
        private static System.Threading.Thread g_soldemexNativeThread;
        internal static CloseSoldemexDelegate CloseSoldemexMethod { get; set; }

        static SellaNexUtils()
        {
            System.AppDomain.CurrentDomain.ProcessExit += CurrentDomain_ProcessExit;
        }

        private static void CurrentDomain_ProcessExit(object sender, System.EventArgs e)
        {
            if (IsSoldemexOpened)
            {
                // Makes the exiting thread the owner, so CheckThreadAccess accepts calls made on
                // this thread.
                System.Threading.Interlocked.Exchange(ref g_soldemexNativeThread, System.Threading.Thread.CurrentThread);
                string closeApiNameString = "<CloseSoldemex>";
                if (CloseSoldemexMethod != null)
                {
                    var method = CloseSoldemexMethod.Method;
                    closeApiNameString = string.Format("{0}.{1}", method.DeclaringType.FullName, method.Name);
                    const string optString = "";
                    int iErr;
                    // The exception below is thrown whether or not a delegate was registered and
                    // whatever iErr reports.
                    CloseSoldemexMethod(optString, out iErr);
                }

                throw new System.ApplicationException(string.Format("'{0}' not called before process exit.", closeApiNameString));
            }
        }

        private static void ThrowThreadException()
        {
            throw new System.InvalidOperationException("Soldemex's core functions must be executed in the same thread. ({0})");
        }

        public static void CheckThreadAccess()
        {
            // TryEnter does not wait. If another thread is opening or closing, the else branch
            // compares the caller with an atomic read of the owner instead.
            if (System.Threading.Monitor.TryEnter(g_threadLock))
            {
                try
                {
                    if (!IsSoldemexOpened)
                    {
                        throw new System.InvalidOperationException("Soldemex is not opened.");
                    }
                    if (!System.Object.ReferenceEquals(g_soldemexNativeThread, System.Threading.Thread.CurrentThread))
                    {
                        ThrowThreadException();
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(g_threadLock);
                }
            }
            else if (!System.Object.ReferenceEquals(SoldemexNativeThread, System.Threading.Thread.CurrentThread))
            {
                ThrowThreadException();
            }
        }

        public static System.Threading.Thread SoldemexNativeThread
        {
            get
            {
                // CompareExchange with null as both value and comparand never changes the field; it
                // serves only as an atomic read of the owner thread.
                return System.Threading.Interlocked.CompareExchange(ref g_soldemexNativeThread, null, null);
            }
        }

        public static bool IsSoldemexOpened
        {
            get
            {
                return SoldemexNativeThread != null;
            }
            internal set
            {
                if (value)
                {
                    if (IsSoldemexOpened)
                    {
                        throw new System.InvalidOperationException("Soldemex is already opened.");
                    }
                    if (System.Threading.Monitor.TryEnter(g_threadLock))
                    {
                        // Sets the owner only if none is set yet. If another thread opened the API
                        // after the check above, that thread stays the owner.
                        System.Threading.Interlocked.CompareExchange(ref g_soldemexNativeThread, System.Threading.Thread.CurrentThread, null);
                        System.Threading.Monitor.Exit(g_threadLock);
                    }
                    else
                    {
                        // The lock is held by another thread that is opening or closing at the
                        // same moment.
                        ThrowThreadException();
                    }
                }
                else
                {
                    if (!IsSoldemexOpened)
                    {
                        throw new System.InvalidOperationException("Soldemex is not opened.");
                    }
                    if (System.Threading.Monitor.TryEnter(g_threadLock))
                    {
                        // Clears the owner only when the caller is the owner. From any other
                        // thread the field is left unchanged and no error is raised.
                        System.Threading.Interlocked.CompareExchange(ref g_soldemexNativeThread, null, System.Threading.Thread.CurrentThread);
                        System.Threading.Monitor.Exit(g_threadLock);
                    }
                    else
                    {
                        ThrowThreadException();
                    }
                }
            }
        }
    }
    #endregion SOLDEMEX API Utilities
}
