/*
 * Connects the Tapjoy SDK's internal layer to Unity's scene system once per run. The first Awake
 * installs the Android binding and forwards scene change, load and unload events. It also supplies
 * functions to count, fetch and wrap scenes, and to serialize JSON. Every Scene is passed on as a
 * SceneCompat that copies its validity, build index, name and path.
 */
using UnityEngine;
using TapjoyUnity.Internal.UnityCompat;
using UnityEngine.SceneManagement;

namespace TapjoyUnity.Internal
{
    public sealed class TapjoyUnityInit : MonoBehaviour
    {
        void Awake()
        {
            // The flag is static, so later instances, such as one in a reloaded scene, skip setup
            // and don't subscribe the handlers a second time.
            if (!initialized)
            {
                initialized = true;

                ApiBindingAndroid.Install();

                SceneManager.activeSceneChanged +=
                    (oldScene, newScene) => UnityDependency.OnActiveSceneChanged(Wrap(oldScene), Wrap(newScene));

                // LoadSceneMode is passed on as its int value.
                SceneManager.sceneLoaded +=
                    (scene, mode) => UnityDependency.OnSceneLoaded(Wrap(scene), (int)mode);

                SceneManager.sceneUnloaded +=
                    (scene) => UnityDependency.OnSceneUnloaded(Wrap(scene));

                UnityDependency.sceneCount = () => SceneManager.sceneCount;
                UnityDependency.GetActiveScene = () => Wrap(SceneManager.GetActiveScene());
                UnityDependency.GetSceneAt = (index) => Wrap(SceneManager.GetSceneAt(index));

                UnityDependency.ToJson = JsonUtility.ToJson;
            }
        }

        /// <summary>
        /// Copies the scene's values at call time into a SceneCompat for the SDK side.
        /// </summary>
        private static SceneCompat Wrap(Scene scene)
        {
            return new SceneCompat(
                scene,
                scene.IsValid(),
                scene.buildIndex,
                scene.name,
                scene.path);
        }

        private static bool initialized = false;
    }
}
