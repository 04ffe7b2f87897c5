// Stand-in for Unity's UI: the state the scripts set (images, texts, fills), no drawing.
namespace UnityEngine.UI
{
	public class RawImage : Behaviour { public Texture texture { get; set; } }
	public class Image : Behaviour
	{
		float fill = 1f;
		// As in Unity, the fill is kept between 0 and 1.
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}
	public class Text : Behaviour { public string text { get; set; } = ""; }
	public class Button : Behaviour { }
	public class Scrollbar : Behaviour
	{
		float m_size;
		// As in Unity, the size is kept between 0 and 1.
		public float size { get { return m_size; } set { m_size = Mathf.Clamp01(value); } }
	}
}
