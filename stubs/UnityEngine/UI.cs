// Stand-in for Unity's UI package (UnityEngine.UI): the two members the game's scripts use. Nothing
// is drawn; the host reads the text and the interactable state.
namespace UnityEngine.UI
{
    public sealed class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public sealed class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
}
