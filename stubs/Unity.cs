// Plain stand-in for Unity and Addressables, which can't run here: only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceProviders;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public class Object
    {
        public bool destroyed;

        /// <summary>
        /// This only sets a flag at once, whereas Unity destroys the object after the current
        /// frame's update.
        /// </summary>
        public static void Destroy(Object obj) => obj.destroyed = true;
    }

    public class GameObject : Object { }

    public class MonoBehaviour : Object
    {
        /// <summary>
        /// This runs the whole routine synchronously and sleeps the thread for each WaitForSeconds,
        /// whereas Unity resumes it over later frames.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
                if (routine.Current is WaitForSeconds wait)
                    Thread.Sleep(TimeSpan.FromSeconds(wait.seconds));
        }

        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
    }

    public static class Debug
    {
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public class WaitForSeconds(float seconds)
    {
        public readonly float seconds = seconds;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { }

    public enum LoadSceneMode { Additive }

    public static class SceneManager
    {
        public static readonly List<string> loadedScenes = new List<string>();

        public static void UnloadSceneAsync(string sceneName) => loadedScenes.Remove(sceneName);
    }
}

namespace UnityEngine.ResourceManagement.ResourceProviders
{
    public struct SceneInstance { }
}

namespace UnityEngine.ResourceManagement.AsyncOperations
{
    public struct AsyncOperationHandle<T>
    {
        public T Result;

        public event Action<AsyncOperationHandle<T>> Completed { add { value(this); } remove { } }
    }
}

namespace UnityEngine.AddressableAssets
{
    public static class Addressables
    {
        public static AsyncOperationHandle<SceneInstance> LoadSceneAsync(string key, LoadSceneMode mode)
        {
            SceneManager.loadedScenes.Add(key);
            return new AsyncOperationHandle<SceneInstance>();
        }
    }
}
