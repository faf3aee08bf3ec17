using UnityEngine;

public class BaseDataManager : MonoBehaviour {

	protected static BaseDataManager _instance;
	public static BaseDataManager Instance { get { return _instance; } }

	public PersistentObjectBaseData persistentObject;

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(gameObject);
		persistentObject = new PersistentObjectData();
	}
}
