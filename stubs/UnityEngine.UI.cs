// Plain stand-in for Unity's UI text: only its colour.
namespace UnityEngine.UI;

public class Text : Component { public Color color; }
