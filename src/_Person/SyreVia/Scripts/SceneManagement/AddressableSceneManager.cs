/*
 * Loads Addressable scenes additively, optionally routing through a loading scene first. Update
 * waits until the data loader's count reaches its last value, then loads the main menu once, with
 * no loading scene, and unloads the scene named InitialisationScene. With loading on, the target
 * key is stored in nextScene, the loading scene loads first, and half a second after it completes
 * the stored scene is loaded. currentScene and sceneToUnload hold the two most recently completed
 * scene instances.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceProviders;
using UnityEngine.AddressableAssets;
using UnityEngine.SceneManagement;

public class AddressableSceneManager : SingletonMB<AddressableSceneManager>
{
    [SerializeField] string loadingSceneName = "LoadingScreenPoolParty";
    [SerializeField] string podiumSceneName = "Podium";
    [SerializeField] string mainMenuSceneName = "MainMenu";
    [SerializeField] string InitialisationSceneName = "Initialisation";

    

    


    bool clearPreviousScene = false;
    SceneInstance currentScene;
    string nextScene = "";

    SceneInstance sceneToUnload;
    public Scene sceneToUnloadBis;

    public bool waitToLoadMainMenu = true;
    public GameObject unloadOnMainMenuLoad;
	
	protected override void Awake()
	{
		base.Awake();
		clearPreviousScene = false;
        waitToLoadMainMenu = true;
	}
    private void Update()
    {
        // Checked every frame until the flag is cleared, so the main menu load starts only once.
        if (waitToLoadMainMenu && SingletonMB<GameDataLoader>.Instance.count == GameDataLoader.CountData._Last)
        {
            waitToLoadMainMenu = false;
            LoadAddressableLevel(mainMenuSceneName, false,true);

        }
    }

    public void LoadAddressableLevel(string addressabeKey, bool loading = true, bool unload = false)
	{
        
        if (loading)
        {
            // The real target is kept in nextScene because the key is swapped for the loading
            // scene; delayLoad reads it later.
            nextScene = addressabeKey;
            addressabeKey = loadingSceneName;
        }
		Addressables.LoadSceneAsync(addressabeKey, LoadSceneMode.Additive).Completed += (AsyncOperationHandle<SceneInstance> asyncHandle) =>
		{
            Debug.LogError("lOAD LOADING SCENE");
            // The previous instance is saved before currentScene takes the new result.
            sceneToUnload = currentScene;
            currentScene = asyncHandle.Result;
            if (unload)
            {
                SceneManager.UnloadSceneAsync("InitialisationScene");
            }


            if (loading==true)
            {
                // The object in unloadOnMainMenuLoad is destroyed only when the pending target is
                // the main menu.
                if (nextScene == mainMenuSceneName)
                {
                    DestroyDontDestroyOnLoadGameObjects();
                }
                // Waits 0.5 seconds after the loading scene completes before loading nextScene.
                StartCoroutine(delayLoad());
            }
		};
	}
    void DestroyDontDestroyOnLoadGameObjects()
    {
        if (unloadOnMainMenuLoad!=null)
        {
            Destroy(unloadOnMainMenuLoad);

        }

    }
    public bool IsLoadingMainMenuNext()
    {
        return (nextScene == mainMenuSceneName);
    }
    public bool IsLoadingPodiumNext()
    {
        return (nextScene == podiumSceneName);
    }
    public IEnumerator delayLoad()
    {
        yield return new WaitForSeconds(0.5f);
        LoadAddressableLevelBis();
    }
    /// <summary>
    /// Loads whatever nextScene holds, additively on top of the loading scene; sceneToUnload is not
    /// updated on this path.
    /// </summary>
    public void LoadAddressableLevelBis()
    {
        Addressables.LoadSceneAsync(nextScene, LoadSceneMode.Additive).Completed += (AsyncOperationHandle<SceneInstance> asyncHandle) =>
        {
            currentScene = asyncHandle.Result;
        };
    }

    public void LoadPodium()
    {
        LoadAddressableLevel(podiumSceneName);

	}
    

    public void LoadMainMenu()
    {
        // Match data is cleared before returning to the menu, but only when a holder exists.
        if (MatchInfoHolder.Instance != null)
        {
            MatchInfoHolder.Instance.Clear();
        }
        LoadAddressableLevel(mainMenuSceneName);

	}
}
