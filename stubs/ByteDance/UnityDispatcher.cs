// Stand-in for a piece of the ad SDK (an ad service is not rebuilt here): Java calls back on its
// own thread, and the dispatcher hands each call to the main thread at the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ByteDance.Union
{
    internal sealed class UnityDispatcher : MonoBehaviour
    {
        private static readonly Queue<Action> tasks = new Queue<Action>();
        private static UnityDispatcher instance;

        public static void PostTask(Action task)
        {
            lock (tasks)
            {
                tasks.Enqueue(task);
            }
            if (instance == null)
            {
                instance = new GameObject("UnityDispatcher").AddComponent<UnityDispatcher>();
            }
        }

        private void Update()
        {
            while (true)
            {
                Action task;
                lock (tasks)
                {
                    if (tasks.Count == 0)
                    {
                        return;
                    }
                    task = tasks.Dequeue();
                }
                task();
            }
        }
    }
}
