// Stand-in of the Unity engine's frame loop, for the host's part (the example and the tests).
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        const float frameTime = 0.02f;

        /// <summary>
        /// Starts from an empty scene, with time, input and the scene index reset.
        /// </summary>
        public static void NewScene()
        {
            GameObject.scene.ToList().ForEach(Object.Destroy);
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.timeScale = 1f;
            Input.reset();
            SceneManager.LoadScene(0);
        }

        static List<MonoBehaviour> running() =>
            GameObject.scene.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<MonoBehaviour>())
                .Where(b => b.enabled).ToList();

        static void call(string methodName)
        {
            foreach (var behaviour in running())
            {
                if (behaviour != null && behaviour.enabled)
                {
                    behaviour.call(methodName);
                }
            }
        }

        /// <summary>
        /// Runs frames as the engine would: Start once before a behaviour's first Update, then
        /// FixedUpdate unless time is stopped, Update, and coroutines resumed after Update.
        /// </summary>
        public static void Frame(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                Time.deltaTime = frameTime * Time.timeScale;
                Time.time += Time.deltaTime;
                foreach (var behaviour in running().Where(b => !b.started))
                {
                    behaviour.started = true;
                    behaviour.call("Start");
                }
                if (Time.timeScale > 0f)
                {
                    call("FixedUpdate");
                }
                call("Update");
                foreach (var behaviour in running())
                {
                    behaviour.coroutines.RemoveAll(routine => !routine.MoveNext());
                }
                Input.endFrame();
            }
        }
    }
}
