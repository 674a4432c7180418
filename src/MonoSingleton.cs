/*
 * Generic base giving a MonoBehaviour type one static instance: Awake stores the component, and
 * Instance creates a new GameObject with the component when none is stored yet.
 */
using UnityEngine;

public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T> {
	private static T _instance;

	protected MonoSingleton() {
	}

	public static T Instance {
		get {
			if (_instance == null) {
				var gameObject = new GameObject(typeof (T).Name);
				_instance = gameObject.AddComponent<T>();
			}
			return _instance;
		}
	}

	protected virtual void Awake() {
		_instance = this as T;
	}

	protected virtual void OnSingletonInit() {
	}
}
