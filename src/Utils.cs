using UnityEngine;

public static class Utils {

	// The element at index gets active, every other one the opposite.
	public static void SetActive(Component[] elements, bool active, int index)
	{
		for (int i = 0; i < elements.Length; i++)
			elements[i].gameObject.SetActive(i == index ? active : !active);
	}
}
