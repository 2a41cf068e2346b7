// Stands in for Unity's uGUI (UnityEngine.UI) and UnityEngine.Events: Text, Image, Button and its onClick.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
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
			List<UnityAction> listeners = new List<UnityAction>();
			public void AddListener(UnityAction call) { listeners.Add(call); }
			public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }

			// Stand-in's own: an OnClick entry that passes an object, as the inspector sets one. Instantiate points the
			// copy's entry at the copy of that object when the object is part of what was copied, as Unity does.
			public void AddListener(UnityAction<GameObject> call, GameObject argument)
			{
				listeners.Add(new Entry { call = call, argument = argument }.Run);
			}

			class Entry
			{
				public UnityAction<GameObject> call;
				public GameObject argument;
				public void Run() { call(argument); }
			}

			internal ButtonClickedEvent Copy(Dictionary<GameObject, GameObject> copies)
			{
				ButtonClickedEvent e = new ButtonClickedEvent();
				foreach (UnityAction call in listeners)
				{
					Entry entry = call.Target as Entry;
					e.listeners.Add(entry != null && copies.ContainsKey(entry.argument) ? new Entry { call = entry.call, argument = copies[entry.argument] }.Run : call);
				}
				return e;
			}
		}

		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}
}
