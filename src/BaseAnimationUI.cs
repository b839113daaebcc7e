/*
 * Every awoken screen joins one static list; Show hides all at once, then a Timer entry's
 * completion activates the screens of type T, calls their OnShow and runs onShown.
 */
using System;

using System.Collections.Generic;

using UnityEngine;

public class BaseAnimationUI : MonoBehaviour {
    private static List<BaseAnimationUI> screens = new List<BaseAnimationUI>();

    protected virtual void Awake() {
        screens.Add(this);
    }

    // Each screen animates its own parts here.
    protected virtual void OnShow() {
    }

    public static void Show<T>(float delay, Action onShown) where T : BaseAnimationUI {
        foreach (var screen in screens) {
            screen.gameObject.SetActive(false);
        }
        // The negative start is the delay; duration 0 completes once time reaches 0.
        Timer.Add(-delay, 0f, null, () => {
            foreach (var screen in screens) {
                if (screen is T) {
                    screen.gameObject.SetActive(true);
                    screen.OnShow();
                }
            }
            if (onShown != null) {
                onShown();
            }
        });
    }
}
