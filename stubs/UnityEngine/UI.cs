// Stand-in for Unity's UI (UnityEngine.UI): the text and image components.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public int fontSize = 14;
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
}
