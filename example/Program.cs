// The start: it does the Unity engine's part. It builds the game screen's scene, then runs one frame
// of 0.1 s after each command read (N frames after `wait N`) and prints what the screen shows.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
if (args.Length > 0) {
    Application.platform = Enum.Parse<RuntimePlatform>(args[0]);
}
var markers = new[] { new GameObject(), new GameObject(), new GameObject() };
var touchButton = new GameObject();
var levelNum = new Text();
var player = new GameObject();
MonoBehaviour[] scripts = {
    Make<Timer>(),
    Make<GameUI>(("lifeMarkers", markers), ("touchButton", touchButton), ("levelNum", levelNum)),
    Make<PauseMenuUI>(),
    Make<Game>(("bombPrefab", new GameObject()), ("player", player.transform)),
};
// What is made after the scene is a planted bomb.
int sceneSize = GameObject.all.Count;
Time.deltaTime = 0.1f;
string line;
while ((line = Console.ReadLine()) != null) {
    var words = line.Split(' ');
    int frames = 1;
    switch (words[0]) {
        case "lives": GameUI.SetLifeCount(int.Parse(words[1])); break;
        case "level": Player.info.level = int.Parse(words[1]); break;
        case "show": BaseAnimationUI.Show<GameUI>(0, null); break;
        case "esc": Input.keysUp.Add(KeyCode.Escape); break;
        case "space": Input.keysUp.Add(KeyCode.Space); break;
        case "move": player.transform.position = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0f); break;
        case "wait": frames = int.Parse(words[1]); break;
    }
    for (int i = 0; i < frames; i++) {
        foreach (var script in scripts.Where(s => s.gameObject.activeSelf)) {
            script.GetType().GetMethod("Update", flags)?.Invoke(script, null);
        }
        Input.keysUp.Clear();
    }
    Console.WriteLine("lives" + string.Concat(markers.Select(m => " " + N(m.transform.localScale.x)))
        + $" | {levelNum.text} alpha {N(levelNum.color.a)} x {Math.Round(levelNum.rectTransform.anchoredPosition.x)}"
        + $" | touch {touchButton.activeSelf} | game {scripts[1].gameObject.activeSelf} | pause {scripts[2].gameObject.activeSelf}"
        + " | bombs" + string.Concat(GameObject.all.Skip(sceneSize).Select(b => $" {N(b.transform.position.x)},{N(b.transform.position.y)}")));
}

// As a scene load does, it fills the script's serialized fields, then calls its Awake.
T Make<T>(params (string name, object value)[] fields) where T : MonoBehaviour, new() {
    var script = new T();
    foreach (var field in fields) {
        typeof(T).GetField(field.name, flags).SetValue(script, field.value);
    }
    typeof(T).GetMethod("Awake", flags)?.Invoke(script, null);
    return script;
}

string N(float value) => Math.Round(value, 2).ToString();
