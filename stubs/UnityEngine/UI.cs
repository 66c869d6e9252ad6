// Stand-in for Unity's UI components (UnityEngine.UI) and SceneManager (UnityEngine.SceneManagement).
// Not Unity: a Text prints each change of its text as "[text] PATH = VALUE", the rest keep what
// the scripts set, and LoadScene loads a scene of the start's scene map at the frame's end.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string value = "";
		public Color color = Color.white;
		public string text
		{
			get { return value; }
			set
			{
				if (this.value == value) return;
				this.value = value;
				Engine.Print("[text] " + transform.Path + " = " + value);
			}
		}
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
	}

	public class Button : Behaviour { }

	public class Toggle : Behaviour
	{
		public bool isOn;
	}

	public class InputField : Behaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }
	}
}
