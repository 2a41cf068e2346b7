// Stands in for Unity's uGUI (UnityEngine.UI) and UnityEngine.Events: Text, Image, Button and its onClick.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Graphic : MonoBehaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Button : MonoBehaviour
	{
		public class ButtonClickedEvent
		{
			readonly List<UnityAction> listeners = new List<UnityAction>();
			public void AddListener(UnityAction call) { listeners.Add(call); }
			public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
		}

		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}
}
