/*
 * The tests check the order of scenes in the stub's shared scene list, and the constructor wakes
 * all three singletons so Instance points at this test's fresh objects.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.SceneManagement.SceneManager;

public class AddressableSceneManagerTests
{
    GameDataLoader loader = new GameDataLoader();
    MatchInfoHolder holder = new MatchInfoHolder();
    AddressableSceneManager manager = new AddressableSceneManager();

    public AddressableSceneManagerTests()
    {
        // loadedScenes is static, so without this clear the scenes from an earlier test would
        // remain in the list and appear in these assertions.
        loadedScenes.Clear();
        loader.SendMessage("Awake");
        holder.SendMessage("Awake");
        manager.SendMessage("Awake");
        manager.unloadOnMainMenuLoad = new GameObject();
    }

    [Fact]
    public void UpdateLoadsMainMenuOnceGameDataIsLoaded()
    {
        loadedScenes.Add("InitialisationScene");
        manager.SendMessage("Update");
        Assert.Equal(new[] { "InitialisationScene" }, loadedScenes);
        // Update changes scenes only once count reaches _Last, and the second Update shows that
        // the main menu is loaded just once and the initialisation scene is gone.
        loader.count = GameDataLoader.CountData._Last;
        manager.SendMessage("Update");
        manager.SendMessage("Update");
        Assert.Equal(new[] { "MainMenu" }, loadedScenes);
    }

    [Fact]
    public void LoadPodiumLoadsLoadingScreenThenPodium()
    {
        manager.LoadPodium();
        Assert.Equal(new[] { "LoadingScreenPoolParty", "Podium" }, loadedScenes);
        Assert.True(manager.IsLoadingPodiumNext());
        // Loading the podium leaves this object alive, unlike the main menu load in the next test.
        Assert.False(manager.unloadOnMainMenuLoad.destroyed);
    }

    [Fact]
    public void LoadMainMenuClearsMatchInfoAndDestroysUnloadOnMainMenuLoad()
    {
        holder.matchInfo.Add("match");
        manager.LoadMainMenu();
        Assert.Empty(holder.matchInfo);
        Assert.Equal(new[] { "LoadingScreenPoolParty", "MainMenu" }, loadedScenes);
        Assert.True(manager.unloadOnMainMenuLoad.destroyed);
        Assert.True(manager.IsLoadingMainMenuNext());
    }
}
