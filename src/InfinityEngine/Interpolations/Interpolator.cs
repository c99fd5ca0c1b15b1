/*
 * Keeps the started tweens in one list on the singleton, steps each playing one on every Update,
 * then drops those that ended or were terminated.
 */
using System.Collections.Generic;
using InfinityEngine.DesignPatterns;

namespace InfinityEngine.Interpolations
{
    /// <summary>
    /// Advances every started Interpolable once a frame until it ends or is terminated.
    /// </summary>
    public class Interpolator : Singleton<Interpolator>
    {
        readonly List<Interpolable> running = new List<Interpolable>();

        internal void Add(Interpolable interpolable)
        {
            if (!running.Contains(interpolable))
            {
                running.Add(interpolable);
            }
        }

        void Update()
        {
            // Loops over a copy, so a completion callback that starts a tween can add to the list
            // mid-loop; the new tween is first stepped on the next frame.
            foreach (Interpolable interpolable in running.ToArray())
            {
                if (interpolable.IsPlaying)
                {
                    interpolable.Step();
                }
            }
            running.RemoveAll(interpolable => !interpolable.IsPlaying);
        }
    }
}
