using System;

using System.Collections.Generic;

using UnityEngine;

public class Timer : MonoBehaviour {
    private static List<(float time, float duration, Action<float> onUpdate, Action onComplete)> timers = new();

    public static void Add(float time, float duration, Action<float> onUpdate, Action onComplete) {
        timers.Add((time, duration, onUpdate, onComplete));
    }

    void Update() {
        // The walk goes backwards, so removing a timer, or adding one from a completion, leaves the
        // timers still to walk in place.
        for (int i = timers.Count - 1; i >= 0; i--) {
            var timer = timers[i];
            timer.time += Time.deltaTime;
            timers[i] = timer;
            // A negative start is a delay.
            if (timer.time < 0f) {
                continue;
            }
            if (timer.time >= timer.duration) {
                timers.RemoveAt(i);
                timer.onComplete();
            } else {
                timer.onUpdate(timer.time / timer.duration);
            }
        }
    }
}
