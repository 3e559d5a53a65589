/*
 * Runs submitted actions one at a time, in the order queued, on a single background thread. submit
 * and Stop signal the worker through the queue's monitor; Run waits on it, takes one job under the
 * lock and runs it outside the lock, logging any exception and going on.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Syravia.Terrain.util
{
    /// <summary>
    /// One background thread that runs submitted jobs in order.
    /// </summary>
    public class BGWorker
    {
        readonly Queue<Action> jobs = new Queue<Action>();
        Thread thread;
        bool stopping;

        public void Start()
        {
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        public void submit(Action job)
        {
            lock (jobs)
            {
                jobs.Enqueue(job);
                Monitor.Pulse(jobs);
            }
        }

        /// <summary>Jobs queued and not yet started.</summary>
        public int Pending()
        {
            lock (jobs)
                return jobs.Count;
        }

        /// <summary>Runs the jobs already queued, then ends the thread and waits for it.</summary>
        public void Stop()
        {
            lock (jobs)
            {
                stopping = true;
                Monitor.Pulse(jobs);
            }
            // Joining from the worker itself would wait forever, so a Stop called from inside a
            // job only sets the flag.
            if (thread != null && thread != Thread.CurrentThread)
                thread.Join();
        }

        void Run()
        {
            while (true)
            {
                Action job;
                lock (jobs)
                {
                    while (jobs.Count == 0 && !stopping)
                        Monitor.Wait(jobs);
                    // Reached only with an empty queue after Stop, so jobs queued before Stop
                    // still run first.
                    if (jobs.Count == 0)
                        return;
                    job = jobs.Dequeue();
                }
                try
                {
                    job();
                }
                catch (Exception e)
                {
                    Dbg.ERROR_MSG(e);
                }
            }
        }
    }
}
