/*
 * Keeps the awakened Game in a static field so that static PlantBomb can spawn the bomb prefab at
 * the player's position.
 */
using UnityEngine;

public class Game : MonoBehaviour {
    [SerializeField]
    private GameObject bombPrefab;

    [SerializeField]
    private Transform player;

    private static Game instance = null;

    public static void PlantBomb() {
        // This does nothing until Awake has set the instance.
        if (!instance) {
            return;
        }
        Instantiate(instance.bombPrefab, instance.player.position, Quaternion.identity);
    }

    void Awake() {
        // A later Awake overwrites this, so bombs always come from the last awakened Game.
        instance = this;
    }
}
