using System.Collections.Generic;

namespace LorroMex
{
    public class TaskState
    {
        // *** Anzahl der Sekunden zwischen den Tipps                     
        IEnumerator<int> WaitIntervals;

        int numUsedTips = 0;
        public int NumUsedTips
        {
            get { return this.numUsedTips; }
            set { this.numUsedTips = value; }
        }

        bool timerTipAvailable = false;
        public bool TimerTipAvailable
        {
            get { return this.timerTipAvailable; }
            set { this.timerTipAvailable = value; }
        }

        public int GetNextWaitIntervalBeforeNextTip()
        {
            // The sequence never ends, so MoveNext always succeeds and Current is always valid.
            WaitIntervals.MoveNext();
            return WaitIntervals.Current;
        }

        public IEnumerable<int> GetNumSecondsBetweenTips()
        {
            // Für das erste und das zweite mal
            yield return 30;
            yield return 15;

            // Für alle folgenden mal. Dieses Yield kehrt aus dem Aufruf jedes mal zurück
            while (true)
            {
                yield return 10;
            }
        }

        public TaskState()
        {
            WaitIntervals = this.GetNumSecondsBetweenTips().GetEnumerator();
        }
    }
}
