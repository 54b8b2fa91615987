/*
 * A reader-writer lock built on Monitor: readers may hold it together, a writer holds it alone,
 * and a waiting writer blocks new readers. The counters change only under syncRoot, and
 * Monitor.Wait releases syncRoot while sleeping.
 */
using System.Threading;

namespace Logical3300Family
{
	public sealed class ReadWriteLock
    {
        private readonly object syncRoot = new object();
        private readonly object syncWrite = new object();

        private int rcount = 0;
        private int wcount = 0;

        public void EnterReadLock()
        {
            lock (syncRoot)
            {
                while (this.wcount > 0)
                {
                    Monitor.Wait(this.syncRoot);
                }
                rcount++;
            }
        }

        public void ExitReadLock()
        {
            lock (syncRoot)
            {
                if (--this.rcount == 0 && this.wcount > 0)
                {
                    Monitor.PulseAll(this.syncRoot);
                }
            }
        }

        public void EnterWriteLock()
        {
            // wcount rises before the wait for readers to leave, so readers arriving now wait;
            // syncWrite then orders writers. The lock is not reentrant: a read-lock holder calling
            // this waits for itself forever.
            lock (syncRoot)
            {
                this.wcount++;
                while (this.rcount > 0)
                {
                    Monitor.Wait(this.syncRoot);
                }
            }
            Monitor.Enter(this.syncWrite);
        }

        public void ExitWriteLock()
        {
            Monitor.Exit(this.syncWrite);
            lock (syncRoot)
            {
                // Readers are woken only once no writer is waiting or active.
                if (--this.wcount == 0)
                {
                    Monitor.PulseAll(this.syncRoot);
                }
            }
        }
    }

}
