// Stand-in for Unity's UI components (UnityEngine.UI): only the members that the game's scripts
// call. There is no renderer, so SetNativeSize does nothing.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
		public TextAnchor alignment;
	}

	public class Image : Component
	{
		public Color color = Color.white;
		public Sprite sprite;

		public void SetNativeSize()
		{
		}
	}
}
