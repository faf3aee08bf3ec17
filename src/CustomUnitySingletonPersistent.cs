using UnityEngine;

public class CustomUnitySingletonPersistent<T> : MonoBehaviour where T : MonoBehaviour {

	static T _instance;

	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject singleton = new GameObject(typeof(T).Name);
				_instance = singleton.AddComponent<T>();
				DontDestroyOnLoad(singleton);
			}
			return _instance;
		}
	}
}
