using System.IO;
using System.Xml.Serialization;
using UnityEngine;

public class BaseDataManager : MonoBehaviour {

	protected static BaseDataManager _instance;
	public static BaseDataManager Instance { get { return _instance; } }

	public PersistentObjectBaseData persistentObject;

	internal static string savePath { get { return Path.Combine(Application.persistentDataPath, "PersistentObjectData.xml"); } }
	static readonly XmlSerializer serializer = new XmlSerializer(typeof(PersistentObjectData));

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(gameObject);
		if (File.Exists(savePath))
			using (FileStream file = File.OpenRead(savePath))
				persistentObject = (PersistentObjectData)serializer.Deserialize(file);
		else
			persistentObject = new PersistentObjectData();
	}

	void OnApplicationPause(bool pause)
	{
		if (pause)
			save();
	}

	void OnApplicationQuit()
	{
		save();
	}

	void save()
	{
		using (FileStream file = File.Create(savePath))
			serializer.Serialize(file, persistentObject);
	}
}
