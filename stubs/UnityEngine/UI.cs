// Stand-in of the Unity engine's UI (the engine is not rebuilt): an image and a text print what
// they show.
using System;

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite { set { Console.WriteLine (name + " shows " + value.name); } }
	}

	public class Text : Component
	{
		public string text { set { Console.WriteLine (name + ": " + value); } }
	}
}
