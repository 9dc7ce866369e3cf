// Stands in for Unity's UI package: the Button and Text that the scripts touch.
namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Text : Behaviour
	{
		public string text;
	}
}
