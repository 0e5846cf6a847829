// Stand-in for the engine's player loop, driven by the host: Step runs one frame of the scripts on
// active objects (Start once, FixedUpdate at the fixed step with the rigidbodies moving, Update,
// LateUpdate), and after a frame that called Application.LoadLevel, Load swaps in that scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        internal static bool loading;
        private static double fixedTime;

        // The host builds a scene by its name.
        public static Action<string> sceneBuilder;

        public static IEnumerable<GameObject> objects
        {
            get { return GameObject.all.ToArray(); }
        }

        // Every object that DontDestroyOnLoad did not keep goes; the new scene's scripts then wake.
        public static void Load(string scene)
        {
            foreach (GameObject gameObject in GameObject.all.ToArray())
            {
                if (gameObject.transform.parent == null && !gameObject.kept)
                {
                    gameObject.Remove();
                }
            }
            loading = true;
            sceneBuilder(scene);
            loading = false;
            foreach (GameObject gameObject in GameObject.all.ToArray())
            {
                if (gameObject.transform.parent == null)
                {
                    gameObject.Wake();
                }
            }
        }

        public static void Step(float seconds)
        {
            Run(null);
            fixedTime += seconds * Time.timeScale;
            while (fixedTime >= Time.fixedDeltaTime - 1e-6)
            {
                fixedTime -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Run("FixedUpdate");
                foreach (GameObject gameObject in GameObject.all.ToArray())
                {
                    Rigidbody body = gameObject.rigidbody;
                    if (body != null && gameObject.activeInHierarchy)
                    {
                        gameObject.transform.position += body.velocity * Time.fixedDeltaTime;
                    }
                }
            }
            Time.deltaTime = seconds * Time.timeScale;
            Run("Update");
            Run("LateUpdate");
            Input.EndFrame();
            if (Application.levelToLoad != null)
            {
                string scene = Application.levelToLoad;
                Application.levelToLoad = null;
                Load(scene);
            }
        }

        // Each active script gets Start once before its first other call.
        private static void Run(string methodName)
        {
            foreach (GameObject gameObject in GameObject.all.ToArray())
            {
                foreach (MonoBehaviour script in gameObject.scripts)
                {
                    if (!gameObject.activeInHierarchy)
                    {
                        continue;
                    }
                    if (!script.started)
                    {
                        script.started = true;
                        script.Call("Start", null);
                    }
                    if (methodName != null)
                    {
                        script.Call(methodName, null);
                    }
                }
            }
        }
    }
}
