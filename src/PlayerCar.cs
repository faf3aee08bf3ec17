/*
 * Keeps the shown car skin in step with the car selected in DataManager, checking every frame and
 * once on enable.
 */
using UnityEngine;

public class PlayerCar : MonoBehaviour {

	public CarSkinElement[] cars;
	internal CarSkinElement currentSkin;
	
	int _currentSkinIndex = -1;

	void OnEnable () {
		Update();
	}

	void Update()
	{
		// The skin is switched only when the selection changes.
		if (_currentSkinIndex != DataManager.Instance.currentCar)
		{
			_currentSkinIndex = DataManager.Instance.currentCar;
			currentSkin = cars[DataManager.Instance.currentCar];
			Utils.SetActive(cars, true, _currentSkinIndex);
		}
	}
}
