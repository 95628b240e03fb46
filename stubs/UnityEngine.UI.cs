// Stand-in for Unity's UnityEngine.UI: a Text holds the string that the screen shows.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
