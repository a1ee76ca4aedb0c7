// Stand-in for Unity's UI Text: the string and colour it would draw. Leaves out fonts, layout and
// drawing.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = new Color(1, 1, 1, 1);
    }
}
