using System.Collections.Generic;

namespace CCI_Library
{
    /// <summary>
    /// A queue with a fixed number of priority levels. Level 0 is served first, and items of one
    /// level leave in the order they came. Every call takes the queue's lock, because senders,
    /// receivers and timers reach it from different threads.
    /// </summary>
    public class PriorityQueue<T>
    {
        #region Fields

        private Queue<T>[] levels;

        #endregion

        #region Constructors

        public PriorityQueue(int levels)
        {
            this.levels = new Queue<T>[levels];
            for (int i = 0; i < levels; i++)
                this.levels[i] = new Queue<T>();
        }

        #endregion

        #region Methods

        public int Count
        {
            get
            {
                lock (this.levels)
                {
                    int count = 0;
                    foreach (Queue<T> level in this.levels)
                        count += level.Count;
                    return count;
                }
            }
        }

        public void Enqueue(T item, ushort priority)
        {
            lock (this.levels)
                this.levels[priority].Enqueue(item);
        }

        /// <summary>
        /// Throws InvalidOperationException when every level is empty.
        /// </summary>
        public T Dequeue()
        {
            lock (this.levels)
            {
                foreach (Queue<T> level in this.levels)
                    if (level.Count > 0)
                        return level.Dequeue();
            }
            throw new System.InvalidOperationException("Queue empty.");
        }

        public void Clear()
        {
            lock (this.levels)
                foreach (Queue<T> level in this.levels)
                    level.Clear();
        }

        #endregion
    }
}
