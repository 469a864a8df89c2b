// Plays Unity's part: the Initialisation scene's objects wake, a frame runs, then the menus call.
using System;
using UnityEngine.SceneManagement;

// Update later removes this scene once game data is loaded, so it must be listed before the frame
// runs.
SceneManager.loadedScenes.Add("InitialisationScene");
var loader = new GameDataLoader();
var manager = new AddressableSceneManager();
loader.SendMessage("Awake");
new MatchInfoHolder().SendMessage("Awake");
manager.SendMessage("Awake");
// _Last means all game data is loaded, which lets Update move on to the main menu.
loader.count = GameDataLoader.CountData._Last;
manager.SendMessage("Update");
Print();
manager.LoadPodium();
Print();
manager.LoadMainMenu();
Print();

static void Print() => Console.WriteLine(string.Join(", ", SceneManager.loadedScenes));
