// A plain stand-in for the Unity engine: time, input, scenes, logging, animation and sound. It
// draws nothing and plays nothing.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time {
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode {
        Space,
        A,
        D,
        LeftControl
    }

    /// <summary>
    /// A key pressed or released by the host is seen down or up on the next frame only.
    /// </summary>
    public static class Input {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> released = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> up = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return up.Contains(key);
        }

        /// <summary>
        /// "Horizontal" is D held minus A held, with no smoothing.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            if (axisName != "Horizontal")
            {
                return 0;
            }
            return (held.Contains(KeyCode.D) ? 1 : 0) - (held.Contains(KeyCode.A) ? 1 : 0);
        }
    }

    public static class Application {
        /// <summary>
        /// Unloads every object not given to DontDestroyOnLoad at once, then has the host build
        /// the scene of that index (there are no scene files).
        /// </summary>
        public static void LoadLevel(int index)
        {
            GameObject.scene.RemoveAll(go => !go.persistent);
            SceneManager.activeIndex = index;
            Host.sceneLoader(index);
        }

        public static void Quit()
        {
            Host.quit = true;
        }
    }

    public static class Debug {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Holds parameters only: there is no animation controller, so no state has a name.
    /// </summary>
    public class Animator : Behaviour {
        Dictionary<string, int> integers = new Dictionary<string, int>();
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetInteger(string name, int value)
        {
            integers[name] = value;
        }

        public int GetInteger(string name)
        {
            return integers.GetValueOrDefault(name);
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.GetValueOrDefault(name);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo();
        }
    }

    public struct AnimatorStateInfo {
        public bool IsName(string name)
        {
            return false;
        }
    }

    public class AudioClip : Object {
    }

    /// <summary>
    /// There is no sound device: a clip that is played prints its name.
    /// </summary>
    public class AudioSource : Behaviour {
        public AudioClip clip { get; set; }

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("(sound) " + clip.name);
        }
    }

    public class SpriteRenderer : Component {
        public bool enabled { get; set; } = true;
    }

    /// <summary>
    /// Nothing is drawn; only the alpha is kept.
    /// </summary>
    public class CanvasRenderer {
        float alpha = 1;

        public void SetAlpha(float alpha)
        {
            this.alpha = alpha;
        }

        public float GetAlpha()
        {
            return alpha;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager {
        internal static int activeIndex;

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = activeIndex };
        }
    }
}
