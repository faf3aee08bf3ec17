using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that the tests sharing DataManager.Instance run one after another.
public class DataManagerTests {

	static DataManager newDataManager()
	{
		File.Delete(BaseDataManager.savePath);
		return new GameObject("DataManager").AddComponent<DataManager>();
	}

	[Fact]
	public void levelCompleteKeepsTheBestStarsAndUnlocksTheNextLevel()
	{
		DataManager data = newDataManager();
		data.levelComplete(3);
		data.levelComplete(1);
		Assert.Equal(3, data.persistentObject.starsLevels[0]);
		Assert.True(data.isLevelActive(0, 1));
	}

	[Fact]
	public void rewardDependsOnThePackAndIsPaidOnce()
	{
		DataManager data = newDataManager();
		data.currentPack = 1;
		data.levelCompleteReward();
		data.levelCompleteReward();
		Assert.Equal(6000, data.persistentObject.diamonds);
	}

	[Fact]
	public void setNextLevelCrossesIntoTheNextPackAndStaysOnTheLastLevel()
	{
		DataManager data = newDataManager();
		data.currentLevel = 8;
		data.setNextLevel();
		Assert.Equal((1, 0), (data.currentPack, data.currentLevel));
		data.currentPack = 2;
		data.currentLevel = 8;
		data.setNextLevel();
		Assert.Equal((2, 8), (data.currentPack, data.currentLevel));
		Assert.True(data.isLastLevel);
	}

	[Fact]
	public void unlockedLevelsAreActive()
	{
		DataManager data = newDataManager();
		data.persistentObject.starsLevels[13] = 2;
		data.unlockLevel(1, 4);
		Assert.True(data.isLevelActive(1, 4));
		Assert.Equal(0, data.persistentObject.starsLevels[13]);
		Assert.False(data.isLevelActive(2, 8));
		data.unlockAllLevels();
		Assert.True(data.isLevelActive(2, 8));
	}

	[Fact]
	public void setLastLevelFindsTheHighestActiveLevelBelowTheLastPack()
	{
		DataManager data = newDataManager();
		data.unlockLevel(0, 5);
		data.unlockLevel(1, 3);
		data.setLastLevel();
		Assert.Equal((1, 3), (data.currentPack, data.currentLevel));
	}

	[Fact]
	public void totalStarsIncludesTheFirstLevel()
	{
		DataManager data = newDataManager();
		data.levelComplete(3);
		Assert.Equal(3, data.totalStars);
	}

	[Fact]
	public void resetProgressLocksLevelsAgain()
	{
		DataManager data = newDataManager();
		data.unlockAllLevels();
		data.resetProgress();
		Assert.False(data.isLevelActive(0, 1));
	}

	[Fact]
	public void onPurchaseSendsTheSpenderEventOnce()
	{
		DataManager data = newDataManager();
		StringWriter console = new StringWriter();
		Console.SetOut(console);
		data.onPurchase();
		data.onPurchase();
		Assert.Equal("Analytics: Spender\n  Spender = 1\n", console.ToString());
	}

	[Fact]
	public void dataSavedOnQuitIsThereInTheNextDataManager()
	{
		DataManager data = newDataManager();
		data.levelComplete(2);
		data.levelCompleteReward();
		data.gameObject.SendMessage("OnApplicationQuit");
		DataManager next = new GameObject("DataManager").AddComponent<DataManager>();
		Assert.Equal(2, next.persistentObject.starsLevels[0]);
		Assert.Equal(4000, next.persistentObject.diamonds);
	}

	[Fact]
	public void playerCarShowsOnlyTheCurrentSkinAndSwitchesOnUpdate()
	{
		DataManager data = newDataManager();
		GameObject car = new GameObject("Car");
		car.SetActive(false);
		PlayerCar playerCar = car.AddComponent<PlayerCar>();
		playerCar.cars = new[] { new GameObject("Skin 0").AddComponent<CarSkinElement>(), new GameObject("Skin 1").AddComponent<CarSkinElement>() };
		car.SetActive(true);
		Assert.False(playerCar.cars[1].gameObject.activeSelf);
		data.currentCar = 1;
		car.SendMessage("Update");
		Assert.False(playerCar.cars[0].gameObject.activeSelf);
		Assert.True(playerCar.cars[1].gameObject.activeSelf);
	}

	[Fact]
	public void upgradeLevelPaintsTheSingleMeshOrTheCurrentUpgradesMeshInTheCarsColour()
	{
		DataManager data = newDataManager();
		data.currentCar = 1;
		data.persistentObject.carColor[1] = 2;
		data.persistentObject.currentUpgrade = 1;
		Material[] colours = { new Material(), new Material(), new Material() };
		Renderer[] single = paint(colours, new Renderer());
		Renderer[] several = paint(colours, new Renderer(), new Renderer());
		Assert.Same(colours[2], single[0].sharedMaterial);
		Assert.Null(several[0].sharedMaterial);
		Assert.Same(colours[2], several[1].sharedMaterial);
	}

	static Renderer[] paint(Material[] colours, params Renderer[] meshes)
	{
		GameObject car = new GameObject("Car");
		car.SetActive(false);
		UpgradeLevel upgrade = car.AddComponent<UpgradeLevel>();
		upgrade.colorMaterial = colours;
		upgrade.carMesh = meshes;
		car.SetActive(true);
		return meshes;
	}
}
