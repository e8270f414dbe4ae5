// Stand-in for Unity's object model: objects, components and the scene's hierarchy, with only the
// members that the game calls. The loop that drives them is Engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	
	public class Object {
		public string name;
		
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Creates an object holding only a Transform and ignores rotation, unlike Unity, which
			// clones the original with all its components.
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			Console.WriteLine("spawn: " + clone.name + " at " + position);
			return clone;
		}
	}
	
	public class Component : Object {
		public GameObject gameObject;
		
		public Transform transform {
			get { return gameObject.transform; }
		}
		
		public string tag {
			get { return gameObject.tag; }
		}
		
		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}
	
	public class Behaviour : Component {
		public bool enabled = true;
	}
	
	public class MonoBehaviour : Behaviour {
		
		// Runs the routine up to its first yield now, then a step each frame from Engine.
		public void StartCoroutine(IEnumerator routine) {
			if(routine.MoveNext()) {
				Engine.coroutines.Add(new KeyValuePair<Behaviour, IEnumerator>(this, routine));
			}
		}
	}
	
	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		private bool active = true;
		private List<Component> components = new List<Component>();
		
		public GameObject(string name) : this(name, true) {
		}
		
		// A prefab loaded from Resources is not part of the scene.
		internal GameObject(string name, bool inScene) {
			this.name = name;
			transform = AddComponent<Transform>();
			if(inScene) {
				Engine.objects.Add(this);
			}
		}
		
		public bool activeSelf {
			get { return active; }
		}
		
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		
		public void SetActive(bool value) {
			active = value;
		}
		
		public T AddComponent<T>() where T : Component, new() {
			// Awake is not called here, unlike Unity, which calls it at once on an active object.
			// Engine sends it at the next Load or Frame.
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		
		public T GetComponent<T>() where T : Component {
			foreach(Component component in components) {
				if(component is T) {
					return (T)component;
				}
			}
			return null;
		}
		
		internal List<Component> Components {
			get { return components; }
		}
	}
	
	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1.0f, 1.0f, 1.0f);
		private Transform _parent;
		private List<Transform> children = new List<Transform>();
		
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
		
		public Transform parent {
			get { return _parent; }
			set {
				if(_parent != null) {
					_parent.children.Remove(this);
				}
				_parent = value;
				if(value != null) {
					value.children.Add(this);
				}
			}
		}
		
		public int childCount {
			get { return children.Count; }
		}
		
		public Transform GetChild(int index) {
			return children[index];
		}
	}
}
