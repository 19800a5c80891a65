/*
 * Holds a start time and a duration; CalculateNewDuration shrinks the duration by the game time
 * that has passed since startTime.
 */
using UnityEngine;

namespace InfiniteRunner.Game
{
    public class CoroutineData
    {
        public float startTime;
        public float duration;

        public CoroutineData()
        {
            startTime = 0;
            duration = 0;
        }

        public void CalculateNewDuration()
        {
            duration -= Time.time - startTime;
        }
    }
}
