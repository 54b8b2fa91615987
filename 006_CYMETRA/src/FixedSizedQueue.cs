/*
 * A queue that drops its oldest item once it holds more than maxQueueSize, with locked adds and a
 * newest-first snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYMETRA
{
    public class FixedSizedQueue<T> : Queue<T>        
    {
        private readonly int maxQueueSize;
        private readonly Object syncRoot = new Object();

        public FixedSizedQueue(int maxQueueSize)
        {
            this.maxQueueSize = maxQueueSize;
        }

        /// <summary>
        /// The new modifier hides Queue&lt;T&gt;.Enqueue, so a call through a Queue&lt;T&gt;
        /// reference skips both the cap and the lock.
        /// </summary>
        new public void Enqueue(T item)
        {
            lock (syncRoot)
            {
                base.Enqueue(item);
                // One item in means at most one out: with maxQueueSize 3, adding a fourth item
                // removes the first.
                if (Count > maxQueueSize) Dequeue();
            }
        }

        public void Add(T item)
        {
            lock (syncRoot)
            {
                base.Enqueue(item);
                if (Count > maxQueueSize) Dequeue();
            }
        }

        public T[] ReversedItems
        {
            get
            {
                lock (syncRoot)
                {
                    var reversedArray = new T[Count];
                    ToArray().CopyTo(reversedArray, 0);
                    Array.Reverse(reversedArray);
                    return reversedArray;
                }
            }
        }

        public void ForEach(Action<T> action)
        {
            this.ToList().ForEach(action);
        }
    }
}
