// Plays the engine's part. Arguments: the stars for the level played, then the car to show.
using System;
using UnityEngine;

class Program {

	static void Main(string[] args)
	{
		GameObject manager = new GameObject("DataManager");
		DataManager data = manager.AddComponent<DataManager>();
		data.setLastLevel();
		data.levelComplete(int.Parse(args[0]));
		data.levelCompleteReward();
		data.setNextLevel();
		data.onPurchase();

		GameObject car = new GameObject("Car");
		car.SetActive(false);
		PlayerCar playerCar = car.AddComponent<PlayerCar>();
		playerCar.cars = new[] { new GameObject("Skin 0").AddComponent<CarSkinElement>(), new GameObject("Skin 1").AddComponent<CarSkinElement>() };
		UpgradeLevel upgrade = car.AddComponent<UpgradeLevel>();
		upgrade.colorMaterial = new[] { new Material { name = "Red" }, new Material { name = "Green" }, new Material { name = "Blue" } };
		upgrade.carMesh = new[] { car.AddComponent<Renderer>() };
		data.currentCar = int.Parse(args[1]);
		data.persistentObject.carColor[data.currentCar] = 2;
		car.SetActive(true);

		Console.WriteLine("Pack " + data.currentPack + ", level " + data.currentLevel + "; total stars " + data.totalStars + "; diamonds " + data.persistentObject.diamonds);
		Console.WriteLine("Skin shown: " + playerCar.currentSkin.gameObject.name + "; car painted " + upgrade.carMesh[0].sharedMaterial.name);
		manager.SendMessage("OnApplicationQuit");
	}
}
