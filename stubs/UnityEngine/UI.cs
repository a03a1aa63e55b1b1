// Stand-in for Unity's UI and scene manager, which no registry serves: components that hold what the scripts set,
// and a scene load that only says which scene is loaded.
using System;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
        public Font font;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Selectable : MonoBehaviour
    {
        public enum Transition { None, ColorTint, SpriteSwap }

        public Transition transition = Transition.ColorTint;
        public SpriteState spriteState;
    }

    public class Button : Selectable
    {
    }

    public struct SpriteState
    {
        public Sprite highlightedSprite, pressedSprite, disabledSprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Console.WriteLine("LoadScene(" + sceneBuildIndex + ")");
    }
}
