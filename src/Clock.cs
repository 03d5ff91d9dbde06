/*
 * Wraps a private Stopwatch so callers can start and pause timing.
 */
using System.Diagnostics;



namespace Chasing_Styx
{
    class Clock
    {
        public void startTimer()
        {
            stopWatch.Start();
        }
        public void stopTimer()
        {
            stopWatch.Stop();
        }
        /// <summary>
        /// Stop pauses without resetting, so a later Start keeps accumulating time.
        /// </summary>
        private Stopwatch stopWatch = new Stopwatch();

    }
}
