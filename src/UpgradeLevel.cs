/*
 * On enable, puts the material picked by the selected car's saved color index onto a car mesh: the
 * mesh at the saved upgrade index when several are set, else the only one.
 */
using UnityEngine;

public class UpgradeLevel : MonoBehaviour {

	public GameObject[] upgradeLevels;
	public Material[] colorMaterial;
	public Renderer[] carMesh;

	void OnEnable ()
	{
		if(carMesh.Length > 1)
			carMesh[DataManager.Instance.persistentObject.currentUpgrade].sharedMaterial = colorMaterial[DataManager.Instance.persistentObject.carColor[DataManager.Instance.currentCar]];
		else
			carMesh[0].sharedMaterial = colorMaterial[DataManager.Instance.persistentObject.carColor[DataManager.Instance.currentCar]];
	}
}
