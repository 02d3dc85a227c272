// A stand-in for the parts of Unity that src/ and the start use; not Unity.

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The host, which builds that scene afresh.
        public static Action<int> loader;

        public static void LoadScene(int sceneBuildIndex) => loader(sceneBuildIndex);
    }
}

namespace UnityEngine.InputSystem
{
    public class KeyControl
    {
        public bool isPressed;
    }

    public class Keyboard
    {
        public static Keyboard current = new();
        public KeyControl aKey = new(), dKey = new(), sKey = new(), wKey = new();
    }
}
