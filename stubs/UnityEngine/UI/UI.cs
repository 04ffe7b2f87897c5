// Stand-in for Unity's UI: the state the scripts set (images, texts, fills), no drawing.
namespace UnityEngine.UI
{
	public class RawImage : Behaviour { public Texture texture { get; set; } }
	public class Image : Behaviour { public float fillAmount { get; set; } = 1f; }
	public class Text : Behaviour { public string text { get; set; } = ""; }
	public class Button : Behaviour { }
	public class Scrollbar : Behaviour { public float size { get; set; } }
}
