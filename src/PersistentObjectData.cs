/*
 * Serializable save data for cars, steering, upgrades and level progress, read and written through
 * DataManager.
 */
using System;

[Serializable]
public class PersistentObjectData : PersistentObjectBaseData
{
	public int steerPosition = 1, steerType, currentCar, currentUpgrade;
	public bool[] boughtCars = new bool[30];
	public bool[] unlockLevels = new bool[28+3+1];
	/// <summary>
	/// One slot more than the level count, so unlocking the level after the last stays in range.
	/// </summary>
	public int[] starsLevels = new int[DataManager.globablTotalLevels + 1];
	public int[] carColor = new int[10];
	public int[] globalUpgradeLevel = new int[20];
	public int maxUpgrades = 1;
	public float steerSensitivity = 0.5f;
	public bool cameraType;
	public bool showCompleteTutorial = true;
	public void resetProgress()
	{
		// Only the level, reward and car purchase arrays are replaced; colors, upgrades and
		// steering settings stay.
		unlockLevels = new bool[28];
		starsLevels = new int[28];
		isRewardChecked = new bool[28];
		boughtCars = new bool[30];
	}
	public bool[] isRewardChecked = new bool[DataManager.globablTotalLevels + 1];
}
