// Stand-in of the Unity engine's UI (UnityEngine.UI), not Unity's code: the fields the game reads and
// writes. Nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		float fill = 1;
		public float fillAmount { get { return fill; } set { fill = System.Math.Clamp(value, 0, 1); } }
	}

	public class Button : Component
	{
		public Image image;
	}
}
