// Stand-in for Unity's UI (part of the engine stand-in): a Text holds only its text.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
