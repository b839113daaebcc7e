/*
 * Drives the in-game overlay. A static SetLifeCount reaches the single instance stored in Awake
 * and animates each life marker whose visibility changes through Timer callbacks. OnShow decides
 * by platform whether the touch button appears, then plays a two-stage slide-and-fade of the level
 * label. The Escape and Space keys lead to the same pause and bomb actions as the public button
 * methods.
 */
using UnityEngine;

using UnityEngine.UI;

public class GameUI : BaseAnimationUI {
    [SerializeField]
    private GameObject[] lifeMarkers;

    [SerializeField]
    private GameObject touchButton;

    [SerializeField]
    private Text levelNum;

    /// <summary>
    /// Holds the last requested visibility of each marker. It is created on the first SetLifeCount
    /// call, so later calls animate only the markers whose state flips.
    /// </summary>
    private bool[] isShowed;

    /// <summary>
    /// Set in Awake, and until then the static calls return without doing anything.
    /// </summary>
    private static GameUI instance = null;

    /// <summary>
    /// Markers with an index below lifeCount are shown. For example, lifeCount 2 with four markers
    /// shows markers 0 and 1 and hides 2 and 3, and the default of 0 hides them all.
    /// </summary>
    public static void SetLifeCount(int lifeCount = 0) {
        if (!instance || instance.lifeMarkers == null) {
            return;
        }
        // On the first call every marker is made active at zero scale, so the show animation grows
        // it from nothing.
        if (instance.isShowed == null) {
            instance.isShowed = new bool[instance.lifeMarkers.Length];
            for (int i = 0; i < instance.isShowed.Length; i++) {
                instance.isShowed[i] = false;
                if (instance.lifeMarkers[i]) {
                    instance.lifeMarkers[i].transform.localScale = Vector3.zero;
                    instance.lifeMarkers[i].SetActive(true);
                }
            }
        }
        for (int i = 0; i < instance.lifeMarkers.Length; i++) {
            if (instance.lifeMarkers[i]) {
                bool showThis = i < lifeCount;
                if (instance.isShowed[i] != showThis) {
                    instance.isShowed[i] = showThis;
                    // Copied into a local so each lambda keeps this marker rather than reading the
                    // array later.
                    GameObject marker = instance.lifeMarkers[i];
                    if (instance.isShowed[i]) {
                        // Passes -i * 0.1f, so marker 0 gets 0 and marker 2 gets -0.2f. The
                        // progress callback scales the marker by anim, and the completion callback
                        // sets it to full size.
                        Timer.Add(-i * 0.1f, 0.2f, (anim) => {
                            if (marker) {
                                marker.transform.localScale = Vector3.one * anim;
                            }
                        }, () => {
                            if (marker) {
                                marker.transform.localScale = Vector3.one;
                            }
                        });
                    } else {
                        // Mirrors the show path: the scale goes down by 1 - anim, and the
                        // completion callback sets it to zero.
                        Timer.Add(-i * 0.1f, 0.2f, (anim) => {
                            if (marker) {
                                marker.transform.localScale = Vector3.one * (1f - anim);
                            }
                        }, () => {
                            if (marker) {
                                marker.transform.localScale = Vector3.zero;
                            }
                        });
                    }
                }
            }
        }
    }

    protected override void Awake() {
        // Only the most recently awakened GameUI receives SetLifeCount calls.
        instance = this;
        base.Awake();
    }

    protected override void OnShow() {
        if (touchButton) {
            // The touch button shows only on the listed mobile platforms; elsewhere the keys in
            // Update stand in for it.
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WP8Player) {
                touchButton.SetActive(true);
            } else {
                touchButton.SetActive(false);
            }
        }
        if (levelNum) {
            // The stored level is shown plus one, so a level value of 0 displays as 1.
            levelNum.text = "Уровень " + (Player.info.level + 1).ToString();
            levelNum.color = new Color(1f, 1f, 1f, 0f);
            // Saved so that both stages can put the label back at its exact starting position.
            var defaultPosition = levelNum.rectTransform.anchoredPosition;
            Timer.Add(-1f, 0.5f, (anim) => {
                if (levelNum) {
                    // The offset is (1 - anim)^2 * 200. At anim 0 the label is 200 units to the
                    // right and transparent, at 0.5 it is 50 units right, and at 1 it is home and
                    // fully opaque.
                    levelNum.rectTransform.anchoredPosition = defaultPosition + new Vector2((1f - anim) * (1f - anim) * 200f, 0f);
                    levelNum.color = new Color(1f, 1f, 1f, anim);
                }
            }, () => {
                if (levelNum) {
                    levelNum.rectTransform.anchoredPosition = defaultPosition;
                    levelNum.color = new Color(1f, 1f, 1f, 1f);
                    // The second stage starts only when the first completes. The label slides out
                    // to the right while fading, and ends at its original position but invisible.
                    Timer.Add(-1f, 0.5f, (anim) => {
                        if (levelNum) {
                            levelNum.rectTransform.anchoredPosition = defaultPosition + new Vector2(anim * anim * 200f, 0f);
                            levelNum.color = new Color(1f, 1f, 1f, 1f - anim);
                        }
                    }, () => {
                        if (levelNum) {
                            levelNum.rectTransform.anchoredPosition = defaultPosition;
                            levelNum.color = new Color(1f, 1f, 1f, 0f);
                        }
                    });
                }
            });
        }
    }

    public void PauseGame() {
        Show<PauseMenuUI>(0, null);
    }

    public void PlantBomb() {
        Game.PlantBomb();
    }

    void Update() {
        // Acts on key release, so each press triggers the action once.
        if (Input.GetKeyUp(KeyCode.Escape)) {
            PauseGame();
        }
        if (Input.GetKeyUp(KeyCode.Space)) {
            PlantBomb();
        }
    }
}
