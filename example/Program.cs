// The start: plays the Unity engine's part. It builds each scene's objects as its scene file would, then takes
// one line a frame: "wait SECONDS" lets time pass; "Method [argument]" is sent to every object, as a button would.
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

// Registers the scene names and a builder that creates each scene's objects, loads the menu, then
// reads console lines until input ends. A wait line advances time by the given seconds; any other
// line is sent as a message to every object, followed by a zero-length step so its effects run.
Engine.Scenes = new[] { "MainMenu", "c1h1", "c1h2", "c1h3", "c1h4", "c1h5" };
Engine.Build = () =>
{
    var music = new GameObject("Music");
    music.AddComponent<AudioSource>();
    var buttons = music.AddComponent<ButtonController>();
    buttons.SoundOn = new GameObject("MusicOnButton");
    buttons.SoundOFf = new GameObject("MusicOffButton");
    var sound = new GameObject("Sound").AddComponent<SoundController>();
    sound.SoundOnButton = new GameObject("SoundOnButton");
    sound.SoundOffButton = new GameObject("SoundOffButton");
    var levels = new GameObject("Levels").AddComponent<LevelScript>();
    new GameObject("LevelChild").transform.SetParent(levels.transform);
    levels.PanelLevel = new GameObject("PanelLevel");
    levels.PanelLoad = Hidden("PanelLoad");
    var hole = new GameObject("Hole");
    hole.AddComponent<AudioSource>();
    var game = hole.AddComponent<GameControllerScript>();
    game.HoleCompletePanel = Hidden("HoleCompletePanel");
    game.HoleCompleteParticleSys = Hidden("HoleCompleteParticleSys");
    var ball = new GameObject("Ball");
    ball.AddComponent<PlayerController>();
    ball.AddComponent<Animator>();
    ball.AddComponent<HealthSystem>();
};
SceneManager.LoadScene("MainMenu");
Engine.Step(0);
for (string line; (line = Console.ReadLine()) != null;)
{
    // Split into at most two parts, so an argument may itself contain spaces.
    var words = line.Split(' ', 2);
    if (words[0] == "wait")
    {
        Engine.Step(float.Parse(words[1], CultureInfo.InvariantCulture));
        continue;
    }
    // A numeric argument is passed as an int, so "Method 3" sends 3; otherwise the text is sent,
    // or null when there is none.
    object argument = words.Length < 2 ? null : int.TryParse(words[1], out var number) ? number : words[1];
    // A snapshot is taken first, so handlers that add or remove objects don't change the set being
    // messaged.
    foreach (var gameObject in Engine.Objects.OfType<GameObject>().ToList())
        gameObject.SendMessage(words[0], argument);
    Engine.Step(0);
}

static GameObject Hidden(string name)
{
    var gameObject = new GameObject(name);
    gameObject.SetActive(false);
    return gameObject;
}
