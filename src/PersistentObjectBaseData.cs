using System;

[Serializable]
public class PersistentObjectBaseData
{
	public int diamonds;
	public bool analyticsUserType;
}
