/*
 * Lazily creates one instance of T per closed generic type, using double-checked locking and a
 * nonpublic constructor of T.
 */
using System;
using System.Threading;

namespace Elvilix.PaymentProcessing.Common 
{
    public class Singleton<T> where T : class
    {
        private static T instance;
        private static readonly object singletonLock = new object();

        protected Singleton()
        {
        }

        public static T Instance 
        {
            get
            {
                // Fast path without the lock; the second check inside the lock handles two threads
                // racing past this one.
                if (instance != null)
                    return instance;

                Monitor.Enter(singletonLock);
                try
                {
                if (instance != null)
                    return instance;

                Type t = typeof(T);

                // GetConstructors lists only public instance constructors, so T must make all of
                // its constructors non-public or this throws.
                if (t.GetConstructors().Length > 0)
                    throw new InvalidOperationException(String.Format("{0} has at least one accesible ctor making it impossible to enforce singleton behaviour", t.Name));

                // If T's constructor throws, instance stays null and the next access tries again.
                T newInst = (T)Activator.CreateInstance(t, true);

                Interlocked.Exchange(ref instance,newInst);
                }
                finally
                {
                Monitor.Exit(singletonLock);
                }

                return instance;
            }
        }

    }
}
