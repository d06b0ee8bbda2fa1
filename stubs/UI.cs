// Stand-in for the UI module of the Unity engine.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
