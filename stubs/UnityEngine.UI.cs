// Stand-in for Unity's UI components (namespace UnityEngine.UI): they keep their values and draw nothing.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}
